/*
 * Keeps up to 30 booking templates of twelve text fields each in a static array, and moves them
 * between that array and a text file. Loading reads the whole file, splits it into records on '_'
 * and into fields on '~', and fills the array from slot 0 upward. Saving joins slots 0 to a given
 * index back into that format, padding fields into columns, and overwrites the file. The file's
 * folder and the template titles come from system.txt in the working directory. The getters read
 * single fields from the shared array, so they work only after a slot was loaded or created.
 */
using System;
using System.IO;

class FesteBu_1_2
{
    private static string zeichenWortTrenn = "~";
    private static string zeichenSatzTrenn = "_";
    private static string zeichenEnde = "end";

    /// <summary>
    /// Shared by all static methods; a slot's index equals the record's position in the file. Only
    /// indices 0 to 29 exist, so storing or writing beyond 29 throws IndexOutOfRangeException.
    /// </summary>
    private static FesteBu_1_2[] FB_1Betrag_liste = new FesteBu_1_2[30];

    string FB_1_anz;
    string FB_1_kg_l_st;
    string FB_1_text;
    string FB_1_soll;
    string FB_1_haben;
    string FB_1_betrag;
    string FB_1_betrag_1;
    string FB_1_betrag_2;
    string FB_1_betrag_3;
    string FB_1_betrag_4;
    string FB_1_betrag_5;
    string FB_1_mwst;

    public FesteBu_1_2(string v1, string v2, string v3, string v4, string v5, string v6, string v7
                         , string v8, string v9, string v10, string v11, string v12)
    {
        FB_1_anz = v1;
        FB_1_kg_l_st = v2;
        FB_1_text = v3;
        FB_1_soll = v4;
        FB_1_soll = v4;
        FB_1_haben = v5;
        FB_1_betrag = v6;
        FB_1_betrag = v7;
        FB_1_betrag = v8;
        FB_1_betrag = v9;
        FB_1_betrag = v10;
        FB_1_betrag = v11;
        FB_1_mwst = v12;
    }



    public static int buchungErstellenFB_1(int index, string datei,
        string v1, string v2, string v3, string v4, string v5, string v6, string v7
        , string v8, string v9, string v10, string v11, string v12)
    {
        // The fill call that follows assigns each of the twelve fields of this slot, including the
        // five extra amounts, so the slot holds exactly v1 to v12 before the file is rewritten.
        FB_1Betrag_liste[index] = new FesteBu_1_2(v1, v2, v3, v4, v5, v6, v7
                        , v8, v9, v10, v11, v12);
        FB_1_BuchungFuellen(index, v1, v2, v3, v4, v5, v6, v7
 , v8, v9, v10, v11, v12);
        // Rewrites the file from slots 0 to index, so every slot up to index must already hold a
        // template, and slots above index are left out of the file. Example: index 2 writes three
        // records.
        dateiBuchungSchreibenFB_1(index, datei);
        return index;
    }

    //Systemdatei öffnen und die Stringpfade herausholen
    public static string oeffnenSystemFB_1()
    {
        int z;
        StreamReader dateistr;  string[] strZeile;


        string strTemp, pfad;
        dateistr = null; strTemp = null; pfad = null; strZeile = null;
        strZeile = new string[34];
        z = 0;
        // system.txt is opened relative to the working directory; up to 34 lines fit into
        // strZeile, and a longer file throws IndexOutOfRangeException.
        dateistr = new StreamReader("system.txt");
        while (dateistr.Peek() != -1)
        {
            strTemp = dateistr.ReadLine();
            strZeile[z] = strTemp;
            z = z;
            z++;
        }



        // The second line of system.txt (index 1) holds the base folder; for example "X" gives
        // "X\haeufige_Buchungen\_festeBu_1.txt".
        pfad = strZeile[1] ;


        pfad = pfad + "\\haeufige_Buchungen\\" + "_festeBu_1.txt";
        dateistr.Close();


        return pfad;

    }

    //Systemdatei öffnen und Namen eines
    //Buchungskreises an guwünschter Stelle lesen
    public static string oeffnenSystemFB_1_Titel(int stelle)
    {
        int z;
        StreamReader dateistr;
        string[] strZeile; string  subtitel;
        string strTemp, pfad;
        strZeile = null; dateistr = null;
        dateistr = null; strTemp = null; pfad = null; strZeile = null;
        strZeile = new string[34];
        z = 0;
        dateistr = new StreamReader("system.txt");
        while (dateistr.Peek() != -1)
        {
            strTemp = dateistr.ReadLine();
            strZeile[z] = strTemp;
            z = z;
            z++;
        }

        pfad = strZeile[1];
        // stelle counts past the folder line: stelle 1 returns the third line (index 2), and
        // stelle 0 returns the folder line itself. A position past the end of the file returns
        // null because that array entry was never set.
        subtitel=strZeile[stelle+1];
        dateistr.Close();


        return subtitel;

    }

