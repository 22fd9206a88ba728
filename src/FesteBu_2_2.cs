/*
 * Keeps up to 30 stored postings of twelve text fields each in one static table that every method
 * shares, and moves them between that table and a text file. The file path is built from the
 * second line of system.txt, the file's text is read whole, and stringTeilenSaetzeFB_2 splits it
 * into records and fields that fill the table from slot 0 upward. The holen methods then read
 * single fields by slot index; they return the five Betrag fields and anz as numbers with two
 * decimals and the other fields as stored. buchungErstellenFB_2 puts one posting into a slot and
 * writes slots 0 to that index back to the file.
 */
using System;
using System.IO;


class FesteBu_2_2
{
    /// <summary>
    /// The writer uses these separators, but the two split methods use the literal characters '~'
    /// and '_', so changing one side alone breaks reading.
    /// </summary>
    private static string zeichenWortTrenn = "~";
    private static string zeichenSatzTrenn = "_";

    private static string zeichenEnde = "end";

    /// <summary>
    /// All values stay the strings read from the file or passed in; only the holen getters parse
    /// and format numbers.
    /// </summary>
    private string FB_2_anz;
    private string FB_2_kg_l_st;
    private string FB_2_text;
    private string FB_2_soll;
    private string FB_2_haben;
    private string FB_2_betrag;
    private string FB_2_betrag_1;
    private string FB_2_betrag_2;
    private string FB_2_betrag_3;
    private string FB_2_betrag_4;
    private string FB_2_betrag_5;
    private string FB_2_mwst;


    /// <summary>
    /// Slots run from 0 to 29 and stay null until filled; any method given an index of 30 or more
    /// throws IndexOutOfRangeException.
    /// </summary>
    private static FesteBu_2_2[] FB_2Betrag_liste = new FesteBu_2_2[30];
    /// <summary>
    /// The parameter order matches the field order in the file record, which stringTeilenFelderFB_2
    /// relies on when it passes split parts by position.
    /// </summary>
    public FesteBu_2_2(string anz, string KgLsT, string Text, string Soll, string Haben, string B, string B1, string B2,
                                                                                    string B3, string B4, string B5, string mwst)
    {
        this.FB_2_anz = anz;
        this.FB_2_kg_l_st = KgLsT;
        this.FB_2_text = Text;
        this.FB_2_soll = Soll;
        this.FB_2_haben = Haben;
        this.FB_2_betrag = B;
        this.FB_2_betrag_1 = B1;
        this.FB_2_betrag_2 = B2;
        this.FB_2_betrag_3 = B3;
        this.FB_2_betrag_4 = B4;
        this.FB_2_betrag_5 = B5;
        this.FB_2_mwst = mwst;


    }

    /// <summary>
    /// Stores the posting in slot anzahlZeilenAuftrag and then rewrites the whole file from slots 0
    /// up to that index. Every lower slot must already be filled, either by stringTeilenSaetzeFB_2
    /// or by earlier calls.
    /// </summary>
    public static int buchungErstellenFB_2(int anzahlZeilenAuftrag, string namensRueckgabe_Buchung, string anz, string KgLsT,
                                        string Text, string Konto_Nummer, string Gegenkonto_Nummer, string Betrag,
                                         string Bet_1, string Bet_2, string Bet_3, string Bet_4, string Bet_5, string mwst
                                         )
    {

        // An existing posting in this slot is replaced; an index outside 0 to 29 throws here,
        // before the file is touched.
        FB_2Betrag_liste[anzahlZeilenAuftrag] = new FesteBu_2_2(anz, KgLsT, Text, Konto_Nummer, Gegenkonto_Nummer, Betrag,
                                                             Bet_1, Bet_2, Bet_3, Bet_4, Bet_5, mwst

                                                             );

        // This call sets all twelve fields explicitly.
        FB_2_BuchungFuellen(anzahlZeilenAuftrag, anz, KgLsT, Text, Konto_Nummer, Gegenkonto_Nummer, Betrag,
                                                 Bet_1, Bet_2, Bet_3, Bet_4, Bet_5, mwst

                                                 );

        // Slots above the given index stay in memory but are left out of the new file, so a lower
        // index shortens the file.
        dateiBuchungSchreibenFB_2(anzahlZeilenAuftrag, namensRueckgabe_Buchung);

        return anzahlZeilenAuftrag;
    }


