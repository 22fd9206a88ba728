using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Buch_1_2.Tests
{
    /// <summary>
    /// Eigene Bücher für einen Test: ein leerer Ordner mit system.txt und den beiden Dateien des
    /// Kontenrahmens "Privat", der für die Dauer des Tests der Arbeitsordner ist.
    /// </summary>
    public class Buecher : IDisposable
    {
        public readonly string Ordner;
        private readonly string alterOrdner;

        /// <summary>Texte der Meldungen, die der Test geschlossen hat.</summary>
        public static readonly List<string> Meldungen = new List<string>();
        /// <summary>Antworten auf die nächsten Meldungen; ohne Eintrag gilt OK bzw. Ja.</summary>
        public static readonly Queue<DialogResult> Antworten = new Queue<DialogResult>();
        private static System.Windows.Forms.Timer schliesser;

        public Buecher() : this("2026") { }

        public Buecher(string jahr)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            string programm = Programmordner();
            alterOrdner = Directory.GetCurrentDirectory();
            Ordner = Path.Combine(Path.GetTempPath(), "buch_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Ordner, "Daten", "Export"));
            Directory.CreateDirectory(Path.Combine(Ordner, "Daten", "haeufige_Buchungen"));
            foreach (string datei in new[] { "Konten_privat.txt", "F_Konten_privat.txt", "Daten/haeufige_Buchungen/_mtl.txt", "Daten/haeufige_Buchungen/_hfg.txt",
                "Daten/haeufige_Buchungen/_festeBu_1.txt", "Daten/haeufige_Buchungen/_festeBu_2.txt", "Daten/haeufige_Buchungen/_festeBu_3.txt" })
            {
                File.Copy(Path.Combine(programm, datei), Path.Combine(Ordner, datei));
            }
            File.WriteAllText(Path.Combine(Ordner, "system.txt"),
                "Privat\r\nDaten\r\nFeste Buchungen 1\r\nFeste Buchungen 2\r\nFeste Buchungen 3\r\n" + jahr + "\r\n");
            Directory.SetCurrentDirectory(Ordner);
            // A fresh start of the program holds no accounts or bookings of other books.
            Array.Clear(AccountService.kontenliste, 0, AccountService.kontenliste.Length);
            Array.Clear(BookingService.journal, 0, BookingService.journal.Length);
            Meldungen.Clear();
            Antworten.Clear();
            if (schliesser == null)
            {
                schliesser = new System.Windows.Forms.Timer();
                schliesser.Interval = 30;
                schliesser.Tick += delegate { MeldungenSchliessen(); };
            }
            schliesser.Start();
        }

        /// <summary>
        /// Legt die Bücher an wie das Programm: Kontenrahmen "Privat" im Fenster auswahlKontenrahmen,
        /// dann die festen Konten in Feste_Konten_2 speichern.
        /// </summary>
        public void KontenrahmenPrivat()
        {
            auswahlKontenrahmen auswahl = new auswahlKontenrahmen();
            auswahl.Show();
            ((RadioButton)Feld(auswahl, "btnPriv")).Checked = true;
            Klicken(auswahl, "cmdOKAusw_Click");
            Warten();
            Klicken(Fenster<Feste_Konten_2>(), "cmdOkFesteK_Click");
            Warten();
            Meldungen.Clear();
        }

        public string Datei(string name)
        {
            return File.ReadAllText(Path.Combine(Ordner, "Daten", name));
        }

        public static string Programmordner()
        {
            return Path.GetDirectoryName(new Uri(typeof(Buecher).Assembly.CodeBase).LocalPath);
        }

        public static string Journal()
        {
            return File.ReadAllText(BookingService.oeffnenSystemBu());
        }

        /// <summary>
        /// Schließt offene Meldungen und Dialoge von Windows Forms (Datei öffnen, Drucken) mit der
        /// nächsten Antwort und merkt sich den Text der Meldung.
        /// </summary>
        public static void MeldungenSchliessen()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form.GetType().Namespace != "System.Windows.Forms" || !form.Visible)
                {
                    continue;
                }
                FieldInfo feld = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Meldungen.Add(feld != null ? (string)feld.GetValue(form) : form.GetType().Name + ": " + form.Text);
                DialogResult antwort = Antworten.Count > 0 ? Antworten.Dequeue() : DialogResult.OK;
                if (feld == null && antwort == DialogResult.OK && form.AcceptButton != null)
                {
                    // A file dialog takes its file only through its own button.
                    form.AcceptButton.PerformClick();
                    continue;
                }
                form.DialogResult = antwort;
                form.Close();
            }
        }

        /// <summary>Lässt die Nachrichtenschleife laufen, bis angezeigte Fenster ihre Ereignisse hatten.</summary>
        public static void Warten()
        {
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Fenster<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        /// <summary>
        /// Ruft den PrintPage-Handler des Fensters für eine Seite auf, die in ein Bild gezeichnet
        /// wird; weitereSeiten ist HasMorePages danach.
        /// </summary>
        public static System.Drawing.Bitmap Drucken(object fenster, string handler, out bool weitereSeiten)
        {
            System.Drawing.Bitmap bild = new System.Drawing.Bitmap(1200, 1150);
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bild))
            {
                System.Drawing.Printing.PrintPageEventArgs seite = new System.Drawing.Printing.PrintPageEventArgs(g,
                    new System.Drawing.Rectangle(50, 50, 1100, 1050), new System.Drawing.Rectangle(0, 0, 1200, 1150), new System.Drawing.Printing.PageSettings());
                Aufrufen(fenster, handler, fenster, seite);
                weitereSeiten = seite.HasMorePages;
            }
            return bild;
        }

        /// <summary>Ob zwischen den Zeilen y0 und y1 des Bildes etwas gezeichnet wurde.</summary>
        public static bool Gezeichnet(System.Drawing.Bitmap bild, int y0, int y1)
        {
            for (int y = y0; y < y1; y++)
            {
                for (int x = 0; x < bild.Width; x++)
                {
                    if (bild.GetPixel(x, y).A != 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public static object Feld(object ziel, string name)
        {
            return ziel.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(ziel);
        }

        public static object Aufrufen(object ziel, string name, params object[] werte)
        {
            MethodInfo methode = ziel.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
            try
            {
                return methode.Invoke(ziel, werte);
            }
            catch (TargetInvocationException fehler)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(fehler.InnerException).Throw();
                throw;
            }
        }

        public static void Klicken(object ziel, string handler)
        {
            Aufrufen(ziel, handler, ziel, EventArgs.Empty);
        }

        public void Dispose()
        {
            schliesser.Stop();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Close();
                form.Dispose();
            }
            Directory.SetCurrentDirectory(alterOrdner);
            try
            {
                Directory.Delete(Ordner, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