    //Namen der Buchungskreisetiketten ändern, system.txt und Buchungskreis-Datei
    public static bool schreibenNameFeBu(int feld, string neu)
    {
        int z;
        string[] strZeile = null; StreamReader dateistr = null;
        StreamWriter dateistw;
        int anz; string pfad;
        string strTemp, originalpfad, komplettpfad;
        dateistr = null; strTemp = null; pfad = null;
        dateistw = null; strTemp = null; pfad = null;

        z = 0;
        //lesen von system.txt
        strZeile = new string[34];
        dateistr = new StreamReader("system.txt");
        while (dateistr.Peek() != -1)
        {
            strTemp = dateistr.ReadLine();
            strZeile[z] = strTemp;
            z = z;
            z++;
        }
        dateistr.Close();

        // Index 0 names the Buchungskreis file and index 1 is its folder; for example "A" and "X"
        // give "X\A_Buchungskreis.mbu".
        originalpfad = strZeile[0];
        pfad = strZeile[1];

        komplettpfad = pfad + "\\" + originalpfad + "_Buchungskreis.mbu";

        // anz is the number of lines read, and only those lines are written back, so feld + 1 must
        // be below anz for the new name to reach either file.
        anz = z;
     
        //schreiben in system.txt
        dateistw = new StreamWriter("system.txt");
        // feld is offset like stelle in oeffnenSystemFB_1_Titel: feld 1 replaces index 2, so a
        // name written here is read back there with the same number.
        strZeile[feld + 1] = neu;
        z = 0;
        while (z < anz)
        {
            dateistw.WriteLine(strZeile[z]);
            z++;
        }

        dateistw.Close();

        // The Buchungskreis file is overwritten with the same lines as system.txt. The method
        // returns true whenever no exception was thrown; IO errors propagate to the caller.
        dateistw = new StreamWriter(komplettpfad);
        strZeile[feld + 1] = neu;
        z = 0;
        while (z < anz)
        {
            dateistw.WriteLine(strZeile[z]);
            z++;
        }

        dateistw.Close();



        return true;
    }


    //haeufige Buchungen öffnen
    public static string oeffnenDateiFB_1(string pfadFektBu1_E)
    {
        string zeile1 = "";
        StreamReader dateiLesen = null;
        // Reads the entire file as one string; a missing file throws FileNotFoundException.
        dateiLesen = new StreamReader(pfadFektBu1_E);
        zeile1 = dateiLesen.ReadToEnd();
        dateiLesen.Close();
        return zeile1;

    }

    //Anzahl der Sätze der Haeufigen Buchungen
    public static int stringTeilenSaetzeFB_1(string zeile)
    {


        string[] saetzeHfgNoch;

        int z;
        saetzeHfgNoch = null;

        ////SpeziTrenner für Hfg_Buchungen
        char[] trennerHfgNoch = new char[1];
        trennerHfgNoch[0] = '_';

        // Every record written by dateiBuchungSchreibenFB_1 ends with "~_", so splitting on '_'
        // leaves one extra piece after the last record. Field values must not contain '_' or '~',
        // or records and fields split at the wrong places.
        saetzeHfgNoch = zeile.Split(trennerHfgNoch);

        z = 0;
        // The last piece is skipped. Example: two records give three pieces, indices 0 and 1 are
        // parsed, and 3 is returned, one more than the record count. Empty text gives one piece,
        // nothing is parsed, and 1 is returned.
        while (z < saetzeHfgNoch.Length - 1)
        {
            stringTeilenFelderFB_1(saetzeHfgNoch[z], z);
            z++;
        }

        return (saetzeHfgNoch.Length);

    }


    //Befehl zur bearbeitung des Arrays der Hfg_Buchungen
    public static void stringTeilenFelderFB_1(string datensaetzeP3, int z)
    {

        string[] einzelwerteP3;

        einzelwerteP3 = null;

        ////SpeziTrenner für FestBu
        char[] trennerP3 = new char[1];
        trennerP3[0] = '~';

        // Because each record ends with '~', the split yields 13 pieces: indices 0 to 11 are used
        // and the empty 13th is ignored. Fewer than 12 pieces throws IndexOutOfRangeException.
        // Spaces added as padding during writing stay in the values.
        einzelwerteP3 = datensaetzeP3.Split(trennerP3);


        // Slot z is replaced with a new object, so loading overwrites slots from 0 upward and
        // leaves higher slots as they were.
        FB_1Betrag_liste[z] = new FesteBu_1_2(
       einzelwerteP3[0],
       einzelwerteP3[1],
       einzelwerteP3[2],
       einzelwerteP3[3],
       einzelwerteP3[4],
       einzelwerteP3[5],
       einzelwerteP3[6],
       einzelwerteP3[7],
       einzelwerteP3[8],
       einzelwerteP3[9],
       einzelwerteP3[10],
       einzelwerteP3[11]);


        FB_1_BuchungFuellen(z,
        einzelwerteP3[0],
        einzelwerteP3[1],
        einzelwerteP3[2],
        einzelwerteP3[3],
        einzelwerteP3[4],
        einzelwerteP3[5],
        einzelwerteP3[6],
        einzelwerteP3[7],
        einzelwerteP3[8],
        einzelwerteP3[9],
        einzelwerteP3[10],
        einzelwerteP3[11]);

    }


