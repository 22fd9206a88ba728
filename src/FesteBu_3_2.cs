/*
 * Keeps up to 30 stored postings of twelve text fields in a static table shared by all methods,
 * loads them from a file found via system.txt, and writes them back. oeffnenSystemFB_3 builds the
 * path, oeffnenDateiFB_3 returns the file's text, and stringTeilenSaetzeFB_3 breaks it into
 * records on '_' and fields on '~', filling slots from 0. The holen getters return one field of
 * one slot, with anz and the five Betrag fields reformatted to two decimals. buchungErstellenFB_3
 * stores a posting at a given slot and rewrites the file with slots 0 through that slot.
 */
using System;
using System.IO;


class FesteBu_3_2
{
    /// <summary>
    /// Written by dateiBuchungSchreibenFB_3; the split methods hard-code the same two characters,
    /// so both sides must change together.
    /// </summary>
    private static string zeichenWortTrenn = "~";
    private static string zeichenSatzTrenn = "_";

    private static string zeichenEnde = "end";

    /// <summary>
    /// Raw strings as stored in the file; parsing happens only in the holen getters.
    /// </summary>
    private string FB_3_anz;
    private string FB_3_kg_l_st;
    private string FB_3_text;
    private string FB_3_soll;
    private string FB_3_haben;
    private string FB_3_betrag;
    private string FB_3_betrag_1;
    private string FB_3_betrag_2;
    private string FB_3_betrag_3;
    private string FB_3_betrag_4;
    private string FB_3_betrag_5;
    private string FB_3_mwst;


    /// <summary>
    /// Index range is 0 to 29; a higher index throws IndexOutOfRangeException wherever the table is
    /// indexed, and unfilled slots are null.
    /// </summary>
    private static FesteBu_3_2[] FB_3Betrag_liste = new FesteBu_3_2[30];

    public FesteBu_3_2(string anz, string KgLsT, string Text, string Soll, string Haben, string B, string B1, string B2,
                                                                                    string B3, string B4, string B5, string mwst)
    {
        this.FB_3_anz = anz;
        this.FB_3_kg_l_st = KgLsT;
        this.FB_3_text = Text;
        this.FB_3_soll = Soll;
        this.FB_3_soll = Soll;
        this.FB_3_haben = Haben;
        this.FB_3_betrag = B;
        this.FB_3_betrag_1 = B1;
        this.FB_3_betrag_2 = B2;
        this.FB_3_betrag_3 = B3;
        this.FB_3_betrag_4 = B4;
        this.FB_3_betrag_5 = B5;
        this.FB_3_mwst = mwst;


    }

    public static int buchungErstellenFB_3(int anzahlZeilenAuftrag, string namensRueckgabe_Buchung, string anz, string KgLsT,
                                        string Text, string Konto_Nummer, string Gegenkonto_Nummer, string Betrag,
                                         string Bet_1, string Bet_2, string Bet_3, string Bet_4, string Bet_5, string mwst
                                         )
    {

        // Overwrites any posting already in this slot; an index of 30 or more throws before
        // anything is written.
        FB_3Betrag_liste[anzahlZeilenAuftrag] = new FesteBu_3_2(anz, KgLsT, Text, Konto_Nummer, Gegenkonto_Nummer, Betrag,
                                                             Bet_1, Bet_2, Bet_3, Bet_4, Bet_5, mwst

                                                             );

        // All twelve fields are assigned here.
        FB_3_BuchungFuellen(anzahlZeilenAuftrag, anz, KgLsT, Text, Konto_Nummer, Gegenkonto_Nummer, Betrag,
                                                 Bet_1, Bet_2, Bet_3, Bet_4, Bet_5, mwst

                                                 );

        // Only slots 0 to anzahlZeilenAuftrag reach the file, so postings held in higher slots are
        // dropped from it.
        dateiBuchungSchreibenFB_3(anzahlZeilenAuftrag, namensRueckgabe_Buchung);

        return anzahlZeilenAuftrag;
    }


    public static string oeffnenSystemFB_3()
    {

        int zaehlerSystem;

        StreamReader datei_neu_System = null;

        string[] dateiSystem = null;

        string string_System, systemPfad_zeileZwei;
        string str_system = null;

        systemPfad_zeileZwei = null;
        string_System = null;

        // system.txt may have at most 35 lines before storing a line throws.
        dateiSystem = new string[35];
        zaehlerSystem = 0;
        // Relative to the current working directory.
        datei_neu_System = new StreamReader("system.txt");

        while (datei_neu_System.Peek() != -1)
        {
            str_system = datei_neu_System.ReadLine();          // System
            dateiSystem[zaehlerSystem] = str_system;
            zaehlerSystem++;
        }

        // With fewer than two lines this is null, which concatenation treats as empty.
        systemPfad_zeileZwei = dateiSystem[1];

        // A second line of D:\Daten yields D:\Daten\haeufige_Buchungen\_festeBu_3.txt.
        string_System = systemPfad_zeileZwei + "\\haeufige_Buchungen\\" + "_festeBu_3.txt";

        datei_neu_System.Close();

        return string_System;
    }