    public static string oeffnenSystemFB_2()
    {

        int zaehlerSystem;

        StreamReader datei_neu_System = null;

        string[] dateiSystem = null;

        string string_System, systemPfad_zeileZwei;
        string str_system = null;

        systemPfad_zeileZwei = null;
        string_System = null;

        // Holds at most 35 lines; a 36th line in system.txt throws IndexOutOfRangeException.
        dateiSystem = new string[35];
        zaehlerSystem = 0;
        // The relative name is resolved against the process's current working directory.
        datei_neu_System = new StreamReader("system.txt");

        while (datei_neu_System.Peek() != -1)
        {
            str_system = datei_neu_System.ReadLine();          // System
            dateiSystem[zaehlerSystem] = str_system;
            zaehlerSystem++;
        }

        // If system.txt has fewer than two lines this is null, and concatenation treats null as
        // empty, so the result starts with a backslash.
        systemPfad_zeileZwei = dateiSystem[1];

        // For example, a second line of C:\Buch gives C:\Buch\haeufige_Buchungen\_festeBu_2.txt.
        string_System = systemPfad_zeileZwei + "\\haeufige_Buchungen\\" + "_festeBu_2.txt";

        datei_neu_System.Close();

        return string_System;
    }

    public static string oeffnenDateiFB_2(string dateinameBuchung)
    {
        StreamReader datei_Haendler_neu = null;

        string zeichenBuchung = null;

        // Throws if the file does not exist; callers get no empty default.
        datei_Haendler_neu = new StreamReader(dateinameBuchung);

        zeichenBuchung = datei_Haendler_neu.ReadToEnd();

        datei_Haendler_neu.Close();

        return zeichenBuchung;
    }

    public static int stringTeilenSaetzeFB_2(string zeichenBuchung)
    {
        int zaehlerZeichen;

        string[] stringSplit = null;

        char[] trennung_Schema = null;

        trennung_Schema = new char[1];
        trennung_Schema[0] = '_';

        // Every record ends with '_', so the last part is whatever follows the final separator,
        // empty for a file written by this class; "A_B_" gives three parts.
        stringSplit = zeichenBuchung.Split(trennung_Schema);

        zaehlerZeichen = 0;

        // The last part is skipped, so with three parts records 0 and 1 are parsed into slots 0
        // and 1.
        while (zaehlerZeichen < stringSplit.Length - 1)
        {
            stringTeilenFelderFB_2(stringSplit[zaehlerZeichen], zaehlerZeichen);

            zaehlerZeichen++;
        }

        // Returns the part count, which is one more than the records parsed; an empty file gives 1
        // and fills no slot.
        return stringSplit.Length;

    }

    public static void stringTeilenFelderFB_2(string strSpl, int zaefl)
    {
            string[] einzelwerte = null;

            char[] trennung_Kunde = null;

            trennung_Kunde = new char[1];
            trennung_Kunde[0] = '~';

            // A record written by this class has twelve fields each followed by '~', so the split
            // gives 13 parts with an empty last one; fewer than 12 parts throws
            // IndexOutOfRangeException, and a '~' inside a field shifts all later fields.
            einzelwerte = strSpl.Split(trennung_Kunde);

            // Creating the object here gives FB_2_BuchungFuellen a non-null slot to write into.
            FB_2Betrag_liste[zaefl] = new FesteBu_2_2(einzelwerte[0], einzelwerte[1], einzelwerte[2], einzelwerte[3], einzelwerte[4], einzelwerte[5], einzelwerte[6],
                                                                     einzelwerte[7], einzelwerte[8], einzelwerte[9], einzelwerte[10], einzelwerte[11]);

            FB_2_BuchungFuellen(zaefl, einzelwerte[0], einzelwerte[1], einzelwerte[2], einzelwerte[3], einzelwerte[4], einzelwerte[5], einzelwerte[6],
                                                     einzelwerte[7], einzelwerte[8], einzelwerte[9], einzelwerte[10], einzelwerte[11]);
    }


