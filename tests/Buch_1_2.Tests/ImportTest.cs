/*
 * Drives the Excel import from two sides: the import form, steered by reflection and queued dialog
 * answers, and the static importKlasse and importDaten helpers. Imported rows go into an import
 * file whose records end in '_' and split their fields with '~'. BookingForm then books that file
 * one record at a time, and closing the form writes back what is left. The Buecher timer takes the
 * answers in Buecher.Antworten in order, one for each dialog or message it closes, and uses OK or
 * Yes once the queue is empty.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Buch_1_2.Tests
{
    /// <summary>Kontoauszüge aus Excel in die Importdatei der Bücher.</summary>
    public class ImportTest
    {
        /// <summary>
        /// The sample statements are read from the Daten folder beside the test assembly, because
        /// Buecher copies none of them into its temporary folder.
        /// </summary>
        private static string Auszug(string name)
        {
            return Path.Combine(Buecher.Programmordner(), "Daten", name);
        }

        /// <summary>
        /// Both workbook formats must give the same sheets, columns and rows.
        /// </summary>
        [Theory]
        [InlineData("Kontoauszug.xls")]
        [InlineData("Kontoauszug.xlsx")]
        public void ImportLiestBlattSpaltenUndZeilen(string datei)
        {
            using (Buecher buecher = new Buecher())
            {
                import fenster = new import();
                fenster.Show();
                ((OpenFileDialog)Buecher.Feld(fenster, "openFileDialog1")).FileName = Auszug(datei);
                // The first answer accepts the file dialog through its own button with the
                // FileName set above; the second answers No to the message that follows it.
                Buecher.Antworten.Enqueue(DialogResult.OK);
                Buecher.Antworten.Enqueue(DialogResult.No);
                Buecher.Klicken(fenster, "cmb_Click");
                ListBox blaetter = (ListBox)Buecher.Feld(fenster, "lstBlatt");
                // Sheets are listed in workbook order.
                Assert.Equal(new[] { "Umsätze", "Notizen" }, blaetter.Items.Cast<string>());
                // A sheet chosen before the header row is asked for it.
                blaetter.SelectedIndex = 1;
                // The empty header-row box is checked before any columns are read.
                Assert.Equal("Bitte Zeile der Überschrift auswählen!", Buecher.Meldungen.Last());

                ((TextBox)Buecher.Feld(fenster, "txtBegZ")).Text = "2";
                // Setting the index already runs the handler, so the explicit call below runs it a
                // second time on the same sheet.
                blaetter.SelectedIndex = 0;
                // The same sheet chosen again lists its columns once.
                Buecher.Aufrufen(fenster, "lstBlatt_SelectedIndexChanged", blaetter, System.EventArgs.Empty);
                ListBox datum = (ListBox)Buecher.Feld(fenster, "lstDatum");
                // With header row 2, the cells of that row become the column names offered for
                // date, text and amount.
                Assert.Equal(new[] { "Buchungstag", "Verwendungszweck", "Betrag" }, datum.Items.Cast<string>());
                // Columns are picked by position: date 0, text 1, amount 2.
                datum.SelectedIndex = 0;
                ((ListBox)Buecher.Feld(fenster, "lstText")).SelectedIndex = 1;
                ((ListBox)Buecher.Feld(fenster, "lstBetrag")).SelectedIndex = 2;
                ((ComboBox)Buecher.Feld(fenster, "cboAnzZ")).Text = "viele";
                Buecher.Klicken(fenster, "cmdStartImp_Click");
                // A row count that is not a number is refused before anything is imported.
                Assert.Equal("Bitte Anzahl der Zeilen auswählen!", Buecher.Meldungen.Last());
                ((ComboBox)Buecher.Feld(fenster, "cboAnzZ")).Text = "35";
                // Cancel answers the message that follows the import.
                Buecher.Antworten.Enqueue(DialogResult.Cancel);
                Buecher.Klicken(fenster, "cmdStartImp_Click");

                DataGridView grid = (DataGridView)Buecher.Feld(fenster, "grdImport");
                // Row 1 of the grid is the second data row. The amount stays as text in the form
                // the sheet gives it.
                Assert.Equal(new object[] { "15.01.2026", "Gehalt Januar", "2345,67" }, grid.Rows[1].Cells.Cast<DataGridViewCell>().Select(z => z.Value));
                Assert.Equal("05.01.2026~Miete Januar~-650,5~_15.01.2026~Gehalt Januar~2345,67~_20.01.2026~Versicherung~-1200,00~_",
                    File.ReadAllText(importDaten.oeffnenSystemBu()));
                // The path is relative to the working folder and matches the chart name and the
                // year written to system.txt, Privat and 2026.
                Assert.Equal(@"Daten\Privat2026_import.txt", importDaten.oeffnenSystemBu());

                // The file chosen again lists its sheets once.
                Buecher.Antworten.Enqueue(DialogResult.OK);
                Buecher.Antworten.Enqueue(DialogResult.No);
                // Choosing the file again must replace the sheet list and not add to it.
                Buecher.Klicken(fenster, "cmb_Click");
                Assert.Equal(new[] { "Umsätze", "Notizen" }, blaetter.Items.Cast<string>());
            }
        }

        [Fact]
        public void BetraegeLeereDateinamenUndZeilenzahl()
        {
            using (new Buecher())
            {
                // aendMinus moves the trailing minus to the front and loeschTPunkt drops the
                // thousands dot, so 1.234,50- becomes -1234,50.
                Assert.Equal("-1234,50", importDaten.loeschTPunkt(importDaten.aendMinus("1.234,50-"), 1));
                // Surrounding spaces are removed as well.
                Assert.Equal("2345,67", importDaten.loeschTPunkt(importDaten.aendMinus(" 2.345,67 "), 1));
                // An empty file name or an empty row count gives an empty result.
                Assert.Equal("", importKlasse.setImpSheet("", 1));
                Assert.Equal("", importKlasse.setUeberschrSp("", 0, 1, 1));
                Assert.Equal("", importKlasse.setImpDat(Auszug("Kontoauszug.xlsx"), 0, 2, "", 0, 1, 2, 1));

                // More rows asked for than the sheet holds: only its three rows come back.
                string zeilen = importKlasse.setImpDat(Auszug("Kontoauszug.xlsx"), 0, 2, "35", 0, 1, 2, 1);
                // setImpDat ends each row with '~' and joins its fields with '_'. Three rows
                // therefore split into four pieces, the last one empty.
                Assert.Equal(4, zeilen.Split('~').Length);
                Assert.StartsWith("05.01.2026_Miete Januar_-650,5~", zeilen);
            }
        }

        [Fact]
        public void ImportdateiBehaeltNurDieUngebuchtenSaetze()
        {
            using (new Buecher())
            {
                // Three records give a count of 4, one above the number of records.
                importDaten.datenErstellen("01.03.2026", "Miete", "-650");
                // The '_' in Strom_März is stored as a space, because '_' ends a record in this
                // file.
                importDaten.datenErstellen("02.03.2026", "Strom_März", "-80");
                importDaten.datenErstellen("03.03.2026", "Gehalt", "2000");
                string datei = importDaten.oeffnenSystemBu();
                int anz = importDaten.stringTeilenSaetzeDat(importDaten.oeffnenDateiDat(datei));
                Assert.Equal(4, anz);

                // Record 0 is booked: records 1 and 2 stay.
                importDaten.impDateiAendern(datei, 0, anz);
                // Dropping record 0 of the four counted leaves the other two records in their
                // order.
                Assert.Equal("02.03.2026~Strom März~-80~_03.03.2026~Gehalt~2000~_", File.ReadAllText(datei));

                // impDateiLeeren empties the file completely.
                importDaten.impDateiLeeren(datei, 3);
                Assert.Equal("", File.ReadAllText(datei));
            }
        }
    
        [Fact]
        public void ImportWirdZeileFuerZeileGebuchtUndBehaeltDieUngebuchten()
        {
            using (Buecher buecher = new Buecher())
            {
                buecher.KontenrahmenPrivat();
                importDaten.datenErstellen("01.03.2026", "Miete", "650");
                importDaten.datenErstellen("02.03.2026", "Strom", "80");
                importDaten.datenErstellen("03.03.2026", "Telefon", "40");
                BookingForm buchen = BuchenTest.Oeffnen();
                // Import booking loads the first record of the import file into the booking form.
                Buecher.Klicken(buchen, "importBuchenToolStripMenuItem_Click");
                Assert.Equal("Miete", ((TextBox)Buecher.Feld(buchen, "txtText_3")).Text);
                BuchenTest.Eingeben(buchen, "cmbSoll", "6100");
                BuchenTest.Eingeben(buchen, "cmbHaben", "1200");
                // The booked record gets number 1 and a quantity of 0.
                Buecher.Klicken(buchen, "cmdOKBu_Click");
                Assert.Equal("1~01.03.2026~0~~Miete~6100~1200~650~0~_", Buecher.Journal());

                // toolStripButton3 moves on to the next import record.
                Buecher.Klicken(buchen, "toolStripButton3_Click");
                Assert.Equal("Strom", ((TextBox)Buecher.Feld(buchen, "txtText_3")).Text);
                // Strom is skipped: No to booking it.
                Buecher.Antworten.Enqueue(DialogResult.No);
                // After the No answer the form is already on the record after Strom.
                Buecher.Klicken(buchen, "toolStripButton3_Click");
                Assert.Equal("Telefon", ((TextBox)Buecher.Feld(buchen, "txtText_3")).Text);
                // Closing keeps the record on screen and the ones after it. Miete, which was
                // booked, and Strom, which was declined, are both dropped.
                buchen.Close();
                Assert.Equal("03.03.2026~Telefon~40~_", File.ReadAllText(importDaten.oeffnenSystemBu()));

                buchen = BuchenTest.Oeffnen();
                // Yes confirms deleting the import file, which leaves it empty but still present.
                Buecher.Antworten.Enqueue(DialogResult.Yes);
                Buecher.Klicken(buchen, "importdateiLöschenToolStripMenuItem_Click");
                Assert.Equal("", File.ReadAllText(importDaten.oeffnenSystemBu()));
            }
        }

        [Fact]
        public void AbgelehnteImportzeileBleibtOffen()
        {
            using (Buecher buecher = new Buecher())
            {
                buecher.KontenrahmenPrivat();
                importDaten.datenErstellen("01.03.2026", "Miete", "650");
                importDaten.datenErstellen("02.03.2026", "Strom", "80");
                BookingForm buchen = BuchenTest.Oeffnen();
                Buecher.Klicken(buchen, "importBuchenToolStripMenuItem_Click");
                BuchenTest.Eingeben(buchen, "cmbSoll", "6100");
                // 6999 is not in the chart, so the booking is refused and the journal stays empty.
                BuchenTest.Eingeben(buchen, "cmbHaben", "6999");
                Buecher.Klicken(buchen, "cmdOKBu_Click");
                Assert.Equal("", BookingService.oeffnenDateiBu(BookingService.oeffnenSystemBu()));

                // Moving on asks about the unbooked record, and Yes keeps the form on Miete.
                Buecher.Antworten.Enqueue(DialogResult.Yes);
                Buecher.Klicken(buchen, "toolStripButton3_Click");
                // KontenrahmenPrivat cleared the messages, so these two are the only ones, in the
                // order they appeared.
                Assert.Equal(new[] { "Habenkonto falsch (nicht definiert)!", "Der letzte Eintrag wurde nicht gebucht, letzten Eintrag buchen?" }, Buecher.Meldungen);
                Assert.Equal("Miete", ((TextBox)Buecher.Feld(buchen, "txtText_3")).Text);
                buchen.Close();
                // Miete was still on screen when the form closed, so it stays at the head of the
                // import file.
                Assert.StartsWith("01.03.2026~Miete~650~_", File.ReadAllText(importDaten.oeffnenSystemBu()));
            }
        }
    }
}