    /// <summary>
    /// Overwrites all twelve fields of an existing slot; slot z must be non-null, or a
    /// NullReferenceException is thrown. Both the create and load paths call it right after
    /// constructing slot z.
    /// </summary>
    public static void FB_1_BuchungFuellen(int z,
        string v1, string v2, string v3, string v4, string v5, string v6, string v7
                        , string v8, string v9, string v10, string v11, string v12)
    {
        FB_1Betrag_liste[z].FB_1_anz = v1;
        FB_1Betrag_liste[z].FB_1_kg_l_st = v2;
        FB_1Betrag_liste[z].FB_1_text = v3;
        FB_1Betrag_liste[z].FB_1_soll = v4;
        FB_1Betrag_liste[z].FB_1_haben = v5;
        FB_1Betrag_liste[z].FB_1_betrag = v6;
        FB_1Betrag_liste[z].FB_1_betrag_1 = v7;
        FB_1Betrag_liste[z].FB_1_betrag_2 = v8;
        FB_1Betrag_liste[z].FB_1_betrag_3 = v9;
        FB_1Betrag_liste[z].FB_1_betrag_4 = v10;
        FB_1Betrag_liste[z].FB_1_betrag_5 = v11;
        FB_1Betrag_liste[z].FB_1_mwst = v12;
    }

    //Buchungsdatei schreiben
    //anzBetraege   letzter Index des Arrays im Speicher
    //datei         Ausgabedatei

    public static void dateiBuchungSchreibenFB_1(int anzBetraege, string datei)
    {


        int zeile;
        StreamWriter dateiSchreiben;
        string speicherString;

        string[] Z0001 = null;
        speicherString = null; 
        dateiSchreiben = null;        

        Z0001 = new string[30];

        zeile = 0;
        // The bound is inclusive: anzBetraege 0 writes one record. A null slot or null field
        // throws before the file is opened, and a value above 29 overruns Z0001 and the list.
        while (zeile <= anzBetraege)
        {
            // Each record is its twelve fields, each followed by '~', then '_'. For example
            // kg_l_st "kg" becomes "kg" plus 12 spaces. Longer values are not cut, so the columns
            // line up only for values within the widths.
            Z0001[zeile] = FB_1Betrag_liste[zeile].FB_1_anz + zeichenWortTrenn +


                            FB_1Betrag_liste[zeile].FB_1_kg_l_st.PadRight(14) + zeichenWortTrenn +// unauffälliges Auffüllen der Leerzeichen
                            FB_1Betrag_liste[zeile].FB_1_text.PadRight(28) + zeichenWortTrenn + // bis vorgegebene Breite, damit Tabelle
                                        FB_1Betrag_liste[zeile].FB_1_soll.PadRight(8) + zeichenWortTrenn + // optisch schöner wird
                                        FB_1Betrag_liste[zeile].FB_1_haben.PadRight(8) + zeichenWortTrenn +
                                        FB_1Betrag_liste[zeile].FB_1_betrag.PadRight(9) + zeichenWortTrenn +

                                        FB_1Betrag_liste[zeile].FB_1_betrag_1.PadRight(9) + zeichenWortTrenn +
                                        FB_1Betrag_liste[zeile].FB_1_betrag_2.PadRight(9) + zeichenWortTrenn +
                                        FB_1Betrag_liste[zeile].FB_1_betrag_3.PadRight(9) + zeichenWortTrenn +
                                        FB_1Betrag_liste[zeile].FB_1_betrag_4.PadRight(9) + zeichenWortTrenn +
                                        FB_1Betrag_liste[zeile].FB_1_betrag_5.PadRight(9) + zeichenWortTrenn +

                                        FB_1Betrag_liste[zeile].FB_1_mwst.PadRight(5) + zeichenWortTrenn +


                                        zeichenSatzTrenn;          

            // speicherString starts as null, and C# concatenation treats null as empty, so the
            // first record needs no special case.
            speicherString = speicherString + Z0001[zeile];

            zeile++;
        }

        //erst hier wird die Datei geschrieben
        dateiSchreiben = new StreamWriter(datei);
        dateiSchreiben.Write(speicherString);
        dateiSchreiben.Close();
        
     

    }