    public static void FB_2_BuchungFuellen(int zaefle, string anz, string KgLsT,
                                        string Text, string Konto_Nummer, string Gegenkonto_Nummer, string Betrag,
                                         string Bet_1, string Bet_2, string Bet_3, string Bet_4, string Bet_5, string mwst)
    {

        // The slot must already hold an object, otherwise this throws NullReferenceException; the
        // constructor calls before it ensure that.
        FB_2Betrag_liste[zaefle].FB_2_anz = anz;
        FB_2Betrag_liste[zaefle].FB_2_kg_l_st = KgLsT;
        FB_2Betrag_liste[zaefle].FB_2_text = Text;
        FB_2Betrag_liste[zaefle].FB_2_soll = Konto_Nummer;
        FB_2Betrag_liste[zaefle].FB_2_haben = Gegenkonto_Nummer;
        FB_2Betrag_liste[zaefle].FB_2_betrag = Betrag;
        FB_2Betrag_liste[zaefle].FB_2_betrag_1 = Bet_1;
        FB_2Betrag_liste[zaefle].FB_2_betrag_2 = Bet_2;
        FB_2Betrag_liste[zaefle].FB_2_betrag_3 = Bet_3;
        FB_2Betrag_liste[zaefle].FB_2_betrag_4 = Bet_4;
        FB_2Betrag_liste[zaefle].FB_2_betrag_5 = Bet_5;
        FB_2Betrag_liste[zaefle].FB_2_mwst = mwst;



    }

    public static void dateiBuchungSchreibenFB_2(int az, string neuname)
    {                       // Informationen Buchungsdaten für Datei vorbereiten

        StreamWriter textDatei = null;

        string stringAlleBuchung = null;

        string[] zu_weisen = null;

        int zae;

        zu_weisen = new string[30];

        // The bound is inclusive, so an index of 2 writes three records, slots 0, 1 and 2; a null
        // slot in that range throws NullReferenceException.
        for (zae = 0; zae <= az; zae++)
        {
            // Twelve fields, each followed by "~", then "_". stringTeilenSaetzeFB_2 and
            // stringTeilenFelderFB_2 rely on exactly this layout.
            zu_weisen[zae] = FB_2Betrag_liste[zae].FB_2_anz +
                                          zeichenWortTrenn +
                             FB_2Betrag_liste[zae].FB_2_kg_l_st +
                                      zeichenWortTrenn +
                             FB_2Betrag_liste[zae].FB_2_text +
                                      zeichenWortTrenn +
                             FB_2Betrag_liste[zae].FB_2_soll +
                                      zeichenWortTrenn +
                             FB_2Betrag_liste[zae].FB_2_haben +
                                      zeichenWortTrenn +
                             FB_2Betrag_liste[zae].FB_2_betrag +
                                      zeichenWortTrenn +
                             FB_2Betrag_liste[zae].FB_2_betrag_1 +
                                      zeichenWortTrenn +
                             FB_2Betrag_liste[zae].FB_2_betrag_2 +
                                      zeichenWortTrenn +
                             FB_2Betrag_liste[zae].FB_2_betrag_3 +
                                      zeichenWortTrenn +
                             FB_2Betrag_liste[zae].FB_2_betrag_4 +
                                      zeichenWortTrenn +
                             FB_2Betrag_liste[zae].FB_2_betrag_5 +
                                      zeichenWortTrenn +
                             FB_2Betrag_liste[zae].FB_2_mwst +
                                      zeichenWortTrenn +
                                      zeichenSatzTrenn;

            // The string starts as null, and concatenating null with a string gives the string, so
            // the first record needs no special case.
            stringAlleBuchung = stringAlleBuchung + zu_weisen[zae];
        }
        // The file is opened only after the whole text is built, so an exception in the loop
        // leaves the old file untouched; the writer replaces any existing content.
        textDatei = new StreamWriter(neuname);                   // Informationen Datei öffnen

        textDatei.Write(stringAlleBuchung);                 // Informationen In Datei schreiben

        textDatei.Close();                                  // Informationen Datei schliessen
    }

