using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Buch_1_2
{
    /// <summary>
    /// Start des Programms: öffnet das Hauptfenster im Ordner, der system.txt enthält.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // Beträge werden mit Dezimalkomma eingegeben und gespeichert.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Application.EnableVisualStyles();
            Application.Run(new Hauptfenster());
        }
    }
}