    public static string oeffnenDateiFB_3(string dateinameBuchung)
    {
        StreamReader datei_Haendler_neu = null;

        string zeichenBuchung = null;

        // A missing file throws; there is no fallback to empty text.
        datei_Haendler_neu = new StreamReader(dateinameBuchung);

        zeichenBuchung = datei_Haendler_neu.ReadToEnd();

        datei_Haendler_neu.Close();

        return zeichenBuchung;
    }

    public static int stringTeilenSaetzeFB_3(string zeichenBuchung)
    {
        int zaehlerZeichen;

        string[] stringSplit = null;

        char[] trennung_Schema = null;

        trennung_Schema = new char[1];
        trennung_Schema[0] = '_';

        // Because each record is closed by '_', the split yields one more part than there are
        // records, the extra one being the text after the last '_'.
        stringSplit = zeichenBuchung.Split(trennung_Schema);

        zaehlerZeichen = 0;

        // Stops before that trailing part; with parts A, B and empty, slots 0 and 1 are filled.
        while (zaehlerZeichen < stringSplit.Length - 1)
        {
            stringTeilenFelderFB_3(stringSplit[zaehlerZeichen], zaehlerZeichen);

            zaehlerZeichen++;
        }

        // Record count plus one; for empty text Split returns one empty part, so the result is 1.
        return stringSplit.Length;

    }

    public static void stringTeilenFelderFB_3(string strSpl, int zaefl)
    {
        string[] einzelwerte = null;

        char[] trennung_Kunde = null;

        trennung_Kunde = new char[1];
        trennung_Kunde[0] = '~';

        // Twelve '~'-terminated fields give 13 parts; under 12 parts throws
        // IndexOutOfRangeException, and a stray '~' in a value misaligns the following fields.
        einzelwerte = strSpl.Split(trennung_Kunde);

        // The new object makes the slot non-null before FB_3_BuchungFuellen assigns into it.
        FB_3Betrag_liste[zaefl] = new FesteBu_3_2(einzelwerte[0], einzelwerte[1], einzelwerte[2], einzelwerte[3], einzelwerte[4], einzelwerte[5], einzelwerte[6],
                                                                 einzelwerte[7], einzelwerte[8], einzelwerte[9], einzelwerte[10], einzelwerte[11]);

        FB_3_BuchungFuellen(zaefl, einzelwerte[0], einzelwerte[1], einzelwerte[2], einzelwerte[3], einzelwerte[4], einzelwerte[5], einzelwerte[6],
                                                 einzelwerte[7], einzelwerte[8], einzelwerte[9], einzelwerte[10], einzelwerte[11]);
    }


    public static void FB_3_BuchungFuellen(int zaefle,string anz, string KgLsT,
                                        string Text, string Konto_Nummer, string Gegenkonto_Nummer, string Betrag,
                                         string Bet_1, string Bet_2, string Bet_3, string Bet_4, string Bet_5, string mwst)
    {

        // Needs a filled slot; a null slot throws NullReferenceException.
        FB_3Betrag_liste[zaefle].FB_3_anz = anz;
        FB_3Betrag_liste[zaefle].FB_3_kg_l_st = KgLsT;
        FB_3Betrag_liste[zaefle].FB_3_text = Text;
        FB_3Betrag_liste[zaefle].FB_3_soll = Konto_Nummer;
        FB_3Betrag_liste[zaefle].FB_3_haben = Gegenkonto_Nummer;
        FB_3Betrag_liste[zaefle].FB_3_betrag = Betrag;
        FB_3Betrag_liste[zaefle].FB_3_betrag_1 = Bet_1;
        FB_3Betrag_liste[zaefle].FB_3_betrag_2 = Bet_2;
        FB_3Betrag_liste[zaefle].FB_3_betrag_3 = Bet_3;
        FB_3Betrag_liste[zaefle].FB_3_betrag_4 = Bet_4;
        FB_3Betrag_liste[zaefle].FB_3_betrag_5 = Bet_5;
        FB_3Betrag_liste[zaefle].FB_3_mwst = mwst;



    }

