/*
 * Holds up to 1500 fixed-account records in a static array and converts them to and from the text
 * of the account file, where each field ends with '.' and each record with '_'. oeffnenSystemF
 * builds the file path from system.txt, and oeffnenDateiF reads the text. stringTeilenSaetzeF and
 * stringTeilenFelderF parse that text into array slots by position, and the holen getters read the
 * slots back. kontoErstellenF stores one record and rewrites the file, while importFesteKonten
 * copies a template into the account file.
 */
using System;
using System.IO;

//Klasse für die festen Konten
class Festes_Konto_2
{
    //Datensätze und Felder
    private String F_kontonummer;
    private String F_konto;
    private String F_abrechnungskonto;
    private String F_kontenart;
    /// <summary>
    /// These are used only for writing. Parsing splits on the literal '_' and '.', so these values
    /// must stay equal to them, and no field may contain either character.
    /// </summary>
    private static String zeichenWortTrenn = ".";
    private static String zeichenSatzTrenn = "_";
    private static String zeichenEnde = "end";

    //statische attribute
    private static Festes_Konto_2[] F_kontenliste = new Festes_Konto_2[1500];


    //Konstruktor zum Klassenaufruf
    public Festes_Konto_2(String kontonummer, String konto, String abrechnungskonto, String kontenart)
    {
        F_kontonummer = kontonummer;
        F_konto = konto;
        F_abrechnungskonto = abrechnungskonto;
        F_kontenart = kontenart;
    }

    //Objekt erstellen
    public static int kontoErstellenF(int i_anzahlDatensatz, String datei, String kontonummer, String konto, String abrechnungskonto, String kontenart)
    {
        F_kontenliste[i_anzahlDatensatz] = new Festes_Konto_2(kontonummer, konto, abrechnungskonto, kontenart);
        F_kontoFuellen(i_anzahlDatensatz, kontonummer, konto, abrechnungskonto, kontenart);
        // Writes records 0 to i_anzahlDatensatz, so every slot up to this index must already hold
        // a record.
        dateiKontoSchreibenF(i_anzahlDatensatz, datei);
        return i_anzahlDatensatz;
    }

    /// <summary>
    /// Reads system.txt line by line; line 0 is the books code and line 1 the folder path, giving
    /// for example "C:\B" + "\" + "K1" + "_F_konten.txt". More than 35 lines throws.
    /// </summary>
    public static String oeffnenSystemF()
    {
        int idx;
        StreamReader eingabe = null;
        String[] system = new String[35];
        idx = 0;
        System.String s_kz, s_buchungskreisPfad, z = null, datei;

        // No catch here, so a missing system.txt throws to the caller.
        eingabe = new StreamReader("system.txt");

        while (eingabe.Peek() != -1)
        {
            z = eingabe.ReadLine();
            system[idx] = z;
            idx++;
        }

        // With only one line, system[1] is null, which concatenation treats as empty, giving a
        // path such as "\K1_F_konten.txt".
        s_kz = system[0];
        s_buchungskreisPfad = system[1];
        datei = s_buchungskreisPfad + "\\" + s_kz + "_F_konten.txt";

        eingabe.Close();
        return datei;
    }

    public static String oeffnenDateiF(String datei)
    {
        System.IO.StreamReader eingabe = null;
        String ges;
        String z = null;
        try
        {
            eingabe = new System.IO.StreamReader(datei);
            z = eingabe.ReadToEnd();
            eingabe.Close();
            ges = z;
        }
        catch(System.Exception _exception3)
        {
            // Any read failure returns this marker, which importFesteKonten checks for. An empty
            // file returns an empty string instead.
            ges = "Erst Öffnen";
        }
        return ges;
    }

    public static int stringTeilenSaetzeF(String s_alteSaetze)
    {
        int i;
        char[] z = null;
        String[] saetze = null;
        z = new char[1];
        z[0] = '_';
        try
        {
            saetze = s_alteSaetze.Split(z);
        }
        catch(System.Exception _exception1)
        {
            // A null input, as when no template was chosen, makes Split throw, and 0 is returned.
            return 0;
        }

        // The last piece is skipped because the text ends with '_', leaving an empty tail. For
        // "1.Kasse.Bilanz.Aktiva._" the pieces are the record and "", so one record is parsed and
        // 2 is returned.
        for(i = 0;i < saetze.Length - 1;i++)
        {
            stringTeilenFelderF(saetze[i], i);
        }
        return saetze.Length;
    }

