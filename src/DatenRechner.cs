/// <summary>
/// Static state shared by all instances, so every form sees the same running total, operator and
/// input.
/// </summary>
class DatenRechner
{
    private static string summe;
    // Empty from the start: Rechner shows it before the first clearDaten.
    private static string zwischensumme = "";
    private static char zeichen;
    private static string gesEingabe;

    /// <summary>
    /// Instance creation only overwrites the shared interim total; the other fields keep their
    /// values.
    /// </summary>
    public DatenRechner(string zwischensumme)
	{
            DatenRechner.zwischensumme = zwischensumme;
	}

    public static void clearDaten()
    {
        summe = "";
        zwischensumme = "";
        gesEingabe = "";
        // The character '0' marks "no operator", so callers testing for a pending operator must
        // compare against '0', not '\0'.
        zeichen = '0';
    }
    //-------------für Summe-------------
    public static void setSumme(string summe)
    {
        DatenRechner.summe = summe;
    }

    //--------für Zwischensumme----------
    public static void setZwischensumme(string zwischensumme)
    {
        DatenRechner.zwischensumme = zwischensumme;
    }

    //---------------Zeichen-------------
    public static void setZeichen(char zeichen)
    {
        DatenRechner.zeichen = zeichen;
    }

    //---------für GesamtEingabe---------
    public static void setGesEingabe(string gesEingabe)
    {
        DatenRechner.gesEingabe = gesEingabe;
    }
    //--------für Summe---------------
    public static string holenSumme()
    {
        // Until clearDaten or setSumme has run, this returns null rather than an empty string; the
        // same holds for holenGesEingabe.
        return summe;
    }
    //--------für ZwischenSumme--------
    public static string holenZwischensumme()
    {
        return zwischensumme;
    }
    //-------------Zeichen-------------
    public static char holenZeichen()
    {
        return zeichen;
    }
    //-----------für Gesamteingabe--------
    public static string holenGesEingabe()
    {
        return gesEingabe;
    }
}
