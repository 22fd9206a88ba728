/*
 * Holds up to 50 bookings of seven text fields each in a static array, and loads them from and
 * saves them to haeufige_Buchungen\_mtl.txt below the folder named in system.txt. Loading splits
 * the file text on '_' into records and each record on '~' into fields, filling slots from 0.
 * Saving joins slots 0 to a given index back into that format, without padding, and overwrites the
 * file. The getters read the shared array and format anz, betrag and mwst to two decimals.
 */
using System;
using System.IO;

class Hfg_Buchung_Betr_2
{
    private static string zeichenWortTrenn = "~";
    private static string zeichenSatzTrenn = "_";
    private static string zeichenEnde = "end";

    /// <summary>
    /// A slot's index equals the record's position in the file; only 0 to 49 exist.
    /// </summary>
    private static Hfg_Buchung_Betr_2[] hfgBetrag_liste = new Hfg_Buchung_Betr_2[50];

    string hfg_anz;
    string hfg_kg_l_st;
    string hfg_text;
    string hfg_soll;
    string hfg_haben;
    string hfg_betrag;
    string hfg_mwst;

    public Hfg_Buchung_Betr_2(string v1, string v2, string v3, string v4, string v5, string v6, string v7)
    {
        hfg_anz = v1;
        hfg_kg_l_st = v2;
        hfg_text = v3;
        hfg_soll = v4;
        hfg_soll = v4;
        hfg_haben = v5;
        hfg_betrag = v6;
        hfg_mwst = v7;
    }



    public static int buchungErstellenHfg(int index, string datei,
        string v1, string v2, string v3, string v4, string v5, string v6, string v7)
    {
        hfgBetrag_liste[index] = new Hfg_Buchung_Betr_2(v1, v2, v3, v4, v5, v6, v7);
        Hfg_BuchungFuellen(index, v1, v2, v3, v4, v5, v6, v7);
        // Rewrites the file from slots 0 to index, so every slot up to index must be set; for
        // example, index 4 writes five records, and slots above index are omitted.
        dateiBuchungSchreibenHfg(index, datei);
        return index;
    }

    //Systemdatei öffnen und die Stringpfade herausholen
    public static string oeffnenSystemHfg()
    {
        int z;
        StreamReader dateistr; string datei = ""; string[] strZeile;


        string strTemp, pfad;
        char[] trenner;
        dateistr = null; strTemp = null; pfad = null; strZeile = null;
        strZeile = new string[35];
        trenner = new char[1];
        trenner[0] = '\\'; //Trennercharakter festlegen
        z = 0;
        // Opened relative to the working directory; up to 35 lines fit, and a longer file throws
        // IndexOutOfRangeException.
        dateistr = new StreamReader("system.txt");
        while (dateistr.Peek() != -1)
        {
            strTemp = dateistr.ReadLine();
            strZeile[z] = strTemp;
            z = z;
            z++;
        }
        dateistr.Close();

        datei = strZeile[0];

        pfad = strZeile[1];


        // Index 1 holds the base folder; for example "X" gives "X\haeufige_Buchungen\_mtl.txt".
        pfad = pfad + "\\haeufige_Buchungen\\_mtl.txt";



        return pfad;

    }

    //haeufige Buchungen öffnen
    public static string oeffnenDateiHfg(string pfadHfg)
    {
        string zeile1 = "";
        StreamReader dateiLesen = null;
        dateiLesen = new StreamReader(pfadHfg);
        zeile1 = dateiLesen.ReadToEnd();
        dateiLesen.Close();
        return zeile1;

    }

    //Anzahl der Sätze der Haeufigen Buchungen
    public static int stringTeilenSaetzeHfg(string zeile)
    {


        string[] saetzeHfgNoch;

        int z;
        saetzeHfgNoch = null;

        ////SpeziTrenner für Hfg_Buchungen
        char[] trennerHfgNoch = new char[1];
        trennerHfgNoch[0] = '_';

        // Records end with "~_", so the piece after the final '_' is empty and the loop skips it;
        // the return value is the record count plus one, for example 3 for two records.
        saetzeHfgNoch = zeile.Split(trennerHfgNoch);

        z = 0;
        while (z < saetzeHfgNoch.Length - 1)
        {
            stringTeilenFelderHfg(saetzeHfgNoch[z], z);
            z++;
        }

        return (saetzeHfgNoch.Length);

    }


    //Befehl zur bearbeitung des Arrays der Hfg_Buchungen
    public static void stringTeilenFelderHfg(string datensaetzeP0, int z)
    {

        string[] einzelwerteP0;

        einzelwerteP0 = null;

        ////SpeziTrenner für Hfg_Buchungen
        char[] trennerP0 = new char[1];
        trennerP0[0] = '~';

        // Seven fields plus the empty piece after the trailing '~' give eight pieces; fewer than
        // seven throws IndexOutOfRangeException.
        einzelwerteP0 = datensaetzeP0.Split(trennerP0);



        hfgBetrag_liste[z] = new Hfg_Buchung_Betr_2(
       einzelwerteP0[0],
       einzelwerteP0[1],
       einzelwerteP0[2],
       einzelwerteP0[3],
       einzelwerteP0[4],
       einzelwerteP0[5],
       einzelwerteP0[6]);


        Hfg_BuchungFuellen(z,
        einzelwerteP0[0],
        einzelwerteP0[1],
        einzelwerteP0[2],
        einzelwerteP0[3],
        einzelwerteP0[4],
        einzelwerteP0[5],
        einzelwerteP0[6]);

    }


