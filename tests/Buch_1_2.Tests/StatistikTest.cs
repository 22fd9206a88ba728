/*
 * Two tests work on the statistics window of the private chart. The first posts four bookings and
 * opens the window from the main menu. It then selects the level at list index 3 and checks the
 * grid's balances and percentages, the exported sheet, the printed page and the Levels button. The
 * second checks that the window's Beenden entry disposes it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Buch_1_2.Tests
{
    /// <summary>Auswertung eines Levels: Salden, Prozente, Export, Druck und Levels.</summary>
    public class StatistikTest
    {
        [Fact]
        public void StatistikWertetLevelAusExportiertDrucktUndZeigtLevels()
        {
            using (Buecher buecher = new Buecher())
            {
                buecher.KontenrahmenPrivat();
                // Only the three bookings below reach the level's total: 500 + 300 + 200 = 1000.
                // This salary booking between 1200 and 4000 does not.
                BookingService.buchungErstellen("1", "01.02.2026", "", "", "Gehalt", "1200", "4000", "2000", "");
                BookingService.buchungErstellen("2", "02.02.2026", "", "", "Miete", "6100", "1200", "500", "");
                BookingService.buchungErstellen("3", "03.02.2026", "", "", "Einkauf", "6000", "1200", "300", "");
                BookingService.buchungErstellen("4", "04.02.2026", "", "", "Skonto", "8730", "1200", "200", "");

                Hauptfenster haupt = new Hauptfenster();
                haupt.Show();
                ((ToolStripMenuItem)Buecher.Feld(haupt, "statistikToolStripMenuItem")).PerformClick();
                Statistik statistik = Buecher.Fenster<Statistik>();
                ((ListBox)Buecher.Feld(statistik, "lstStat")).SelectedIndex = 3;
                DataGridView grid = (DataGridView)Buecher.Feld(statistik, "grdStat");
                Assert.Equal("6000", grid[0, 0].Value);
                // Amounts are padded to eight characters with a decimal comma. Column 3 is the
                // share of the total: 300 / 1000 gives "    30,0".
                Assert.Equal("  300,00", grid[2, 0].Value);
                Assert.Equal("    30,0", grid[3, 0].Value);
                Assert.Equal("6100", grid[0, 1].Value);
                // Account 7000 has no booking yet still takes row 6, so the rows hold the level's
                // accounts in ascending order and are not limited to those with postings.
                Assert.Equal("7000", grid[0, 6].Value);
                Assert.Equal("8730", grid[0, 7].Value);
                // 200 / 1000 gives "    20,0".
                Assert.Equal("    20,0", grid[3, 7].Value);
                Assert.Equal("Gesamt", grid[0, 8].Value);
                // The total row holds "1000" without padding or decimals.
                Assert.Equal("1000", grid[2, 8].Value);

                Buecher.Klicken(statistik, "exportierenToolStripMenuItem_Click");
                // The export file name is built from today's date, in the Daten/Export folder of
                // the books.
                string export = File.ReadAllText(Path.Combine(buecher.Ordner, "Daten", "Export", "Auswertung_" + DateTime.Today.ToString("dd.MM.yyyy") + "_export.xls"));
                // Export columns are separated by tabs. Text cells are written as ="…" formulas so
                // a spreadsheet keeps them as text, while numbers lose their padding.
                Assert.StartsWith("=\"KtoNr\"\t=\"KtoBez\"\tBestand\tProz\r\n=\"6000\"\t=\"Lebensmittel\"\t300,00\t30,0\r\n", export);
                // The total row leaves the name cell empty and writes its share as 100.
                Assert.Contains("=\"Gesamt\"\t\t1000\t100\r\n", export);

                bool weitere;
                // The page handler is invoked by name, and the page it draws is returned as a
                // bitmap.
                using (Bitmap bild = Buecher.Drucken(statistik, "printDocument1_PrintPage", out weitere))
                {
                    // Each pair of numbers marks a band of the page that must contain drawing, and
                    // the message names the printed part expected there.
                    Assert.True(Buecher.Gezeichnet(bild, 20, 35), "headings");
                    Assert.True(Buecher.Gezeichnet(bild, 50, 60), "first row");
                    Assert.True(Buecher.Gezeichnet(bild, 154, 163), "total row");
                }

                Buecher.Klicken(statistik, "cmdStat_Levels_Click");
                // The Levels button opens the account plan form, and that form is identified here
                // by its title.
                Assert.Equal("Kontenplan Levels", Buecher.Fenster<AccountPlanForm>().Text);
            }
        }

        [Fact]
        public void BeendenSchliesstDieStatistik()
        {
            using (Buecher buecher = new Buecher())
            {
                buecher.KontenrahmenPrivat();
                Statistik statistik = new Statistik();
                statistik.Show();
                ((ToolStripMenuItem)Buecher.Feld(statistik, "beendenToolStripMenuItem")).PerformClick();
                Assert.True(statistik.IsDisposed);
            }
        }
    }
}