    // hier holen
    public static string holenAnz(int az)
    {
        string anz = null;
        anz = FB_2Betrag_liste[az].FB_2_anz;
        // An empty field is returned empty; any other value is parsed with the current culture and
        // a non-numeric one throws FormatException.
        if (anz != "")
        {
            double gzahl = Convert.ToDouble(anz);
            // The pattern #.00 gives two decimals and drops a leading zero: 12.5 becomes 12.50 and
            // 0.5 becomes .50, with the current culture's decimal separator.
            anz = string.Format("{0:#.00}", gzahl);
        }
        return anz;
    }

    public static string holenKg_L_St(int az)
    {
        string Kg_l = null;
        Kg_l = FB_2Betrag_liste[az].FB_2_kg_l_st;
        return Kg_l;
    }
    public static string holenText(int az)
    {
        string text = null;
        text = FB_2Betrag_liste[az].FB_2_text;
        return text;
    }
    public static string holenSoll(int az)
    {
        string konto = null;
        konto = FB_2Betrag_liste[az].FB_2_soll;
        return konto;
    }
    public static string holenHaben(int az)
    {
        string gegen = null;
        gegen = FB_2Betrag_liste[az].FB_2_haben;

        return gegen;
    }
    public static string holenBetrag(int az)
    {
        string betrag = null;
        betrag = FB_2Betrag_liste[az].FB_2_betrag;
        // Formatted the same way as holenAnz, so an empty amount comes back empty instead of .00.
        if (betrag != "")
        {
            double gzahl = Convert.ToDouble(betrag);
            betrag = string.Format("{0:#.00}", gzahl);
        }
        return betrag;
    }

    public static string holenBetrag_1(int az)
    {
        string bet_1 = null;
        bet_1 = FB_2Betrag_liste[az].FB_2_betrag_1;
        // Same formatting as holenBetrag for each of the five extra amount fields.
        if (bet_1 != "")
        {
            double gzahl = Convert.ToDouble(bet_1);
            bet_1 = string.Format("{0:#.00}", gzahl);
        }
        return bet_1;
    }
    public static string holenBetrag_2(int az)
    {
        string bet_2 = null;
        bet_2 = FB_2Betrag_liste[az].FB_2_betrag_2;
        if (bet_2 != "")
        {
            double gzahl = Convert.ToDouble(bet_2);
            bet_2 = string.Format("{0:#.00}", gzahl);
        }
        return bet_2;
    }
    public static string holenBetrag_3(int az)
    {
        string bet_3 = null;
        bet_3 = FB_2Betrag_liste[az].FB_2_betrag_3;
        if (bet_3 != "")
        {
            double gzahl = Convert.ToDouble(bet_3);
            bet_3 = string.Format("{0:#.00}", gzahl);
        }
        return bet_3;
    }
    public static string holenBetrag_4(int az)
    {
        string bet_4 = null;
        bet_4 = FB_2Betrag_liste[az].FB_2_betrag_4;
        if (bet_4 != "")
        {
            double gzahl = Convert.ToDouble(bet_4);
            bet_4 = string.Format("{0:#.00}", gzahl);
        }
        return bet_4;
    }
    public static string holenBetrag_5(int az)
    {
        string bet_5 = null;
        bet_5 = FB_2Betrag_liste[az].FB_2_betrag_5;
        if (bet_5 != "")
        {
            double gzahl = Convert.ToDouble(bet_5);
            bet_5 = string.Format("{0:#.00}", gzahl);
        }
        return bet_5;
    }
    public static string holenMwst(int az)
    {
        string mwst = null;
        // Returned unformatted.
        mwst = FB_2Betrag_liste[az].FB_2_mwst;
        return mwst;
    }


}