    public static void stringTeilenFelderF(String s_alteFelder, int i_anzahlDatensatz)
    {
        char[] z = null;
        String[] felder = null;
        z = new char[1];
        z[0] = '.';
        // Splitting "1.Kasse.Bilanz.Aktiva." gives five parts, the last one empty. Only the first
        // four are used, and a record with fewer than four fields throws IndexOutOfRangeException.
        felder = s_alteFelder.Split(z);
        F_kontenliste[i_anzahlDatensatz] = new Festes_Konto_2(felder[0], felder[1], felder[2], felder[3]);
        F_kontoFuellen(i_anzahlDatensatz, felder[0], felder[1], felder[2], felder[3]);
    }

    //Datensätze Füllen
    public static void F_kontoFuellen(int i_anzahlDatensatz, String kontonummer, String konto, String abrechnungskonto, String kontenart)
    {
        F_kontenliste[i_anzahlDatensatz].F_kontonummer = kontonummer;
        F_kontenliste[i_anzahlDatensatz].F_konto = konto;
        F_kontenliste[i_anzahlDatensatz].F_abrechnungskonto = abrechnungskonto;
        F_kontenliste[i_anzahlDatensatz].F_kontenart = kontenart;
    }

    //Datei schreiben
    public static void dateiKontoSchreibenF(int i_anzahlDatensatz, String datei)
    {
        string[] neueDatensaetze = null;
        int idx;
        System.IO.StreamWriter ausgabe;
        String neuerDatensatzKomplett = null;
        ausgabe = null;
        neueDatensaetze = new String[F_kontenliste.Length];
        idx = 0;

        while (idx <= i_anzahlDatensatz)
        {
            // Each record becomes its four fields, each followed by '.', and then '_', for example
            // "1.Kasse.Bilanz.Aktiva._". The joined text replaces the whole file.
            neueDatensaetze[idx] = F_kontenliste[idx].F_kontonummer + zeichenWortTrenn + F_kontenliste[idx].F_konto + zeichenWortTrenn + F_kontenliste[idx].F_abrechnungskonto + zeichenWortTrenn + F_kontenliste[idx].F_kontenart + zeichenWortTrenn + zeichenSatzTrenn;
            neuerDatensatzKomplett = neuerDatensatzKomplett + neueDatensaetze[idx];
            idx++;
        }

        ausgabe = new System.IO.StreamWriter(datei);
        ausgabe.Write(neuerDatensatzKomplett);
        ausgabe.Close();
    }

    //Werte abrufen
    public static String holenKonto(int a_anzahlDatensatz)
    {
        String konto = null;
        try
        {
            // Only a null slot is caught; an index outside 0 to 1499 still throws.
            konto = F_kontenliste[a_anzahlDatensatz].F_konto;
        }
        catch(System.NullReferenceException _exception1)
        {
            konto = "";
        }

        return konto;
    }

    public static String holenKontonummer(int a_anzahlDatensatz)
    {
        String konto = null;
        try
        {
            konto = F_kontenliste[a_anzahlDatensatz].F_kontonummer;
        }
        catch(System.NullReferenceException _exception2)
        {
            // Unlike the other getters, this one stores an empty record in a null slot, so later
            // reads and writes find an object there.
            F_kontenliste[a_anzahlDatensatz] = new Festes_Konto_2("", "", "", "");
            F_kontoFuellen(a_anzahlDatensatz, "", "", "", "");
            konto = "";
        }

        return konto;
    }

    public static String holenAbrechnungskonto(int a_anzahlDatensatz)
    {
        String konto = null;
        try
        {
            konto = F_kontenliste[a_anzahlDatensatz].F_abrechnungskonto;
        }
        catch(System.NullReferenceException _exception3)
        {
            konto = "";
        }

        return konto;
    }

    public static String holenKontenart(int a_anzahlDatensatz)
    {
        String konto = null;
        try
        {
            konto = F_kontenliste[a_anzahlDatensatz].F_kontenart;
        }
        catch(System.NullReferenceException _exception4)
        {
            konto = "";
        }

        return konto;
    }

    /// <summary>
    /// Copies the template file into the account file named by system.txt and returns its text; if
    /// the template cannot be read, the account file stays as it is and "Erst Öffnen" is returned.
    /// </summary>
    public static String importFesteKonten(String s_pfadImportDatei)
    {
        System.IO.StreamWriter stout;
        System.String s_inhaltFestesKonto, s_pfadZielDatei;
        s_inhaltFestesKonto = null;
        s_pfadZielDatei = null;

        stout = null;
        s_inhaltFestesKonto = oeffnenDateiF(s_pfadImportDatei);
        if (s_inhaltFestesKonto == "Erst Öffnen")
        {
            return s_inhaltFestesKonto;
        }
        s_pfadZielDatei = oeffnenSystemF();

        // The target file is overwritten with the template text, which the caller then parses as
        // the loaded records.
        stout = new System.IO.StreamWriter(s_pfadZielDatei);
        stout.Write(s_inhaltFestesKonto);
        stout.Close();
        return s_inhaltFestesKonto;
    }
}
