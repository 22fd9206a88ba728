/*
 * Builds a dated export file path from settings in system.txt and writes text to a file.
 * oeffnenSystemBu reads system.txt from the working directory line by line into a table sized by
 * anzWort, then joins its second line with an Export subfolder, the given name and today's date.
 * speichernDateiDat is independent of it and shares no state.
 */
using System;

class exportDaten
{
    private static int anzWort = 200;

    public exportDaten()
    { }

    public static string oeffnenSystemBu(string zeichen)
    {
        int i;
        string[] tabelle = null;
        System.IO.StreamReader datei;
        string zeichenkette;
        string ergebnis;
        string datum = null;

        datei = null;
        zeichenkette = null;

        string uCbeMeinDokumente;
        string uCbeProgramme;

        DateTime nDT;
        DateTime kDT;

        nDT = default(DateTime);
        kDT = default(DateTime);

        ergebnis = null;
        uCbeMeinDokumente = null;
        uCbeProgramme = null;

        tabelle = new string[anzWort];

        nDT = System.DateTime.Today;
        // The pattern gives a zero-padded day and month and a four-digit year, separated by dots.
        datum = nDT.ToString("dd.MM.yyyy");
        i = 0;

        datei = new System.IO.StreamReader("system.txt");
        while (datei.Peek() != -1)
            try
            {
                zeichenkette = datei.ReadLine();
                tabelle[i] = zeichenkette;
                i = i;
                i = i + 1;
            }
            catch (Exception e)
            {
                tabelle[i] = zeichenkette;
                i = i;
                i = i + 1;
            }

        uCbeProgramme = tabelle[0];
        uCbeMeinDokumente = tabelle[1];
        // For zeichen "A" the result is the second line, then \Export\A_, the date and
        // _export.xls.
        ergebnis = uCbeMeinDokumente + @"\Export\" + zeichen + "_" + datum + @"_export.xls";
        datei.Close();

        return ergebnis;
    }

    public static string speichernDateiDat(string dateiName, string ausgabe)
    {
        System.IO.StreamWriter sw = null;
        try
        {
            sw = new System.IO.StreamWriter(dateiName);
            sw.Write(ausgabe);
            sw.Close();
            return ausgabe;
        }
        catch (Exception e)
            {
            // Any failure to open or write returns the string "false" rather than throwing; on
            // success the written text itself comes back.
            return "false";
        }
    }

}