    /// <summary>
    /// Slot z must already hold an object, or a NullReferenceException is thrown.
    /// </summary>
    public static void Hfg_BuchungFuellen(int z,
        string v1, string v2, string v3, string v4, string v5, string v6, string v7)
    {
        hfgBetrag_liste[z].hfg_anz = v1;
        hfgBetrag_liste[z].hfg_kg_l_st = v2;
        hfgBetrag_liste[z].hfg_text = v3;
        hfgBetrag_liste[z].hfg_soll = v4;
        hfgBetrag_liste[z].hfg_haben = v5;
        hfgBetrag_liste[z].hfg_betrag = v6;
        hfgBetrag_liste[z].hfg_mwst = v7;
    }


    //Buchungsdatei schreiben
    public static void dateiBuchungSchreibenHfg(int anzBetraege, string datei)
    {


        int zeile;
        StreamWriter dateiSchreiben;
        string speicherString;

        string[] Z0001 = null;

        speicherString = null;
        dateiSchreiben = null;

        Z0001 = new string[50];



        zeile = 0;
        // The bound is inclusive, and every slot up to anzBetraege must be set; a null slot throws
        // before the file is touched.
        while (zeile <= anzBetraege)
        {
            // Fields are written unpadded, and values must not contain '~' or '_', or they split
            // differently when read back.
            Z0001[zeile] = hfgBetrag_liste[zeile].hfg_anz + zeichenWortTrenn +

                    hfgBetrag_liste[zeile].hfg_kg_l_st + zeichenWortTrenn +
                                    hfgBetrag_liste[zeile].hfg_text + zeichenWortTrenn +
                                    hfgBetrag_liste[zeile].hfg_soll + zeichenWortTrenn +
                                    hfgBetrag_liste[zeile].hfg_haben + zeichenWortTrenn +
                                    hfgBetrag_liste[zeile].hfg_betrag + zeichenWortTrenn +
                                    hfgBetrag_liste[zeile].hfg_mwst + zeichenWortTrenn +
                                    zeichenSatzTrenn;

            speicherString = speicherString + Z0001[zeile];

            zeile++;
        }

        // The whole text is built first, so the file is truncated only once every record was
        // assembled.
        dateiSchreiben = new StreamWriter(datei);
        dateiSchreiben.Write(speicherString);
        dateiSchreiben.Close();
  

    }

    public static string holenAnz(int index)
    {
        string anz = null;
        anz = hfgBetrag_liste[index].hfg_anz;
        if (anz != "")//wenn der Betrag leer ist (anz = "") soll 0,00 nicht im Text stehen
        {
            double test = Convert.ToDouble(anz);
            anz = String.Format("{0:#.00}", test); //2 Stellen hinter Komma
        }
        return anz;
    }

    public static string holenKg_L_St(int index)
    {
        string Kg_L_St = null;
        Kg_L_St = hfgBetrag_liste[index].hfg_kg_l_st;

        return Kg_L_St;
    }

    public static string holenText(int index)
    {
        string Text = null;
        Text = hfgBetrag_liste[index].hfg_text;

        return Text;
    }

    public static string holenSoll(int index)
    {
        string Soll = null;
        Soll = hfgBetrag_liste[index].hfg_soll;

        return Soll;
    }

    public static string holenHaben(int index)
    {
        string Haben = null;
        Haben = hfgBetrag_liste[index].hfg_haben;

        return Haben;
    }

    public static string holenBetrag(int index)
    {
        string Betrag = null;
        Betrag = hfgBetrag_liste[index].hfg_betrag;
        // Same rule as holenAnz: only an exactly empty string is returned unchanged, and
        // non-numeric text throws.
        if (Betrag != "")//wenn der Betrag leer ist (Betrag = "") soll 0,00 nicht im Text stehen
        {
            double test = Convert.ToDouble(Betrag);
            Betrag = String.Format("{0:#.00}", test); //2 Stellen hinter Komma
        }
        return Betrag;
    }

    public static string holenMwst(int index)
    {
        string Mwst = null;
        Mwst = hfgBetrag_liste[index].hfg_mwst;
        // A tax value such as 7 comes out as 7, the separator, then 00.
        if (Mwst != "")//wenn der Betrag leer ist (Mwst = "") soll 0,00 nicht im Text stehen
        {
            double test = Convert.ToDouble(Mwst);
            Mwst = String.Format("{0:#.00}", test); //2 Stellen hinter Komma
        }
        return Mwst;
    }

}
