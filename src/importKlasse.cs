using System;
using System.IO;
using ExcelDataReader;

/// <summary>
/// Liest ein Excel-Blatt mit ExcelDataReader: art 0 eine .xls-, art 1 eine .xlsx-Datei, wie
/// import.checkDatEnd sie unterscheidet. Zellen werden Text; die Trennzeichen "_" und "~" der
/// Rückgabe werden in den Zellen zu Leerzeichen.
/// </summary>
class importKlasse
{
    /// <summary>
    /// Öffnet die Datei und stellt den Leser auf das Blatt mit dem Index blatt.
    /// </summary>
    private static IExcelDataReader oeffnenBlatt(string datei, int blatt, int art)
    {
        IExcelDataReader leser;
        Stream strom = File.Open(datei, FileMode.Open, FileAccess.Read);
        try
        {
            leser = art == 0 ? ExcelReaderFactory.CreateBinaryReader(strom) : ExcelReaderFactory.CreateOpenXmlReader(strom);
        }
        catch (Exception)
        {
            strom.Dispose();
            throw;
        }
        for (int i = 0; i < blatt; i++)
        {
            leser.NextResult();
        }
        return leser;
    }

    private static string holenZelle(IExcelDataReader leser, int spalte)
    {
        object wert = spalte < leser.FieldCount ? leser.GetValue(spalte) : null;
        string text;
        if (wert == null)
        {
            text = "";
        }
        else if (wert is DateTime)
        {
            text = ((DateTime)wert).ToString("dd.MM.yyyy");
        }
        else
        {
            text = Convert.ToString(wert);
        }
        return text.Replace("_", " ").Replace("~", " ");
    }

    /// <summary>
    /// Die Namen der Blätter, getrennt durch "~"; "" wenn nichts zu lesen ist.
    /// </summary>
    public static string setImpSheet(string datei, int art)
    {
        string blaetter = "";
        try
        {
            using (IExcelDataReader leser = oeffnenBlatt(datei, 0, art))
            {
                do
                {
                    blaetter = blaetter + (blaetter == "" ? "" : "~") + leser.Name;
                }
                while (leser.NextResult());
            }
        }
        catch (Exception)
        {
            return "";
        }
        return blaetter;
    }

    /// <summary>
    /// Die Zellen der Überschriftszeile (gezählt ab 1) des Blattes, getrennt durch "_".
    /// </summary>
    public static string setUeberschrSp(string datei, int blatt, int zeileUeberschrift, int art)
    {
        string ueberschrift = "";
        try
        {
            using (IExcelDataReader leser = oeffnenBlatt(datei, blatt, art))
            {
                for (int i = 0; i < zeileUeberschrift; i++)
                {
                    if (leser.Read() == false)
                    {
                        return "";
                    }
                }
                for (int spalte = 0; spalte < leser.FieldCount; spalte++)
                {
                    ueberschrift = ueberschrift + (spalte == 0 ? "" : "_") + holenZelle(leser, spalte);
                }
            }
        }
        catch (Exception)
        {
            return "";
        }
        return ueberschrift;
    }

    /// <summary>
    /// Bis zu anzahl Zeilen unter der Überschrift als "Datum_Text_Betrag~" je Zeile; "" bei einem Fehler.
    /// </summary>
    public static string setImpDat(string datei, int blatt, int zeileUeberschrift, string anzahl, int spDatum, int spText, int spBetrag, int art)
    {
        string daten = "";
        try
        {
            int zeilen = Convert.ToInt32(anzahl);
            using (IExcelDataReader leser = oeffnenBlatt(datei, blatt, art))
            {
                for (int i = 0; i < zeileUeberschrift; i++)
                {
                    leser.Read();
                }
                for (int i = 0; i < zeilen && leser.Read(); i++)
                {
                    daten = daten + holenZelle(leser, spDatum) + "_" + holenZelle(leser, spText) + "_" + holenZelle(leser, spBetrag) + "~";
                }
            }
        }
        catch (Exception)
        {
            return "";
        }
        return daten;
    }
}
