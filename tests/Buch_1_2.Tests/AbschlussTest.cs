/*
 * Drives the year-end windows reached from the booking form by calling their event handlers, then
 * checks the journal text, the files and the messages they leave. Each test builds fresh books in
 * a Buecher scope, loads the private chart and writes its bookings through the services before
 * BuchenTest.Oeffnen opens the booking form, so the windows work on those bookings. Answers are
 * queued in Buecher.Antworten before the click they belong to.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Buch_1_2.Tests
{
    /// <summary>Abschreibungen, Übertrag auf das nächste Jahr und der Rechner.</summary>
    public class AbschlussTest
    {
        [Fact]
        public void AbschreibungenNachJederArtUndBuchen()
        {
            using (Buecher buecher = new Buecher())
            {
                buecher.KontenrahmenPrivat();
                // Maschine is created with degressiv and 20 in its last field, Computer with
                // Betrag and 500; both sit under 9999 as Aktiva.
                AccountService.kontoErstellen("0410", "Maschine", "9999", "Aktiva", "", "Anlagenkonto/Bestandskonto", "degressiv", "", "", "", "20");
                AccountService.kontoErstellen("0420", "Computer", "9999", "Aktiva", "", "Anlagenkonto/Bestandskonto", "Betrag", "500", "", "", "");
                // 10000 is booked to 0410 against 1200, the base the degressiv rate works on.
                BookingService.buchungErstellen("1", "02.01.2026", "", "", "Maschine", "0410", "1200", "10000", "");
                BookingForm buchen = BuchenTest.Oeffnen();
                Buecher.Klicken(buchen, "abschreibungenToolStripMenuItem_Click");
                Abschreibungen abschreibungen = Buecher.Fenster<Abschreibungen>();
                Buecher.Warten();
                ListBox konten = (ListBox)Buecher.Feld(abschreibungen, "lstAbschreibungen");
                TextBox betrag = (TextBox)Buecher.Feld(abschreibungen, "txtAbschrBetr");
                // 0400 PKW comes from the private chart and the other two from the accounts just
                // created, here in number order.
                Assert.Equal(new[] { "0400 PKW", "0410 Maschine", "0420 Computer" }, konten.Items.Cast<string>());

                konten.SelectedIndex = 1;
                // 20 % of the 10000 booked to 0410 gives 2000,00, shown with a leading space,
                // while 0420 shows its fixed 500 exactly as entered.
                Assert.Equal(" 2000,00", betrag.Text);
                konten.SelectedIndex = 2;
                Assert.Equal("500", betrag.Text);
                // Text that is not a number leaves the other fields as they are.
                TextBox prozente = (TextBox)Buecher.Feld(abschreibungen, "txtProzente");
                string vorher = prozente.Text;
                ((TextBox)Buecher.Feld(abschreibungen, "txtNachAbschr")).Text = "abc";
                Buecher.Klicken(abschreibungen, "txtNachAbschr_Leave");
                betrag.Text = "abc";
                Buecher.Klicken(abschreibungen, "txtAbschrBetr_Leave");
                Assert.Equal(vorher, prozente.Text);
                konten.SelectedIndex = 0;
                // Index 0 again shows 2000,00, so the rejected input has not changed what
                // selecting an account computes.
                Assert.Equal(" 2000,00", betrag.Text);

                ((ComboBox)Buecher.Feld(abschreibungen, "cmbAbschr")).Text = "6500 Abschreibungen";
                ((TextBox)Buecher.Feld(abschreibungen, "txtJahr")).Text = "2026";
                // No is queued before the booking click; the entry is still written and the window
                // closed afterwards.
                Buecher.Antworten.Enqueue(DialogResult.No);
                Buecher.Klicken(abschreibungen, "cmdAbschr_Click");
                // The entry is number 2 after the Maschine booking, dated 31.12 of the year typed,
                // from 6500 against 0400 for the 2000 of PKW, the account selected last;
                // Abschreibung is joined to the list text without a space.
                Assert.EndsWith("_2~31.12.2026~0~~Abschreibung0400 PKW~6500~0400~2000~0~_", Buecher.Journal());
                Assert.True(abschreibungen.IsDisposed);

                // Books without an expense account: the window says so and does not open.
                string datei = Path.Combine(buecher.Ordner, "Daten", "Privat_konten.txt");
                // Records of the chart file are separated by _; dropping every record that
                // contains .Aufwand. leaves the books without an expense account.
                File.WriteAllText(datei, string.Join("_", File.ReadAllText(datei).Split('_').Where(satz => !satz.Contains(".Aufwand."))));
                // Earlier messages are cleared so Single counts only the one from this click.
                Buecher.Meldungen.Clear();
                Buecher.Klicken(buchen, "abschreibungenToolStripMenuItem_Click");
                Assert.Single(Buecher.Meldungen);
                Assert.Null(Buecher.Fenster<Abschreibungen>());
            }
        }

        [Fact]
        public void UebertragAufDasNaechsteJahr()
        {
            using (Buecher buecher = new Buecher())
            {
                buecher.KontenrahmenPrivat();
                // Girokonto 1200 ends at 2000 − 650 − 80 = 1270, and 80 with 100 l went to 0500.
                BookingService.buchungErstellen("1", "01.02.2026", "", "", "Gehalt", "1200", "4000", "2000", "");
                BookingService.buchungErstellen("2", "05.02.2026", "", "", "Miete", "6100", "1200", "650", "");
                BookingService.buchungErstellen("3", "06.02.2026", "100", "l", "Heizöl", "0500", "1200", "80", "");
                BookingForm buchen = BuchenTest.Oeffnen();
                Buecher.Klicken(buchen, "übertragAufNächstesJahrToolStripMenuItem_Click");
                Assert.True(buchen.IsDisposed);
                naechstesJahr jahr = Buecher.Fenster<naechstesJahr>();
                Assert.Equal("2027", ((TextBox)Buecher.Feld(jahr, "txtJahr")).Text);
                // The first click comes with nothing selected, the second with only the opening
                // account; each is refused with its own message before the third succeeds.
                Buecher.Klicken(jahr, "cmdUebertragen_Click");
                ((ListBox)Buecher.Feld(jahr, "lstEroeffnung")).SelectedIndex = 0;
                Buecher.Klicken(jahr, "cmdUebertragen_Click");
                ((ListBox)Buecher.Feld(jahr, "lstSchluss")).SelectedIndex = 0;
                Buecher.Klicken(jahr, "cmdUebertragen_Click");
                Assert.Equal(new[] { "Bitte das Eröffnungsbilanzkonto anklicken", "Bitte das Schlussbilanzkonto anklicken",
                    "Der Übertrag auf das Jahr 2027 wurde erstellt. Das Jahr 2027 ist jetzt geöffnet." }, Buecher.Meldungen);

                // Each balance is carried against 9000 on 01.01.2027, quantity and unit travel
                // with the 0500 entry, and Eigenkapital takes 1270 + 80 = 1350.
                Assert.Equal("1~01.01.2027~0~~Übertrag Girokonto~1200~9000~1270~0~_2~01.01.2027~100~l~Übertrag Heizöl~0500~9000~80~0~_"
                    + "3~01.01.2027~0~~Übertrag Eigenkapital~9000~2000~1350~0~_", buecher.Datei("Privat2027_buchen.txt"));
                // The new year is appended to system.txt in the working directory, and the booking
                // form opened afterwards lists the three transfer entries.
                Assert.Equal("2027", File.ReadAllLines("system.txt").Last());
                BookingForm neu = BuchenTest.Oeffnen();
                Assert.Equal(3, BuchenTest.Journal(neu).Rows.Cast<DataGridViewRow>().Count(z => !z.IsNewRow));
            }
        }

        [Fact]
        public void RechnerRechnetUndUebernimmtDieSumme()
        {
            using (Buecher buecher = new Buecher())
            {
                buecher.KontenrahmenPrivat();
                BookingService.buchungErstellen("1", "01.02.2026", "", "", "Miete", "6100", "1200", "650", "");
                BookingForm buchen = BuchenTest.Oeffnen();
                Buecher.Klicken(buchen, "rechnerToolStripMenuItem_Click");
                Rechner rechner = Buecher.Fenster<Rechner>();
                TextBox ergebnis = (TextBox)Buecher.Feld(rechner, "txtEin_Aus");
                string[][] rechnungen = {
                    new[] { "cmd1_Click", "cmd2_Click", "cmdPlus_Click", "cmd3_Click", "cmdIst_Click" },
                    new[] { "cmdMinus_Click", "cmd5_Click", "cmdIst_Click" },
                    new[] { "cmdMal_Click", "cmd2_Click", "cmdIst_Click" },
                    new[] { "button6_Click", "cmd4_Click", "cmdIst_Click" },
                    // A typed 0 counts as 0, and the root or sign of an empty display changes nothing.
                    new[] { "cmdC_Click", "cmd5_Click", "cmdMal_Click", "cmd0_Click", "cmdIst_Click" },
                    new[] { "cmdC_Click", "cmd0_Click", "button6_Click", "cmd5_Click", "cmdIst_Click" },
                    new[] { "cmdC_Click", "cmdWurzel_Click", "cmdPlusMinus_Click" } };
                // 12 + 3 gives 15; the next rows go on from the displayed result: 15 − 5 = 10, 10
                // × 2 = 20, and button6 with 4 turns 20 into 5.
                string[] erwartet = { "15", "10", "20", "5", "0", "0", "" };
                for (int i = 0; i < rechnungen.Length; i++)
                {
                    foreach (string knopf in rechnungen[i])
                    {
                        Buecher.Klicken(rechner, knopf);
                    }
                    Assert.Equal(erwartet[i], ergebnis.Text);
                }

                DataGridView journal = BuchenTest.Journal(buchen);
                journal.Rows[0].Cells[7].Selected = true;
                Buecher.Klicken(buchen, "summeToolStripMenuItem_Click");
                Buecher.Klicken(buchen, "inRechnerÜbertragenToolStripMenuItem_Click");
                // Row 0, cell 7 holds the 650 of the Miete booking; its sum reaches the
                // calculator's input field as 650,00.
                Assert.Equal("650,00", ((TextBox)Buecher.Feld(Buecher.Fenster<Rechner>(), "txtEin")).Text);
            }
        }
    }
}
