/*
 * Exercises the booking window by calling its event handlers by name and reading its controls
 * through Buecher.Feld, then checks the journal text, the grid, the messages recorded in
 * Buecher.Meldungen and printed bitmaps. Oeffnen opens the form through the main window, Buchen
 * fills a new booking without confirming it, and Eingeben only sets a control's text, so each test
 * decides which Leave handler or ok click follows. Every test starts from fresh private books
 * inside a Buecher scope, and bookings written by BookingService before Oeffnen are what the form
 * shows on opening.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Buch_1_2.Tests
{
    /// <summary>Das Buchungsfenster: Journal, neue, geänderte, gelöschte und stornierte Buchungen.</summary>
    public class BuchenTest
    {
        /// <summary>Öffnet das Buchungsfenster wie das Programm über das Hauptfenster.</summary>
        internal static BookingForm Oeffnen()
        {
            // A real main window is shown and its menu item clicked, so the booking form opens
            // along the same path as in the program; Warten runs before the form is looked up.
            Hauptfenster haupt = new Hauptfenster();
            haupt.Show();
            ((ToolStripMenuItem)Buecher.Feld(haupt, "buchenToolStripMenuItem")).PerformClick();
            Buecher.Warten();
            return Buecher.Fenster<BookingForm>();
        }

        /// <summary>
        /// Only Text is set and no Leave handler runs, so tests that need a computation on leaving
        /// a field click that handler themselves.
        /// </summary>
        internal static void Eingeben(Form form, string feld, string text)
        {
            ((Control)Buecher.Feld(form, feld)).Text = text;
        }

        /// <summary>Eine neue Buchung über den Knopf "Neu", die Felder und ok.</summary>
        internal static void Buchen(BookingForm buchen, string datum, string text, string soll, string haben, string betrag)
        {
            // Neu comes first; the fields are then filled but ok is left to the caller, so tests
            // can add VAT, discount or split input before booking.
            Buecher.Klicken(buchen, "toolStripButtonNeu_Click");
            Eingeben(buchen, "txtDatum_3", datum);
            Eingeben(buchen, "txtText_3", text);
            Eingeben(buchen, "cmbSoll", soll);
            Eingeben(buchen, "cmbHaben", haben);
            Eingeben(buchen, "txtBetrag_3", betrag);
        }

        internal static DataGridView Journal(BookingForm buchen)
        {
            return (DataGridView)Buecher.Feld(buchen, "gridBuchen");
        }

        [Fact]
        public void NeueBuchungLandetImJournal()
        {
            using (Buecher buecher = new Buecher())
            {
                buecher.KontenrahmenPrivat();
                BookingForm buchen = Oeffnen();
                Buchen(buchen, "01.03.2026", "Miete", "6100", "1200", "650");
                Buecher.Klicken(buchen, "cmdOKBu_Click");
                // Journal records end with _ and hold number, date, quantity, unit, text, Soll,
                // Haben, amount and VAT separated by ~, the order the export header also names.
                Assert.Equal("1~01.03.2026~0~~Miete~6100~1200~650~0~_", Buecher.Journal());
                // The number field already proposes 2, one past the booking just written.
                Assert.Equal("2", ((TextBox)Buecher.Feld(buchen, "txtBuchungsnummer_3")).Text);
                Assert.Equal("1", Journal(buchen)[0, 0].Value);
                Assert.Empty(Buecher.Meldungen);

                // A journal that is there but cannot be read is not replaced by the next booking.
                using (new FileStream(BookingService.oeffnenSystemBu(), FileMode.Open, FileAccess.ReadWrite, FileShare.Write))
                {
                    // The stream shares only Write, so opening the journal for reading fails while
                    // it is held; the IOException is expected to leave the click unhandled.
                    Assert.Throws<IOException>(() =>
                    {
                        Buchen(buchen, "02.03.2026", "Strom", "6200", "1200", "80");
                        Buecher.Klicken(buchen, "cmdOKBu_Click");
                    });
                }
                // After the stream is closed the file still holds only the first booking.
                Assert.Equal("1~01.03.2026~0~~Miete~6100~1200~650~0~_", Buecher.Journal());
            }
        }
    
        [Fact]
        public void BuchungMitMehrwertsteuerUndMitSkonto()
        {
            using (Buecher buecher = new Buecher())
            {
                buecher.KontenrahmenPrivat();
                BookingForm buchen = Oeffnen();
                // The last account of the chart as Haben is found like any other.
                Buchen(buchen, "01.03.2026", "Skonto", "1200", "8730", "10");
                Assert.True(((TextBox)Buecher.Feld(buchen, "txtMwst_3")).Enabled);
                Buchen(buchen, "02.03.2026", "Einkauf", "6000", "1200", "119");
                Assert.True(((TextBox)Buecher.Feld(buchen, "txtMwst_3")).Enabled);
                Eingeben(buchen, "txtMwst_3", "19");
                Buecher.Klicken(buchen, "txtMwst_3_Leave");
                // 119 with 19 % splits into 100,00 net and 19,00 VAT once the Leave handler has
                // run.
                Assert.Equal("100,00", ((TextBox)Buecher.Feld(buchen, "txtNetto")).Text);
                Assert.Equal("19,00", ((TextBox)Buecher.Feld(buchen, "txtMWSTBetrag")).Text);
                Buecher.Klicken(buchen, "cmdOKBu_Click");
                // The Skonto input before was never confirmed, so numbering starts at 1 with
                // Einkauf; the net 100 keeps 19 as its VAT and the 19 itself is booked from 1570
                // against the same Haben.
                Assert.Equal("1~02.03.2026~0~~Einkauf~6000~1200~100~19~_2~02.03.2026~0~~mwst Einkauf~1570~1200~19~0~_", Buecher.Journal());

                Buchen(buchen, "03.03.2026", "Honorar", "1200", "7500", "1000");
                Eingeben(buchen, "txtSkonto", "2");
                Buecher.Klicken(buchen, "txtSkonto_Leave");
                Assert.Equal("20,00", ((TextBox)Buecher.Feld(buchen, "txtSkontoBetrag")).Text);
                Buecher.Klicken(buchen, "cmdOKBu_Click");
                // 2 % of 1000 gives the 20 booked as number 4 from 8730 against the income account
                // 7500.
                Assert.EndsWith("_3~03.03.2026~0~~Honorar~1200~7500~1000~0~_4~03.03.2026~0~~skonto Honorar~8730~7500~20~0~_", Buecher.Journal());

                // A purchase with an income account as Soll: the discount goes to the discount account.
                Buchen(buchen, "05.03.2026", "Erstattung", "4000", "6000", "119");
                Eingeben(buchen, "txtMwst_3", "19");
                Eingeben(buchen, "txtSkonto", "3");
                Buecher.Klicken(buchen, "txtSkonto_Leave");
                Buecher.Klicken(buchen, "cmdOKBu_Click");
                Assert.EndsWith("_7~05.03.2026~0~~Skonto Mwst Erstattung~3730~6000~3~0~_7~05.03.2026~0~~Skonto Mwst Erstattung~3730~6000~3~0~_", Buecher.Journal());

                Assert.Empty(Buecher.Meldungen);
            }
        }
    
        /// <summary>Bücher mit drei Buchungen, wie das Programm sie schreibt.</summary>
        private static void DreiBuchungen()
        {
            // The numbers and dates are out of step, booking 3 being dated before booking 2, and
            // 80,5 has one decimal; the sorting and display checks rely on both.
            BookingService.buchungErstellen("1", "01.02.2026", "", "", "Gehalt", "1200", "4000", "2000", "");
            BookingService.buchungErstellen("2", "05.02.2026", "", "", "Miete", "6100", "1200", "650", "");
            BookingService.buchungErstellen("3", "03.02.2026", "", "", "Strom", "6200", "1200", "80,5", "");
        }

        [Fact]
        public void JournalNavigatorUndSuche()
        {
            using (Buecher buecher = new Buecher())
            {
                buecher.KontenrahmenPrivat();
                DreiBuchungen();
                BookingForm buchen = Oeffnen();
                DataGridView journal = Journal(buchen);
                // The grid lists the highest number first, and the form opens on booking 3.
                Assert.Equal(new object[] { "3", "2", "1" }, journal.Rows.Cast<DataGridViewRow>().Where(z => !z.IsNewRow).Select(z => z.Cells[0].Value));
                TextBox text = (TextBox)Buecher.Feld(buchen, "txtText_3");
                Assert.Equal("Strom", text.Text);
                // The navigator follows booking numbers, not the grid's order: First is Gehalt,
                // Next Miete, Vor back to Gehalt, End Strom.
                Buecher.Klicken(buchen, "toolStripButtonFirst_Click_1");
                Assert.Equal("Gehalt", text.Text);
                Buecher.Klicken(buchen, "toolStripButtonNaechst_Click");
                Assert.Equal("Miete", text.Text);
                Buecher.Klicken(buchen, "toolStripButtonVor_Click");
                Assert.Equal("Gehalt", text.Text);
                Buecher.Klicken(buchen, "toolStripButtonEnd_Click");
                Assert.Equal("Strom", text.Text);
                ((ToolStripTextBox)Buecher.Feld(buchen, "toolStripTextBoxSuchen")).Text = "2";
                Buecher.Klicken(buchen, "toolStripButtonSuchen_Click");
                Assert.Equal("Miete", text.Text);
                Assert.Empty(Buecher.Meldungen);

                Buecher.Klicken(buchen, "aktualisierenToolStripMenuItem_Click");
                // Refresh closes this form and opens a new one, which Beenden closes in turn.
                Assert.True(buchen.IsDisposed);
                BookingForm neu = Buecher.Fenster<BookingForm>();
                Buecher.Klicken(neu, "beendenToolStripMenuItem_Click");
                Assert.True(neu.IsDisposed);
            }
        }

        [Fact]
        public void BuchungAendernLoeschenStornieren()
        {
            using (Buecher buecher = new Buecher())
            {
                buecher.KontenrahmenPrivat();
                DreiBuchungen();
                BookingForm buchen = Oeffnen();
                Buecher.Klicken(buchen, "toolStripButtonFirst_Click_1");
                Buecher.Klicken(buchen, "toolStripButtonNaechst_Click");
                // First then Next lands on booking 2, Miete, which the change applies to through
                // the Ae fields.
                Buecher.Klicken(buchen, "ändernToolStripMenuItem_Click");
                Eingeben(buchen, "txtTextAe_3", "Miete März");
                Eingeben(buchen, "txtBetragAe_3", "700");
                Buecher.Klicken(buchen, "cmdOKBu_Click");
                Assert.Contains("_2~05.02.2026~0~~Miete März~6100~1200~700~0~_", Buecher.Journal());
                Assert.Equal("Buchung mit der Nummer 2 wurde erfolgreich geändert. ", Buecher.Meldungen.Last());

                Buecher.Antworten.Enqueue(DialogResult.Yes);
                Buecher.Klicken(buchen, "stornierenToolStripMenuItem_Click");
                // The cancellation is number 4 on the same date with Soll and Haben swapped and
                // storno 2 after the changed text.
                Assert.EndsWith("_4~05.02.2026~0~~Miete März storno 2~1200~6100~700~0~_", Buecher.Journal());

                Buecher.Klicken(buchen, "toolStripButtonFirst_Click_1");
                Buecher.Antworten.Enqueue(DialogResult.Yes);
                Buecher.Klicken(buchen, "löschenToolStripMenuItem_Click");
                // Deleting booking 1 renumbers the rest: Miete becomes 1 and Strom 2, and the grid
                // keeps three of the former four rows.
                Assert.StartsWith("1~05.02.2026~0~~Miete März~6100~1200~700~0~_2~03.02.2026~0~~Strom~", Buecher.Journal());
                Assert.Equal(3, Journal(buchen).Rows.Cast<DataGridViewRow>().Count(z => !z.IsNewRow));
            }
        }
    
        [Fact]
        public void BetragTeilenUndMitbuchkonto()
        {
            using (Buecher buecher = new Buecher())
            {
                buecher.KontenrahmenPrivat();
                // 6310 and 1210 carry wy, 6311 and 1211 iy; below, entering 6310 brings up 6311 as
                // its partner, and a split from 1210 books its ideell share against 1211.
                AccountService.kontoErstellen("6310", "Telefon wirtschaftlich", "9800", "Aufwand", "", "Aufwandskonto", "", "", "", "", "wy");
                AccountService.kontoErstellen("6311", "Telefon ideell", "9800", "Aufwand", "", "Aufwandskonto", "", "", "", "", "iy");
                AccountService.kontoErstellen("1210", "Bank wirtschaftlich", "9999", "Aktiva", "", "Finanzkonto", "", "", "", "", "wy");
                AccountService.kontoErstellen("1211", "Bank ideell", "9999", "Aktiva", "", "Finanzkonto", "", "", "", "", "iy");
                BookingForm buchen = Oeffnen();
                // No amount is entered here; the split panel supplies it.
                Buchen(buchen, "04.03.2026", "Telefon", "6310", "1200", "");
                Assert.True(((Panel)Buecher.Feld(buchen, "panelKorrBu")).Visible);
                Assert.Equal("6311", ((TextBox)Buecher.Feld(buchen, "txtKorrBu")).Text);
                ((RadioButton)Buecher.Feld(buchen, "radioKorrBu_J")).Checked = true;
                Eingeben(buchen, "txtKorrrGesBetr", "100");
                Eingeben(buchen, "txtKorrPr_G", "60");
                // With 100 in total and 60 % business, the ideell share 100 − 60 = 40 appears
                // without any Leave click.
                Assert.Equal("40", ((TextBox)Buecher.Feld(buchen, "txtKorrProzI")).Text);
                Buecher.Klicken(buchen, "cmdKorrOK_Click");
                Assert.Equal("60,00", ((TextBox)Buecher.Feld(buchen, "txtBetrag_w")).Text);
                Assert.Equal("6311", ((TextBox)Buecher.Feld(buchen, "txtSoll_ideell")).Text);
                Buecher.Klicken(buchen, "cmdOKBu_Click");
                // Both parts keep the Haben 1200 and get their own numbers, the text prefixed with
                // wirtsch or ideell.
                Assert.Equal("1~04.03.2026~0~~wirtsch Telefon~6310~1200~60~0~_2~04.03.2026~0~~ideell Telefon~6311~1200~40~0~_", Buecher.Journal());

                Buchen(buchen, "05.03.2026", "Einkauf", "6000", "1200", "50");
                Buecher.Klicken(buchen, "cmdKostenstelle_Click");
                ListBox kosten = (ListBox)Buecher.Feld(buchen, "lstKost");
                // The private chart offers a single cost centre.
                Assert.Equal(new[] { "7000 Haushalt" }, kosten.Items.Cast<string>());
                kosten.SelectedIndex = 0;
                Buecher.Klicken(buchen, "cmdOKBu_Click");
                // The cost centre adds a second entry, 7000 against the expense account 6000, for
                // the same 50.
                Assert.EndsWith("_3~05.03.2026~0~~Einkauf~6000~1200~50~0~_4~05.03.2026~0~~Einkauf~7000~6000~50~0~_", Buecher.Journal());

                // With VAT, and Haben chosen with its name: the VAT entry takes the number alone.
                Buchen(buchen, "06.03.2026", "Einkauf", "6000", "1200 Girokonto", "119");
                Eingeben(buchen, "txtMwst_3", "19");
                Buecher.Klicken(buchen, "txtMwst_3_Leave");
                Buecher.Klicken(buchen, "cmdKostenstelle_Click");
                kosten.SelectedIndex = 0;
                Buecher.Klicken(buchen, "cmdOKBu_Click");
                Assert.Contains("_6~06.03.2026~0~~mwst Einkauf~1570~1200~19~0~_", Buecher.Journal());

                // Soll is the ideell account: it takes the ideell share, its partner the business share.
                Buchen(buchen, "07.03.2026", "Telefon", "6311", "1200", "");
                ((RadioButton)Buecher.Feld(buchen, "radioKorrBu_J")).Checked = true;
                Eingeben(buchen, "txtKorrrGesBetr", "100");
                Eingeben(buchen, "txtKorrPr_G", "60");
                Buecher.Klicken(buchen, "cmdKorrOK_Click");
                Buecher.Klicken(buchen, "cmdOKBu_Click");
                // With the ideell account as Soll its entry comes first with 40 as number 8, and
                // 6310 follows with 60.
                Assert.EndsWith("_8~07.03.2026~0~~ideell Telefon~6311~1200~40~0~_9~07.03.2026~0~~wirtsch Telefon~6310~1200~60~0~_", Buecher.Journal());

                // A split purchase with VAT and cost centre from the ideell Haben box: the cost
                // centre and the ideell share are booked against the entered expense account.
                Buecher.Klicken(buchen, "toolStripButtonNeu_Click");
                Eingeben(buchen, "txtDatum_3", "09.03.2026");
                Eingeben(buchen, "txtText_3", "Material");
                Eingeben(buchen, "cmbHaben", "1210");
                Eingeben(buchen, "cmbSoll", "6000");
                ((RadioButton)Buecher.Feld(buchen, "radioKorrBu_J")).Checked = true;
                Eingeben(buchen, "txtMwst_3", "19");
                Eingeben(buchen, "txtKorrBrutto", "119");
                Eingeben(buchen, "txtKorrPr_G", "60");
                Buecher.Klicken(buchen, "cmdKorrOK_Click");
                Buecher.Klicken(buchen, "cmdKostenstelle_Click");
                kosten.SelectedIndex = 0;
                Buecher.Klicken(buchen, "cmdOKBu_Click");
                // 119 splits into 119 × 60 % = 71,4 and 119 × 40 % = 47,6; the business part
                // carries the VAT 19 and is booked from 7000 against 6000, the ideell part from
                // 6000 against 1211, the partner of the Haben 1210.
                Assert.Contains("_12~09.03.2026~0~~wirtsch Material~7000~6000~71,4~19~_13~09.03.2026~0~~ideell Material~6000~1211~47,6~0~_", Buecher.Journal());

                // "No" after "yes": the booking is not split.
                Buchen(buchen, "08.03.2026", "Telefon", "6310", "1200", "30");
                ((RadioButton)Buecher.Feld(buchen, "radioKorrBu_J")).Checked = true;
                ((RadioButton)Buecher.Feld(buchen, "radioKorrBu_N")).Checked = true;
                // kennTeilen is read as a field and is false after No, and the second panel is
                // hidden again; nothing is booked because ok is not clicked.
                Assert.False((bool)Buecher.Feld(buchen, "kennTeilen"));
                Assert.False(((Panel)Buecher.Feld(buchen, "panelKorr_2")).Visible);
                Assert.Empty(Buecher.Meldungen);
            }
        }

        [Fact]
        public void JournalSortierenSummierenExportierenDrucken()
        {
            using (Buecher buecher = new Buecher())
            {
                buecher.KontenrahmenPrivat();
                DreiBuchungen();
                BookingForm buchen = Oeffnen();
                DataGridView journal = Journal(buchen);
                // spalte returns the values of one grid column over every row except the new row.
                Func<int, object[]> spalte = i => journal.Rows.Cast<DataGridViewRow>().Where(z => !z.IsNewRow).Select(z => z.Cells[i].Value).ToArray();

                Buecher.Klicken(buchen, "Aufwärtssortieren_Click");
                Assert.Equal(new object[] { "1", "2", "3" }, spalte(0));
                Buecher.Klicken(buchen, "abwaerts_sortieren_datum_Click");
                // Descending by date puts booking 2 of 05.02 before booking 3 of 03.02.
                Assert.Equal(new object[] { "05.02.2026", "03.02.2026", "01.02.2026" }, spalte(1));
                Buecher.Klicken(buchen, "Aufwaerts_Sorteiern_Click");
                // The grid shows amounts with two decimals, so the 80,5 written by the service
                // reads 80,50.
                Assert.Equal(new object[] { "80,50", "650,00", "2000,00" }, spalte(7));

                journal.ClearSelection();
                journal.Rows[0].Cells[7].Selected = true;
                journal.Rows[1].Cells[3].Selected = true;
                Buecher.Klicken(buchen, "summeToolStripMenuItem_Click");
                // 730,50 is 80,50 plus 650,00, the amounts of the two rows holding a selected
                // cell, although the second selected cell is in column 3.
                Assert.Equal("730,50", ((TextBox)Buecher.Feld(buchen, "txtSumme")).Text);

                Buecher.Klicken(buchen, "exportierenJournalToolStripMenuItem_Click");
                // The export file name carries today's date in dd.MM.yyyy, so the test builds it
                // the same way.
                string export = File.ReadAllText(Path.Combine(buecher.Ordner, "Daten", "Export", "Journal_" + DateTime.Today.ToString("dd.MM.yyyy") + "_export.xls"));
                // The export is tab-separated with CRLF line ends; number, Soll and Haben are
                // written as ="..." formulas, amounts with two decimals, a zero VAT as ,00, and it
                // starts with booking 1 although the grid is sorted by amount.
                Assert.StartsWith("=\"BNr\"\t=\"Soll\"\t=\"Haben\"\tDatum\tMenge\tSt/kg/l\tText\tBetrag\tMWST\r\n=\"1\"\t=\"1200\"\t=\"4000\"\t01.02.2026\t\t\tGehalt\t2000,00\t,00\r\n", export);

                bool weitere;
                using (Bitmap bild = Buecher.Drucken(buchen, "docJournal_PrintPage_1", out weitere))
                {
                    // No further page is reported for three bookings.
                    Assert.False(weitere);
                    Assert.True(Buecher.Gezeichnet(bild, 20, 35), "headings");
                    Assert.True(Buecher.Gezeichnet(bild, 80, 92), "third booking");
                    Assert.False(Buecher.Gezeichnet(bild, 95, 110), "nothing after the last booking");
                }

                journal.ClearSelection();
                journal.Rows[1].Cells[0].Selected = true;
                // Cell 0 of row 1 selects the booking whose receipt is drawn.
                using (Bitmap bild = Buecher.Drucken(buchen, "printDocBeleg_PrintPage", out weitere))
                {
                    Assert.True(Buecher.Gezeichnet(bild, 20, 50), "title and date");
                    Assert.True(Buecher.Gezeichnet(bild, 180, 230), "booking line");
                }
                Buecher.Klicken(buchen, "ansichtToolStripMenuItem_Click");
                // The preview is recorded as a message beginning with PrintPreviewDialog.
                Assert.StartsWith("PrintPreviewDialog: ", Buecher.Meldungen.Last());
            }
        }

        [Fact]
        public void BelegOhneMarkierteBuchungMeldetDas()
        {
            using (Buecher buecher = new Buecher())
            {
                buecher.KontenrahmenPrivat();
                DreiBuchungen();
                BookingForm buchen = Oeffnen();
                Journal(buchen).ClearSelection();
                Buecher.Klicken(buchen, "belegDruckenToolStripMenuItem_Click");
                // With nothing selected, this one message is all the click produces.
                Assert.Equal(new[] { "Erst eine Buchung im Journal markieren!" }, Buecher.Meldungen);
            }
        }

        [Fact]
        public void BetragSpalteSortiertUeberIhrKontextmenue()
        {
            using (Buecher buecher = new Buecher())
            {
                buecher.KontenrahmenPrivat();
                DreiBuchungen();
                BookingForm buchen = Oeffnen();
                DataGridView journal = Journal(buchen);
                // Item 1 of the amount column's own context menu sorts descending.
                journal.Columns["bet"].ContextMenuStrip.Items[1].PerformClick();
                Assert.Equal(new object[] { "2000,00", "650,00", "80,50" }, journal.Rows.Cast<DataGridViewRow>().Where(z => !z.IsNewRow).Select(z => z.Cells[7].Value));
            }
        }

        [Fact]
        public void SucheZeigtDieLetzteBuchungsnummerNachStornoUndLoeschen()
        {
            using (Buecher buecher = new Buecher())
            {
                buecher.KontenrahmenPrivat();
                DreiBuchungen();
                BookingForm buchen = Oeffnen();
                Func<string, string> suchen = nummer =>
                {
                    ((ToolStripTextBox)Buecher.Feld(buchen, "toolStripTextBoxSuchen")).Text = nummer;
                    Buecher.Klicken(buchen, "toolStripButtonSuchen_Click");
                    return ((ToolStripLabel)Buecher.Feld(buchen, "toolStripLabel1")).Text;
                };
                // The label reads von {n}, and n follows the bookings: each cancellation adds one
                // and each deletion removes one.
                Assert.Equal("von {3}", suchen("2"));
                Buecher.Antworten.Enqueue(DialogResult.Yes);
                Buecher.Klicken(buchen, "stornierenToolStripMenuItem_Click");
                Assert.Equal("von {4}", suchen("2"));
                Buecher.Antworten.Enqueue(DialogResult.Yes);
                Buecher.Klicken(buchen, "toolStripButtonLoesch_Click");
                Assert.Equal("von {3}", suchen("1"));
                Buecher.Antworten.Enqueue(DialogResult.Yes);
                Buecher.Klicken(buchen, "löschenToolStripMenuItem_Click");
                Assert.Equal("von {2}", suchen("1"));
                // The same from the journal's context menu.
                Buecher.Antworten.Enqueue(DialogResult.Yes);
                // The context menu's anzeigen item, confirmed with Yes, also adds a booking and
                // raises n to 3 again.
                Buecher.Klicken(buchen, "anzeigenToolStripMenuItem_Click");
                Assert.Equal("von {3}", suchen("1"));
                Buecher.Antworten.Enqueue(DialogResult.Yes);
                Buecher.Klicken(buchen, "löschenToolStripMenuItem4_Click");
                Assert.Equal("von {2}", suchen("1"));
            }
        }

        [Fact]
        public void RechnerUndAbschreibungenOeffnen()
        {
            using (Buecher buecher = new Buecher())
            {
                buecher.KontenrahmenPrivat();
                BookingForm buchen = Oeffnen();
                Buecher.Klicken(buchen, "rechnerToolStripMenuItem_Click");
                Assert.NotNull(Buecher.Fenster<Rechner>());
                Buecher.Klicken(buchen, "abschreibungenToolStripMenuItem_Click");
                // The depreciation window is recognised by its title.
                Assert.Equal("Zu- und Abschreibungen", Buecher.Fenster<Abschreibungen>().Text);
            }
        }
    
        [Fact]
        public void SteuerUndSkontoRechnen()
        {
            using (Buecher buecher = new Buecher())
            {
                buecher.KontenrahmenPrivat();
                BookingForm buchen = Oeffnen();
                Func<string, string> feld = name => ((TextBox)Buecher.Feld(buchen, name)).Text;
                Buchen(buchen, "02.03.2026", "Einkauf", "6000", "1200", "119");
                Eingeben(buchen, "txtMwst_3", "19");
                Eingeben(buchen, "txtSkonto", "3");
                Buecher.Klicken(buchen, "txtSkonto_Leave");
                // 3,00 is 3 % of the net 100,00, and 0,57 is 19 % of those 3,00.
                Assert.Equal(new[] { "100,00", "19,00", "3,00", "0,57" }, new[] { feld("txtNetto"), feld("txtMWSTBetrag"), feld("txtSkontoBetrag"), feld("txtMWST_Skonto") });

                // A net amount without an amount: the gross amount becomes the amount.
                Buchen(buchen, "02.03.2026", "Einkauf", "6000", "1200", "");
                Eingeben(buchen, "txtNetto", "200");
                Eingeben(buchen, "txtMwst_3", "7");
                Buecher.Klicken(buchen, "txtMwst_3_Leave");
                // 7 % of 200 gives 14,00 and a gross of 214,00, which fills the empty amount
                // field.
                Assert.Equal(new[] { "214,00", "14,00", "214,00" }, new[] { feld("txtBrutto"), feld("txtMWSTBetrag"), feld("txtBetrag_3") });
                Assert.Empty(Buecher.Meldungen);
            }
        }

        [Fact]
        public void FalscheEingabenWerdenAbgelehnt()
        {
            using (Buecher buecher = new Buecher())
            {
                buecher.KontenrahmenPrivat();
                BookingForm buchen = Oeffnen();
                // Each input breaks one rule: empty date, a ~ in the text, the undefined Soll 6199
                // and a non-numeric amount; ok refuses each with its message in this order.
                Buchen(buchen, "", "Miete", "6100", "1200", "650");
                Buecher.Klicken(buchen, "cmdOKBu_Click");
                Buchen(buchen, "01.03.2026", "Miete~März", "6100", "1200", "650");
                Buecher.Klicken(buchen, "cmdOKBu_Click");
                Buchen(buchen, "01.03.2026", "Miete", "6199", "1200", "650");
                Buecher.Klicken(buchen, "cmdOKBu_Click");
                Buchen(buchen, "01.03.2026", "Miete", "6100", "1200", "sechshundert");
                Buecher.Klicken(buchen, "cmdOKBu_Click");
                Assert.Equal(new[] { "Sie haben kein Datum eingegeben", "Bitte die Zeichen '~' und '_' nicht verwenden", "Sollkonto falsch (nicht definiert)!", "Betrag falsch! Nur Zahlen eingeben!" },
                    Buecher.Meldungen);
                // The journal is read back as empty text, so none of the four was written.
                Assert.Equal("", BookingService.oeffnenDateiBu(BookingService.oeffnenSystemBu()));
            }
        }
    
        [Fact]
        public void HilfeRuftDenHilfebetrachterAuf()
        {
            using (Buecher buecher = new Buecher())
            {
                buecher.KontenrahmenPrivat();
                BookingForm buchen = Oeffnen();
                // Mono has no help viewer: Help.ShowHelp says so and returns.
                Buecher.Klicken(buchen, "toolStripMenuItem1_Click");
                // Both help entries are clicked; a message reports the missing viewer and the form
                // stays visible.
                Buecher.Klicken(buchen, "hilfeToolStripMenuItem9_Click");
                Assert.Contains(Buecher.Meldungen, m => m.StartsWith("The help viewer could not load"));
                Assert.True(buchen.Visible);
            }
        }
    }
}
