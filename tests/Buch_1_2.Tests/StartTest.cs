/*
 * Three tests drive the main window and the chart choice form through their menus and handlers,
 * each inside a Buecher scope that is disposed when the test ends. Menue clicks a top-level entry
 * of the main menu by its text, so each check runs after the window that entry opens. The first
 * two tests only check which windows open and what they show. The third chooses the private chart,
 * saves extra fixed accounts into the books, and then repeats the choice once the chart files are
 * gone from the working directory.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Buch_1_2.Tests
{
    public class StartTest
    {
        private static void Menue(Hauptfenster haupt, string eintrag)
        {
            MenuStrip menue = (MenuStrip)Buecher.Feld(haupt, "menuStripHaupt");
            // Single throws when no top-level item, or more than one, carries that text, so a
            // renamed or doubled entry fails here. Drop-down children are not searched.
            menue.Items.Cast<ToolStripItem>().Single(e => e.Text == eintrag).PerformClick();
            // Every click is followed by Buecher.Warten, so the caller's checks come after it.
            Buecher.Warten();
        }

        [Fact]
        public void HauptfensterOeffnetSeineFenster()
        {
            using (new Buecher())
            {
                Hauptfenster haupt = new Hauptfenster();
                haupt.Show();
                Menue(haupt, "Neue Bücher");
                Assert.NotNull(Buecher.Fenster<auswahlKontenrahmen>());
                Menue(haupt, "Beenden");
                // Beenden has to dispose the main window; hiding it would fail this check.
                Assert.True(haupt.IsDisposed);
            }
        }

        [Fact]
        public void RegistrierenBestellenAutorisierenZeigenDieSeitenDesHerstellers()
        {
            using (new Buecher())
            {
                Hauptfenster haupt = new Hauptfenster();
                haupt.Show();
                Menue(haupt, "Registrieren");
                Menue(haupt, "Bestellen");
                Menue(haupt, "Autorisieren");
                // Mono's WebBrowser has no engine and keeps no Url, so the address shown in the text
                // box is what can be checked.
                Assert.Contains("https://www.vendor.example/", ((RichTextBox)Buecher.Feld(Buecher.Fenster<Registrieren>(), "richTextBox1")).Text);
                // Bestellen and Aufruf_Autorisierung point to the same host, and Registrieren
                // points to a different one.
                Assert.Contains("https://www.verlag.example/", ((RichTextBox)Buecher.Feld(Buecher.Fenster<Bestellen>(), "richTextBox1")).Text);
                Assert.Contains("https://www.verlag.example/", ((RichTextBox)Buecher.Feld(Buecher.Fenster<Aufruf_Autorisierung>(), "richTextBox1")).Text);
            }
        }

        [Fact]
        public void NeueBuecherPrivatLegtKontenUndFesteKontenAn()
        {
            using (Buecher buecher = new Buecher())
            {
                auswahlKontenrahmen auswahl = new auswahlKontenrahmen();
                auswahl.Show();
                ((RadioButton)Buecher.Feld(auswahl, "btnPriv")).Checked = true;
                // The OK handler is called by name instead of through a button, and Warten follows
                // it as in Menue.
                Buecher.Klicken(auswahl, "cmdOKAusw_Click");
                Buecher.Warten();

                // The chart files in the working directory are copied unchanged into the books
                // under other names: Konten_privat.txt becomes Privat_konten.txt, and
                // F_Konten_privat.txt becomes Privat_F_konten.txt.
                Assert.Equal(File.ReadAllText("Konten_privat.txt"), buecher.Datei("Privat_konten.txt"));
                Assert.Equal(File.ReadAllText("F_Konten_privat.txt"), buecher.Datei("Privat_F_konten.txt"));
                Feste_Konten_2 festeKonten = Buecher.Fenster<Feste_Konten_2>();
                DataGridView grid = (DataGridView)Buecher.Feld(festeKonten, "gridFestekonten");
                // Row 5 of the fixed accounts grid must hold account 3800 from the private chart.
                Assert.Equal("3800", grid.Rows[5].Cells[0].Value);
                Assert.Equal("Mehrwertsteuer", grid.Rows[5].Cells[1].Value);
                // More than fifteen fixed accounts.
                for (int nummer = 1; nummer <= 7; nummer++)
                {
                    // The loop adds accounts 1401 to 1407; for nummer 7 the row is "1407", "Kasse
                    // 7", "9999", "Aktiva".
                    grid.Rows.Add("140" + nummer, "Kasse " + nummer, "9999", "Aktiva");
                }

                Buecher.Klicken(festeKonten, "cmdOkFesteK_Click");
                Assert.Contains("Feste Konten wurden gespeichert", Buecher.Meldungen);
                // In the accounts file the fields are separated by dots, each entry ends with "_",
                // and a fixed account carries the "Festes Konto" marker.
                Assert.Contains("3800.Mehrwertsteuer.9999.Passiva..Festes Konto......_", buecher.Datei("Privat_konten.txt"));
                // The last row added by the loop is the last entry in the fixed accounts file.
                Assert.EndsWith("_1407.Kasse 7.9999.Aktiva._", buecher.Datei("Privat_F_konten.txt"));

                // Without the chart beside the program the books stay as they are.
                string konten = buecher.Datei("Privat_konten.txt");
                string festeKontenDatei = buecher.Datei("Privat_F_konten.txt");
                // Both chart files are deleted so that the second choice finds nothing to copy.
                File.Delete("Konten_privat.txt");
                File.Delete("F_Konten_privat.txt");
                auswahl = new auswahlKontenrahmen();
                auswahl.Show();
                ((RadioButton)Buecher.Feld(auswahl, "btnPriv")).Checked = true;
                Buecher.Klicken(auswahl, "cmdOKAusw_Click");
                // Both book files must read exactly as they did before the second choice.
                Assert.Equal(konten, buecher.Datei("Privat_konten.txt"));
                Assert.Equal(festeKontenDatei, buecher.Datei("Privat_F_konten.txt"));
            }
        }
    }
}