    public static void dateiBuchungSchreibenFB_3(int az, string neuname)
    {                       // Informationen Buchungsdaten für Datei vorbereiten

        StreamWriter textDatei = null;

        string stringAlleBuchung = null;

        string[] zu_weisen = null;

        int zae;

        zu_weisen = new string[30];

        // Inclusive upper bound: an index of 0 writes one record, and every slot up to it must be
        // filled or NullReferenceException is thrown.
        for (zae = 0; zae <= az; zae++)
        {
            // Layout per record is twelve fields each ending in '~', then '_', matching what the
            // split methods expect.
            zu_weisen[zae] = FB_3Betrag_liste[zae].FB_3_anz +
                                          zeichenWortTrenn +
                             FB_3Betrag_liste[zae].FB_3_kg_l_st +
                                      zeichenWortTrenn +
                             FB_3Betrag_liste[zae].FB_3_text +
                                      zeichenWortTrenn +
                             FB_3Betrag_liste[zae].FB_3_soll +
                                      zeichenWortTrenn +
                             FB_3Betrag_liste[zae].FB_3_haben +
                                      zeichenWortTrenn +
                             FB_3Betrag_liste[zae].FB_3_betrag +
                                      zeichenWortTrenn +
                             FB_3Betrag_liste[zae].FB_3_betrag_1 +
                                      zeichenWortTrenn +
                             FB_3Betrag_liste[zae].FB_3_betrag_2 +
                                      zeichenWortTrenn +
                             FB_3Betrag_liste[zae].FB_3_betrag_3 +
                                      zeichenWortTrenn +
                             FB_3Betrag_liste[zae].FB_3_betrag_4 +
                                      zeichenWortTrenn +
                             FB_3Betrag_liste[zae].FB_3_betrag_5 +
                                      zeichenWortTrenn +
                             FB_3Betrag_liste[zae].FB_3_mwst +
                                      zeichenWortTrenn +
                                      zeichenSatzTrenn;

            // Starting from null works because string concatenation treats null as empty.
            stringAlleBuchung = stringAlleBuchung + zu_weisen[zae];
        }
        // The text is complete before the file is opened, so a failure while building it keeps the
        // previous file; an existing file is overwritten.
        textDatei = new StreamWriter(neuname);                   // Informationen Datei öffnen

        textDatei.Write(stringAlleBuchung);                 // Informationen In Datei schreiben

        textDatei.Close();                                  // Informationen Datei schliessen
    }

    // hier holen
    public static string holenAnz(int az)
    {
        string anz = null;
        anz = FB_3Betrag_liste[az].FB_3_anz;
        // Empty stays empty; other text is parsed with the current culture and throws
        // FormatException if not a number.
        if (anz != "")
        {
            double gzahl = Convert.ToDouble(anz);
            // #.00 keeps two decimals and omits a zero before the separator: 3 becomes 3.00 and
            // 0.25 becomes .25.
            anz = string.Format("{0:#.00}", gzahl);
        }
        return anz;
    }

    public static string holenKg_L_St(int az)
    {
        string Kg_l = null;
        Kg_l = FB_3Betrag_liste[az].FB_3_kg_l_st;
        return Kg_l;
    }
    public static string holenText(int az)
    {
        string text = null;
        text = FB_3Betrag_liste[az].FB_3_text;
        return text;
    }
    public static string holenSoll(int az)
    {
        string konto = null;
        konto = FB_3Betrag_liste[az].FB_3_soll;
        return konto;
    }
    public static string holenHaben(int az)
    {
        string gegen = null;
        gegen = FB_3Betrag_liste[az].FB_3_haben;

        return gegen;
    }
    public static string holenBetrag(int az)
    {
        string betrag = null;
        betrag = FB_3Betrag_liste[az].FB_3_betrag;
        // Same rule as holenAnz: empty is passed through, anything else is parsed and shown with
        // two decimals.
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
        bet_1 = FB_3Betrag_liste[az].FB_3_betrag_1;
        // Each extra amount field uses the same empty check and #.00 formatting.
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
        bet_2 = FB_3Betrag_liste[az].FB_3_betrag_2;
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
        bet_3 = FB_3Betrag_liste[az].FB_3_betrag_3;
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
        bet_4 = FB_3Betrag_liste[az].FB_3_betrag_4;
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
        bet_5 = FB_3Betrag_liste[az].FB_3_betrag_5;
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
        // Unformatted.
        mwst = FB_3Betrag_liste[az].FB_3_mwst;
        return mwst;
    }


}
