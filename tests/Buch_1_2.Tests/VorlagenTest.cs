/*
 * Three tests cover the template grids of the booking form. Frequent bookings with an amount are
 * saved in haeufige_Buchungen/_mtl.txt, those without an amount in _hfg.txt, and the first of the
 * three fixed booking sets in _festeBu_1.txt. A menu handler first puts the grid into a mode such
 * as new, change, sort, choose or delete, and cmdHf_Click then carries that mode out, so the tests
 * always call the two in that order. In the files, "~" separates the fields and "_" ends each row.
 * Vorlagen reads one of these files from the books, and Zeile returns a grid row's cell values.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Buch_1_2.Tests
{
    /// <summary>Häufige Buchungen mit und ohne Betrag und die festen Buchungen 1 bis 3.</summary>
    public class VorlagenTest
    {
        private static string Vorlagen(Buecher buecher, string name)
        {
            // The path is relative to the books folder and stays inside its haeufige_Buchungen
            // subfolder.
            return buecher.Datei(Path.Combine("haeufige_Buchungen", name));
        }

        private static object[] Zeile(DataGridView grid, int zeile)
        {
            // Every cell of the row is returned in column order, with empty cells as "" and unset
            // cells as null.
            return grid.Rows[zeile].Cells.Cast<DataGridViewCell>().Select(z => z.Value).ToArray();
        }

        [Fact]
        public void HaeufigeBuchungenMitBetrag()
        {
            using (Buecher buecher = new Buecher())
            {
                buecher.KontenrahmenPrivat();
                BookingForm buchen = BuchenTest.Oeffnen();
                DataGridView grid = (DataGridView)Buecher.Feld(buchen, "grdHf");

                Buecher.Klicken(buchen, "neuToolStripMenuItem1_Click");
                Assert.True(grid.Visible);
                grid.Rows.Add("", "", "Miete", "6100", "1200", "650", "");
                // The entered "80.5" is written as "80,5": the point becomes a comma, but the
                // amount is not padded to two decimals on this first save.
                grid.Rows.Add("", "", "Strom", "6200", "1200", "80.5", "");
                Buecher.Klicken(buchen, "cmdHf_Click");
                Assert.False(grid.Visible);
                Assert.Equal("~~Miete~6100~1200~650~~_~~Strom~6200~1200~80,5~~_", Vorlagen(buecher, "_mtl.txt"));

                Buecher.Klicken(buchen, "ändernToolStripMenuItem1_Click");
                // Opening change mode shows amounts with two decimals, so 80,5 appears as "80,50".
                Assert.Equal(new object[] { "", "", "Strom", "6200", "1200", "80,50", "" }, Zeile(grid, 1));
                grid.Rows[1].Cells[5].Value = "90";
                Buecher.Klicken(buchen, "cmdHf_Click");
                // After the change round trip the untouched row is saved as "650,00", while the
                // edited cell keeps its "90" as typed.
                Assert.Equal("~~Miete~6100~1200~650,00~~_~~Strom~6200~1200~90~~_", Vorlagen(buecher, "_mtl.txt"));

                Buecher.Klicken(buchen, "neuSortierenToolStripMenuItem_Click");
                // Sorting by amount in ascending order puts Strom (90) before Miete (650).
                Buecher.Klicken(buchen, "aufwaerts_sortieren_hfg_Betr_Click");
                Assert.Equal("Strom", grid.Rows[0].Cells[2].Value);
                Buecher.Klicken(buchen, "cmdHf_Click");
                Assert.StartsWith("~~Strom~", Vorlagen(buecher, "_mtl.txt"));

                Buecher.Klicken(buchen, "toolStripButtonNeu_Click");
                Buecher.Klicken(buchen, "auswählenToolStripMenuItem_Click");
                ((TextBox)Buecher.Feld(buchen, "txtHfgSu")).Text = "Miete";
                Buecher.Klicken(buchen, "cmbHfgSu_Click");
                // Searching for the text "Miete" selects its row, which is row 1 after the sort.
                Assert.Equal(1, grid.CurrentCell.RowIndex);
                // Clicking a template row copies its text, debit account and amount into the
                // booking fields.
                Buecher.Aufrufen(buchen, "grdHf_CellClick", grid, new DataGridViewCellEventArgs(2, 1));
                Assert.Equal("Miete", ((TextBox)Buecher.Feld(buchen, "txtText_3")).Text);
                Assert.Equal("6100", ((ComboBox)Buecher.Feld(buchen, "cmbSoll")).Text);
                Assert.Equal("650,00", ((TextBox)Buecher.Feld(buchen, "txtBetrag_3")).Text);

                Buecher.Klicken(buchen, "löschenToolStripMenuItem1_Click");
                grid.CurrentCell = grid[0, 0];
                // The Yes answer has to be queued before cmdHf_Click, because the delete prompt is
                // raised there. Two delete rounds empty the two-row file.
                Buecher.Antworten.Enqueue(DialogResult.Yes);
                Buecher.Klicken(buchen, "cmdHf_Click");
                Buecher.Klicken(buchen, "löschenToolStripMenuItem1_Click");
                grid.CurrentCell = grid[0, 0];
                Buecher.Antworten.Enqueue(DialogResult.Yes);
                Buecher.Klicken(buchen, "cmdHf_Click");
                Assert.Equal("", Vorlagen(buecher, "_mtl.txt"));
            }
        }

        [Fact]
        public void HaeufigeBuchungenOhneBetrag()
        {
            using (Buecher buecher = new Buecher())
            {
                buecher.KontenrahmenPrivat();
                BookingForm buchen = BuchenTest.Oeffnen();
                DataGridView grid = (DataGridView)Buecher.Feld(buchen, "grdHf");

                Buecher.Klicken(buchen, "neu_ohne_toolStripMenuItem2_Click");
                grid.Rows.Add("", "", "Tanken", "6400", "1000", "55", "19");
                // The text "Heizöl_Lieferung" contains "_", the row separator, so saving stops at
                // this row with the message checked below.
                grid.Rows.Add("", "", "Heizöl_Lieferung", "0500", "1200", "", "");
                Buecher.Klicken(buchen, "cmdHf_Click");
                // The row before the refused one is written, without its amount.
                Assert.Equal(new[] { "Bitte die Zeichen '~' und '_' nicht verwenden" }, Buecher.Meldungen);
                // The last cell keeps "19" while the amount cell is written empty.
                Assert.Equal("~~Tanken~6400~1000~~19~_", Vorlagen(buecher, "_hfg.txt"));

                Buecher.Klicken(buchen, "aendern_ohne_toolStripMenuItem2_Click");
                grid.Rows[0].Cells[2].Value = "Tankstelle";
                Buecher.Klicken(buchen, "cmdHf_Click");
                // After the change round trip the last cell is written as "19,00".
                Assert.Equal("~~Tankstelle~6400~1000~~19,00~_", Vorlagen(buecher, "_hfg.txt"));

                Buecher.Klicken(buchen, "toolStripButtonNeu_Click");
                Buecher.Klicken(buchen, "auswaehlen_ohne_toolStripMenuItem2_Click");
                grid.CurrentCell = grid[0, 0];
                // In choose mode, cmdHf_Click fills the booking fields from the current row, and
                // the amount stays empty because these templates carry none.
                Buecher.Klicken(buchen, "cmdHf_Click");
                Assert.Equal("Tankstelle", ((TextBox)Buecher.Feld(buchen, "txtText_3")).Text);
                Assert.Equal("", ((TextBox)Buecher.Feld(buchen, "txtBetrag_3")).Text);

                Buecher.Klicken(buchen, "loeschen_ohne_toolStripMenuItem2_Click");
                grid.CurrentCell = grid[0, 0];
                Buecher.Antworten.Enqueue(DialogResult.Yes);
                Buecher.Klicken(buchen, "cmdHf_Click");
                Assert.Equal("", Vorlagen(buecher, "_hfg.txt"));

                // A row cut and inserted below another: the rows after it stay whole.
                Buecher.Klicken(buchen, "neu_ohne_toolStripMenuItem2_Click");
                grid.Rows.Add("", "", "Miete", "6100", "1200", "", "");
                grid.Rows.Add("", "", "Gas", "6200", "1200", "", "");
                // The Strom row starts with a null cell instead of "", and the row still keeps its
                // place below.
                grid.Rows.Add(null, "", "Strom", "6200", "1200", "", "");
                grid.CurrentCell = grid[2, 0];
                Buecher.Klicken(buchen, "toolStripMenuItemKopieren_Click");
                grid.CurrentCell = grid[2, 0];
                // The cut Miete row leaves Gas and Strom. Inserting below row 0 (Gas) gives Gas,
                // Miete, Strom.
                Buecher.Klicken(buchen, "toolStripMenuItemZeileUnt_Click");
                // The grid's blank new row is skipped so that only the three real rows are
                // compared.
                Assert.Equal(new object[] { "Gas", "Miete", "Strom" }, grid.Rows.Cast<DataGridViewRow>().Where(z => !z.IsNewRow).Select(z => z.Cells[2].Value));
            }
        }

        [Fact]
        public void FesteBuchungenNeuAendernBuchenUmbenennen()
        {
            using (Buecher buecher = new Buecher())
            {
                buecher.KontenrahmenPrivat();
                BookingForm buchen = BuchenTest.Oeffnen();
                DataGridView grid = (DataGridView)Buecher.Feld(buchen, "grdFest");

                Buecher.Klicken(buchen, "ersteFesteBuchungToolStripMenuItem_Click");
                // A new fixed booking set starts with a default name, and the set is shown only
                // after the name is confirmed.
                Assert.Equal("Feste Buchungen 1", ((TextBox)Buecher.Feld(buchen, "txtFesteBu")).Text);
                ((TextBox)Buecher.Feld(buchen, "txtFesteBu")).Text = "Monatsanfang";
                Buecher.Klicken(buchen, "cmbFesteBu_Click");
                Assert.True(grid.Visible);
                grid.Rows.Add("", "", "Miete", "6100", "1200", "", "600", "50", "", "", "", "");
                grid.CurrentCell = grid[7, 0];
                // Changing column 7 adds columns 6 and 7 into the amount in column 5: 600 + 50
                // gives "650,00".
                Buecher.Aufrufen(buchen, "grdFest_CellValueChanged", grid, new DataGridViewCellEventArgs(7, 0));
                Assert.Equal("650,00", grid[5, 0].Value);
                grid.Rows.Add("", "", "Versicherung", "6300", "1200", "120", "", "", "", "", "", "");
                Buecher.Klicken(buchen, "cmdHf_Click");
                // Fixed bookings pad each field to a set width, and the fields are still separated
                // by "~".
                Assert.StartsWith("~              ~Miete                       ~6100    ~1200    ~650,00   ~600      ~50       ~", Vorlagen(buecher, "_festeBu_1.txt"));
                // The set's new name also appears on the menu item used for booking the set.
                Assert.Equal("Monatsanfang", ((ToolStripMenuItem)Buecher.Feld(buchen, "ersteFesteBuchungToolStripMenuItem2")).Text);

                Buecher.Klicken(buchen, "ersteFesteBuchungToolStripMenuItem1_Click");
                Assert.Equal("Versicherung", grid[2, 1].Value);
                Buecher.Klicken(buchen, "cmbKontrolle_Click");
                // The check sum adds the set's amounts: 650 + 120 = 770,00.
                Assert.Equal("770,00", ((TextBox)Buecher.Feld(buchen, "txtKontrolle")).Text);
                grid[5, 1].Value = "130";
                Buecher.Klicken(buchen, "cmdHf_Click");
                // The edited amount is saved as typed, padded to its field width.
                Assert.Contains("~130      ~", Vorlagen(buecher, "_festeBu_1.txt"));

                Buecher.Klicken(buchen, "toolStripButtonNeu_Click");
                ((TextBox)Buecher.Feld(buchen, "txtDatum_3")).Text = "01.04.2026";
                Buecher.Klicken(buchen, "ersteFesteBuchungToolStripMenuItem2_Click");
                Buecher.Klicken(buchen, "cmdHf_Click");
                // Booking set 1 on the given date makes one journal entry per row, numbered 1 and
                // 2, and drops the trailing zeros from the amounts.
                Assert.Equal("1~01.04.2026~0~~Miete~6100~1200~650~0~_2~01.04.2026~0~~Versicherung~6300~1200~130~0~_", Buecher.Journal());

                Buecher.Klicken(buchen, "zweiteFesteBuchungToolStripMenuItem3_Click");
                ((TextBox)Buecher.Feld(buchen, "txtFesteBu")).Text = "Quartal";
                Buecher.Klicken(buchen, "cmbFesteBu_Click");
                Assert.Equal("Quartal", ((ToolStripMenuItem)Buecher.Feld(buchen, "zweiteFesteBuchungToolStripMenuItem")).Text);
                // From the third line on, system.txt holds the three set names, followed by a line
                // reading "2026".
                Assert.Equal(new[] { "Monatsanfang", "Quartal", "Feste Buchungen 3", "2026" }, File.ReadAllLines("system.txt").Skip(2));
                Buecher.Klicken(buchen, "beendenToolStripMenuItem_Click");
                // The names survive closing and reopening the form and appear on the menu items
                // for the other actions as well.
                BookingForm wieder = BuchenTest.Oeffnen();
                Assert.Equal("Quartal", ((ToolStripMenuItem)Buecher.Feld(wieder, "zweiteFesteBuchungToolStripMenuItem2")).Text);
                Assert.Equal("Monatsanfang", ((ToolStripMenuItem)Buecher.Feld(wieder, "ersteFesteBuchungToolStripMenuItem1")).Text);
            }
        }
    }
}
