using System;
using System.IO;

/// <summary>
/// Die Importdatei der offenen Bücher: Kontoauszugszeilen (Datum, Text, Betrag), die das Fenster
/// import aus einer Excel-Datei liest und BookingForm eine nach der anderen bucht. Felder enden mit
/// "~", Sätze mit "_", wie im Journal.
/// </summary>
class importDaten
{
    private static string zeichenWortTrenn = "~";
    private static string zeichenSatzTrenn = "_";

    private static importDaten[] importliste = new importDaten[1500];

    private string datum;
    private string text;
    private string betrag;

    public importDaten(string tag, string beschreibung, string wert)
    {
        datum = tag;
        text = beschreibung;
        betrag = wert;
    }

    /// <summary>
    /// Pfad der Importdatei, gebildet wie BookingService.oeffnenSystemBu den Pfad des Journals
    /// bildet: Zeile 1 Buchungskreis, Zeile 2 Ordner, letzte Zeile Jahr, z.B. "Daten\Privat2026_import.txt".
    /// </summary>
    public static string oeffnenSystemBu()
    {
        string[] zeilen = File.ReadAllLines("system.txt");
        return zeilen[1] + @"\" + zeilen[0] + zeilen[zeilen.Length - 1] + "_import.txt";
    }

    /// <summary>
    /// Der ganze Inhalt der Datei, "" wenn es sie nicht gibt.
    /// </summary>
    public static string oeffnenDateiDat(string datei)
    {
        try
        {
            return File.ReadAllText(datei);
        }
        catch (Exception)
        {
            return "";
        }
    }

    /// <summary>
    /// Zerlegt den Text in die Sätze der Liste und gibt die Anzahl der Teile zurück, wie die anderen
    /// Dateien eins mehr als Sätze.
    /// </summary>
    public static int stringTeilenSaetzeDat(string inhalt)
    {
        int i;
        string[] saetze = inhalt.Split(zeichenSatzTrenn[0]);
        string[] felder;
        for (i = 0; i < saetze.Length - 1; i++)
        {
            felder = saetze[i].Split(zeichenWortTrenn[0]);
            importliste[i] = new importDaten(felder[0], felder[1], felder[2]);
        }
        return saetze.Length;
    }

    public static string holenDatum(int i)
    {
        return importliste[i].datum;
    }

    public static string holenText(int i)
    {
        return importliste[i].text;
    }

    public static string holenBetrag(int i)
    {
        return importliste[i].betrag;
    }

    /// <summary>
    /// Hängt einen Satz an die Importdatei an; Trennzeichen in den Feldern werden Leerzeichen.
    /// </summary>
    public static void datenErstellen(string datum, string text, string betrag)
    {
        string datei = oeffnenSystemBu();
        string satz = ohneTrenner(datum) + zeichenWortTrenn + ohneTrenner(text) + zeichenWortTrenn + ohneTrenner(betrag) + zeichenWortTrenn + zeichenSatzTrenn;
        File.WriteAllText(datei, oeffnenDateiDat(datei) + satz);
    }

    private static string ohneTrenner(string feld)
    {
        return feld.Replace(zeichenWortTrenn, " ").Replace(zeichenSatzTrenn, " ");
    }

    public static void impDateiLeeren(string datei, int anz)
    {
        File.WriteAllText(datei, "");
    }

    /// <summary>
    /// Behält nur die Sätze nach satz, die noch nicht gebucht sind; anz ist die Anzahl aus
    /// stringTeilenSaetzeDat, der letzte Satz steht also an anz - 2.
    /// </summary>
    public static void impDateiAendern(string datei, int satz, int anz)
    {
        int i;
        string inhalt = "";
        stringTeilenSaetzeDat(oeffnenDateiDat(datei));
        for (i = satz + 1; i <= anz - 2; i++)
        {
            inhalt = inhalt + importliste[i].datum + zeichenWortTrenn + importliste[i].text + zeichenWortTrenn + importliste[i].betrag + zeichenWortTrenn + zeichenSatzTrenn;
        }
        File.WriteAllText(datei, inhalt);
    }

    /// <summary>
    /// Setzt ein nachgestelltes Minus, wie es Kontoauszüge zeigen, vor den Betrag: "12,50-" wird "-12,50".
    /// </summary>
    public static string aendMinus(string betrag)
    {
        string wert = betrag.Trim();
        if (wert.EndsWith("-"))
        {
            wert = "-" + wert.Substring(0, wert.Length - 1).Trim();
        }
        return wert;
    }

    /// <summary>
    /// Bei n = 1 steht der Betrag mit Dezimalkomma, seine Punkte trennen die Tausender und werden
    /// gelöscht: "-1.234,50" wird "-1234,50". Sonst bleibt der Betrag, wie er ist.
    /// </summary>
    public static string loeschTPunkt(string betrag, int n)
    {
        if (n == 1)
        {
            return betrag.Replace(".", "");
        }
        return betrag;
    }
}
