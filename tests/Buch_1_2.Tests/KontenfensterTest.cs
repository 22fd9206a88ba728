/*
 * Drives the account windows of the Privat chart through their handlers by reflection. The editor
 * creates, changes, pairs and deletes accounts; the other windows cover the settlement, the level
 * plan and the account groups with their printout and menus. Each test builds the chart with
 * KontenrahmenPrivat, which clears the messages, so assertions on Buecher.Meldungen see only the
 * messages of that test. Results are checked in the text of Privat_konten.txt, in grid cells and
 * in the messages the Buecher timer closed.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Buch_1_2.Tests
{
    /// <summary>Die Kontenfenster: Konten bearbeiten, Kontengruppen, Abrechnung und Levels.</summary>
    public class KontenfensterTest
    {
        /// <summary>
        /// Sets the Text of a private control by name; this works the same way for text boxes and
        /// combo boxes.
        /// </summary>
        private static void Eingeben(Form form, string feld, string text)
        {
            ((Control)Buecher.Feld(form, feld)).Text = text;
        }

        /// <summary>
        /// Returns a shown editor, whose controls and handlers the tests then reach by name.
        /// </summary>
        private static AccountEditorForm Editor()
        {
            AccountEditorForm editor = new AccountEditorForm();
            editor.Show();
            return editor;
        }

        /// <summary>
        /// Starts a new account with cmdNeu and fills its fields, always with group Aufwandskonto.
        /// Nothing is saved until cmdSpeichern is clicked.
        /// </summary>
        private static void NeuesKonto(AccountEditorForm editor, string nummer, string konto, string abrechnungskonto, string art)
        {
            Buecher.Klicken(editor, "cmdNeu_Click");
            Eingeben(editor, "txtKontonummer", nummer);
            Eingeben(editor, "txtKonto", konto);
            Eingeben(editor, "txtAbrechnungskonto", abrechnungskonto);
            Eingeben(editor, "cmbKontenart", art);
            Eingeben(editor, "cmbKontengruppe", "Aufwandskonto");
        }

        [Fact]
        public void KontoWirdAngelegtGeaendertUndGeloescht()
        {
            using (Buecher buecher = new Buecher())
            {
                buecher.KontenrahmenPrivat();
                AccountEditorForm editor = Editor();
                // The editor opens on account 1200.
                Assert.Equal("1200", ((TextBox)Buecher.Feld(editor, "txtKontonummer")).Text);

                NeuesKonto(editor, "7900", "Urlaub", "9800", "Aufwand");
                Buecher.Klicken(editor, "cmdSpeichern_Click");
                // A new account is appended at the end of the file, with its unused fields left
                // empty between the dots.
                Assert.EndsWith("_7900.Urlaub.9800.Aufwand..Aufwandskonto......_", buecher.Datei("Privat_konten.txt"));

                // Saving again after a change rewrites the account, so the last record now carries
                // the new name.
                Eingeben(editor, "txtKonto", "Reisen");
                Buecher.Klicken(editor, "cmdSpeichern_Click");
                Assert.EndsWith("_7900.Reisen.9800.Aufwand..Aufwandskonto......_", buecher.Datei("Privat_konten.txt"));

                Eingeben(editor, "txtSuchen", "6100");
                Buecher.Klicken(editor, "cmdSuchen_Click");
                Assert.Equal("Miete", ((TextBox)Buecher.Feld(editor, "txtKonto")).Text);
                // Yes answers the question that comes before deleting 6100.
                Buecher.Antworten.Enqueue(DialogResult.Yes);
                Buecher.Klicken(editor, "cmdLoeschen_Click");
                Assert.DoesNotContain("6100.Miete", buecher.Datei("Privat_konten.txt"));
                // The records before and after 6100 now follow each other directly.
                Assert.Contains("_6000.Lebensmittel.9800.Aufwand..Aufwandskonto......_6200.", buecher.Datei("Privat_konten.txt"));
            }
        }

        [Fact]
        public void EingabenWerdenAbgelehnt()
        {
            using (Buecher buecher = new Buecher())
            {
                buecher.KontenrahmenPrivat();
                string vorher = buecher.Datei("Privat_konten.txt");
                AccountEditorForm editor = Editor();

                // Four attempts, each with one bad input: a number already in use, settlement
                // account 7999 that is not in the chart, a name containing '_', and no settlement
                // account.
                NeuesKonto(editor, "6100", "Miete doppelt", "9800", "Aufwand");
                Buecher.Klicken(editor, "cmdSpeichern_Click");
                NeuesKonto(editor, "7900", "Urlaub", "7999", "Aufwand");
                Buecher.Klicken(editor, "cmdSpeichern_Click");
                NeuesKonto(editor, "7900", "Urlaub_2026", "9800", "Aufwand");
                Buecher.Klicken(editor, "cmdSpeichern_Click");
                NeuesKonto(editor, "7900", "Urlaub", "", "Aufwand");
                Buecher.Klicken(editor, "cmdSpeichern_Click");

                // Each refusal gives its reason and then the same closing message, in the order of
                // the attempts.
                Assert.Equal(new[] {
                    "Kontonummer ist schon vergeben!", "Konto wurde nicht erstellt",
                    "Angegebenes Abrechungskonto wurde noch nicht erstellt. Bitte erstellen oder Kontenart auf Schlussbilanz oder Anfangsbilanz setzen!", "Konto wurde nicht erstellt",
                    "Bitte die Zeichen '.' und '_' nicht verwenden", "Konto wurde nicht erstellt",
                    "Sie haben kein Abrechungskonto eingegeben", "Konto wurde nicht erstellt" }, Buecher.Meldungen);
                // None of the four attempts reached the file.
                Assert.Equal(vorher, buecher.Datei("Privat_konten.txt"));
            }
        }

        [Fact]
        public void VerbundenesPaarWirdAngelegtUndBeimLoeschenGetrennt()
        {
            using (Buecher buecher = new Buecher())
            {
                buecher.KontenrahmenPrivat();
                AccountEditorForm editor = Editor();
                // With chkKorr set, a partner account is made from the fields ending in I. The
                // first save is refused because 7120 differs from 7010 in more than the last
                // digit.
                NeuesKonto(editor, "7010", "Spenden wirtschaftlich", "9800", "Aufwand");
                ((CheckBox)Buecher.Feld(editor, "chkKorr")).Checked = true;
                Eingeben(editor, "txtKontonummerI", "7120");
                Eingeben(editor, "txtKontoI", "Spenden ideell");
                Eingeben(editor, "txtAbrechnungskontoI", "9800");
                Buecher.Klicken(editor, "cmdSpeichern_Click");
                // Only the last digit differs now, so both accounts are written.
                Eingeben(editor, "txtKontonummerI", "7011");
                Buecher.Klicken(editor, "cmdSpeichern_Click");
                Assert.Equal(new[] { "Die Konten dürfen sich nur auf der letzten Stelle unterscheiden", "Konto wurde nicht erstellt" }, Buecher.Meldungen);
                // The main account carries wy in its last field and its partner carries iy.
                Assert.EndsWith("_7010.Spenden wirtschaftlich.9800.Aufwand..Aufwandskonto.....wy._7011.Spenden ideell.9800.Aufwand..Aufwandskonto.....iy._", buecher.Datei("Privat_konten.txt"));
                Assert.Equal("7011", ((TextBox)Buecher.Feld(editor, "txtKontonummerI")).Text);

                Buecher.Antworten.Enqueue(DialogResult.Yes);
                // Deleting the main account 7010 keeps 7011 but clears its marker.
                Buecher.Klicken(editor, "cmdLoeschen_Click");
                Assert.EndsWith("_8730.Gewährte Skonti.9800.Aufwand..Festes Konto......_7011.Spenden ideell.9800.Aufwand..Aufwandskonto......_", buecher.Datei("Privat_konten.txt"));

                // A main account whose partner is not in the chart: the accounts after it stay.
                AccountService.kontoErstellen("7020", "Beiträge", "9800", "Aufwand", "", "Aufwandskonto", "", "", "", "", "wy");
                AccountService.kontoErstellen("7030", "Porto", "9800", "Aufwand", "", "Aufwandskonto", "", "", "", "", "");
                Eingeben(editor, "txtSuchen", "7020");
                Buecher.Klicken(editor, "cmdSuchen_Click");
                Buecher.Antworten.Enqueue(DialogResult.Yes);
                // Deleting 7020 removes only that record, and 7030 after it remains.
                Buecher.Klicken(editor, "cmdLoeschen_Click");
                Assert.EndsWith("_7011.Spenden ideell.9800.Aufwand..Aufwandskonto......_7030.Porto.9800.Aufwand..Aufwandskonto......_", buecher.Datei("Privat_konten.txt"));
            }
        }

        [Fact]
        public void AbrechnungZeigtBuchungenUndSaldo()
        {
            using (Buecher buecher = new Buecher())
            {
                buecher.KontenrahmenPrivat();
                // Gehalt puts 2000 on the debit side of 1200; Miete and Skonto take 500 and 20
                // from it on the credit side.
                BookingService.buchungErstellen("1", "01.02.2026", "", "", "Gehalt", "1200", "4000", "2000", "");
                BookingService.buchungErstellen("2", "02.02.2026", "", "", "Miete", "6100", "1200", "500", "");
                BookingService.buchungErstellen("3", "03.02.2026", "", "", "Skonto", "8730", "1200", "20", "");

                // frmAbrechnung picks the account to settle from setStart while it is being built,
                // so setStart has to come first.
                AccountService.setStart(AccountService.suchenDatensatz("1200"));
                frmAbrechnung abrechnung = new frmAbrechnung();
                Assert.False(AccountService.getFehlAbrech());
                DataGridView soll = (DataGridView)Buecher.Feld(abrechnung, "grdSoll");
                DataGridView haben = (DataGridView)Buecher.Feld(abrechnung, "grdHaben");
                // 1200 is debit only in booking 1, which is shown with its counter account 4000 in
                // column 5.
                Assert.Equal(1, soll.RowCount);
                Assert.Equal("4000", soll[5, 0].Value);
                Assert.Equal(2, haben.RowCount);
                // The balance is 2000 - (500 + 20) = 1480 on the debit side, formatted with two
                // decimals and a comma.
                Assert.Equal("1480,00", ((TextBox)Buecher.Feld(abrechnung, "txtSaldo")).Text);
                Assert.Equal("Saldo Soll", ((Label)Buecher.Feld(abrechnung, "lblSaldo")).Text);

                // Gewinn und Verlust takes the balances of its sub-accounts, the last account of the file too.
                AccountService.setStart(AccountService.suchenDatensatz("9800"));
                abrechnung = new frmAbrechnung();
                // 9800 gets 2000 from 4000, plus 500 and 20 from 6100 and 8730, so its balance is
                // again 1480.
                Assert.Equal("2000,00", ((TextBox)Buecher.Feld(abrechnung, "txtSummeHaben")).Text);
                Assert.Equal("520,00", ((TextBox)Buecher.Feld(abrechnung, "txtSummeSoll")).Text);
                Assert.Equal("1480,00", ((TextBox)Buecher.Feld(abrechnung, "txtSaldo")).Text);

                // Index 999 lies past the accounts, and the window reports the failed settlement
                // through getFehlAbrech.
                AccountService.setStart(999);
                new frmAbrechnung();
                Assert.True(AccountService.getFehlAbrech());
            }
        }

        [Fact]
        public void LevelsZeigenDenKontenplan()
        {
            using (Buecher buecher = new Buecher())
            {
                buecher.KontenrahmenPrivat();
                AccountPlanForm levels = new AccountPlanForm();
                DataGridView grid = (DataGridView)Buecher.Feld(levels, "grdLevels");
                string[] zeilen = grid.Rows.Cast<DataGridViewRow>().Select(z => z.Cells[0].Value + " " + z.Cells[1].Value + " " + z.Cells[2].Value).ToArray();
                // Each row gives level, number and name. The opening and closing balance accounts
                // come first, at level 0.
                Assert.Equal(new[] { "0 9000 Eröffnungsbilanzkonto", "0 9999 Schlussbilanzkonto" }, zeilen.Take(2));
                Assert.Contains("1 2000 Eigenkapital", zeilen);
                Assert.Contains("2 9800 Gewinn und Verlust", zeilen);
                Assert.Contains("3 6100 Miete", zeilen);
                // The Privat chart yields 23 rows.
                Assert.Equal(23, zeilen.Length);

                // A chain of accounts that reaches level 10.
                for (int stufe = 1; stufe <= 7; stufe++)
                {
                    // Each new account 610n settles into the one before it, starting with 6101
                    // into 6100.
                    AccountService.kontoErstellen((6100 + stufe).ToString(), "Miete " + stufe, (6099 + stufe).ToString(), "Aufwand", "", "Aufwandskonto", "", "", "", "", "");
                }
                grid = (DataGridView)Buecher.Feld(new AccountPlanForm(), "grdLevels");
                // The empty new row at the end of the grid is skipped, and the last filled row is
                // expected to be 6106.
                Assert.Equal("6106", grid.Rows.Cast<DataGridViewRow>().Last(z => !z.IsNewRow).Cells[1].Value);
            }
        }

        [Fact]
        public void KontengruppenZeigenDruckenUndOeffnenEditorUndAbrechnung()
        {
            using (Buecher buecher = new Buecher())
            {
                buecher.KontenrahmenPrivat();
                // Forty extra accounts make the groups long enough that the printed rows go past
                // the 40th.
                for (int nummer = 7100; nummer < 7140; nummer++)
                {
                    AccountService.kontoErstellen(nummer.ToString(), "Konto " + nummer, "9800", "Aufwand", "", "Aufwandskonto", "", "", "", "", "");
                }
                AccountGroupsForm gruppen = new AccountGroupsForm();
                gruppen.Show();
                DataGridView grid = (DataGridView)Buecher.Feld(gruppen, "grdKontengruppen");
                // Each cell shows one account as number and name.
                Assert.Equal("0400 PKW", grid[0, 0].Value);
                Assert.Equal("6100 Miete", grid[6, 1].Value);
                Assert.Equal("9999 Schlussbilanzkonto", grid[9, 2].Value);

                bool weitere;
                // The page is drawn into a transparent bitmap, so any pixel with alpha above zero
                // was drawn by the handler.
                using (Bitmap bild = Buecher.Drucken(gruppen, "docKontengruppen_PrintPage", out weitere))
                {
                    // All rows fit on this one page.
                    Assert.False(weitere);
                    Assert.True(Buecher.Gezeichnet(bild, 20, 35), "headings");
                    Assert.True(Buecher.Gezeichnet(bild, 50, 95), "the accounts in the first rows");
                    Assert.True(Buecher.Gezeichnet(bild, 650, 740), "the rows after the 40th");
                }

                // The menu entries act on the account in the current cell.
                grid.CurrentCell = grid[6, 1];
                Buecher.Klicken(gruppen, "kontoBearbeitenToolStripMenuItem_Click");
                Assert.Equal("6100", ((TextBox)Buecher.Feld(Buecher.Fenster<AccountEditorForm>(), "txtKontonummer")).Text);
                Buecher.Klicken(gruppen, "abrechnungToolStripMenuItem_Click");
                // The settlement window opens preset to the same account.
                Assert.Equal("6100 Miete", ((ComboBox)Buecher.Feld(Buecher.Fenster<frmAbrechnung>(), "cmbKonto")).Text);

                grid.CurrentCell = grid[9, 2];
                Buecher.Klicken(gruppen, "kurzinfoToolStripMenuItem_Click");
                // The short info is written into rtbKonto of the groups window itself.
                Assert.Contains("Kontonummer:\t\t\t9999", ((RichTextBox)Buecher.Feld(gruppen, "rtbKonto")).Text);
            }
        }
    }
}