    //Hole indizierter Wert aus Array (=Seite) 
    public static string holenAnz(int index)
    {
        string anz = null;
        // Like every getter here, this assumes slot index was loaded or created; a null slot
        // throws NullReferenceException.
        anz = FB_1Betrag_liste[index].FB_1_anz;

        return anz;
    }

    public static string holenKg_L_St(int index)
    {
        string Kg_L_St = null;
        Kg_L_St = FB_1Betrag_liste[index].FB_1_kg_l_st;

        return Kg_L_St;
    }

    public static string holenText(int index)
    {
        string Text = null;
        Text = FB_1Betrag_liste[index].FB_1_text;

        return Text;
    }

    public static string holenSoll(int index)
    {
        string Soll = null;
        Soll = FB_1Betrag_liste[index].FB_1_soll;

        return Soll;
    }

    public static string holenHaben(int index)
    {
        string Haben = null;
        Haben = FB_1Betrag_liste[index].FB_1_haben;

        return Haben;
    }

    public static string holenBetrag(int index)
    {
        string Betrag = null;
        Betrag = FB_1Betrag_liste[index].FB_1_betrag;
        try
        {
            double test = Convert.ToDouble(Betrag);
            Betrag = String.Format("{0:#.00}", test); //2 Stellen hinter Komma ohne Dezimalpunkte(-Formatalignment)
        }
        catch (Exception)
        {
            Betrag = "";
        }
        return Betrag;
    }

    public static string holenBetrag_1(int index)
    {
        string Betrag = null;
        Betrag = FB_1Betrag_liste[index].FB_1_betrag_1;
        if (Betrag.Trim() != "")//wenn der Betrag leer ist (Betrag = "") soll 0,00 nicht im Text stehen
        {
            double test = Convert.ToDouble(Betrag);
            Betrag = String.Format("{0:#.00}", test); //2 Stellen hinter Komma
        }
        return Betrag;
    }

    public static string holenBetrag_2(int index)
    {
        string Betrag = null;
        Betrag = FB_1Betrag_liste[index].FB_1_betrag_2;
        // Same rules as holenBetrag_1, applied to the second extra amount.
        if (Betrag.Trim() != "")//wenn der Betrag leer ist (Betrag = "") soll 0,00 nicht im Text stehen
        {
            double test = Convert.ToDouble(Betrag);
            Betrag = String.Format("{0:#.00}", test); //2 Stellen hinter Komma
        }
        return Betrag;
    }

    public static string holenBetrag_3(int index)
    {
        string Betrag = null;
        Betrag = FB_1Betrag_liste[index].FB_1_betrag_3;
        if (Betrag.Trim() != "")//wenn der Betrag leer ist (Betrag = "") soll 0,00 nicht im Text stehen
        {
            double test = Convert.ToDouble(Betrag);
            Betrag = String.Format("{0:#.00}", test); //2 Stellen hinter Komma
        }
        return Betrag;
    }

    public static string holenBetrag_4(int index)
    {
        string Betrag = null;
        Betrag = FB_1Betrag_liste[index].FB_1_betrag_4;
        if (Betrag.Trim() != "")//wenn der Betrag leer ist (Betrag = "") soll 0,00 nicht im Text stehen
        {
            double test = Convert.ToDouble(Betrag);
            Betrag = String.Format("{0:#.00}", test); //2 Stellen hinter Komma
        }
        return Betrag;
    }

    public static string holenBetrag_5(int index)
    {
        string Betrag = null;
        Betrag = FB_1Betrag_liste[index].FB_1_betrag_5;
        if (Betrag.Trim() != "")//wenn der Betrag leer ist (Betrag = "") soll 0,00 nicht im Text stehen
        {
            double test = Convert.ToDouble(Betrag);
            Betrag = String.Format("{0:#.00}", test); //2 Stellen hinter Komma
        }
        return Betrag;
    }

    public static string holenMwst(int index)
    {
        string Mwst = null;
        Mwst = FB_1Betrag_liste[index].FB_1_mwst;
        // Formats the same way, for example 19 becomes 19, the separator, then 00; a padded blank
        // is returned unchanged.
        if (Mwst.Trim() != "")//wenn der Betrag leer ist (Mwst = "") soll 0,00 nicht im Text stehen
        {
            double test = Convert.ToDouble(Mwst);
            Mwst = String.Format("{0:#.00}", test); //2 Stellen hinter Komma
        }
        return Mwst;
    }

}
