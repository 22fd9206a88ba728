using System;
using System.Collections.Generic;

/// <summary>
/// Exportiert eine Liste, wie setExpFelder (Journal) und setExpFelderStat (Auswertung) sie
/// aufbereiten, in den Export-Ordner der Bücher.
/// </summary>
class expKonto
{
    /// <summary>
    /// Jede Zelle steht als "Zeile_Spalte_Text!", jede Zeile endet mit "~". Die Datei, deren Pfad
    /// exportDaten.oeffnenSystemBu(name) bildet, bekommt eine Tabelle mit Tabulatoren, die eine
    /// Tabellenkalkulation öffnet. Die ersten anzSchluessel Spalten sind Schlüssel (Konto- und
    /// Buchungsnummern, Bezeichnung) und werden als Text geschrieben, damit z.B. "0400" seine Null
    /// behält. true, wenn die Datei geschrieben wurde.
    /// </summary>
    public static bool expK(string text, string name, int anzSchluessel)
    {
        string ausgabe = "";
        string[] teile;
        string wert;
        int spalte;

        foreach (string zeile in text.Split('~'))
        {
            if (zeile == "")
            {
                continue;
            }
            List<string> werte = new List<string>();
            foreach (string zelle in zeile.Split('!'))
            {
                if (zelle == "")
                {
                    continue;
                }
                teile = zelle.Split(new char[] { '_' }, 3);
                spalte = Convert.ToInt32(teile[1]);
                wert = teile[2].Trim();
                if (spalte < anzSchluessel && wert != "")
                {
                    wert = "=\"" + wert + "\"";
                }
                while (werte.Count <= spalte)
                {
                    werte.Add("");
                }
                werte[spalte] = wert;
            }
            ausgabe = ausgabe + String.Join("\t", werte.ToArray()) + "\r\n";
        }
        return exportDaten.speichernDateiDat(exportDaten.oeffnenSystemBu(name), ausgabe) != "false";
    }
}
