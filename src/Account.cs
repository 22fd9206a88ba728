/*
 * Keeps a chart of accounts in the shared array kontenliste and mirrors it in a text file whose
 * path comes from the first two lines of system.txt. Most operations re-read that file into the
 * array from slot 0, change slots, then rewrite the file from slot 0 up to a chosen index. Records
 * end in '_', and each of their eleven fields ends in '.'. abschrProzente also holds the marks
 * "wy" and "iy", which pair two accounts whose numbers differ only in the last character; deleting
 * one clears the other's mark. check turns numbered error codes into message boxes.
 */
using System;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Each instance is one account record. The static members work on the shared kontenliste array and
/// the account file, so every caller sees and changes the same state.
/// </summary>
internal class AccountService
{

    /// <summary>
    /// Appends a record. The reload returns the record count plus one, so the new account goes into
    /// the first slot after the loaded ones, and every slot up to it is rewritten. Example: with 3
    /// stored records zaehler is 4, the new record lands in slot 3, slots 0 to 3 are written and 4
    /// is returned. No test for duplicates or for '.' and '_' happens here; checkKontonummer and
    /// checkTrennzeichenT offer those tests.
    /// </summary>
    public static int kontoErstellen(string kontonummer, string konto, string abrechnungskonto, string kontenart , string kg_l_st, string kontengruppe, string abschrArt, string abschrBetrag, string abschrBeginn, string abschrDauer, string abschrProzente){
        string inhalt = null;
        string dateiSystem = null;
        int zaehler;

        dateiSystem=oeffnenSystem();
        inhalt=oeffnenDatei(dateiSystem);
        // If the file could not be read, oeffnenDatei yields "false". That text holds no '_', so
        // it parses as zero records and zaehler is 1.
        zaehler=stringTeilenSaetze(inhalt);

        // The slot gets a fresh object first because kontoFuellen only sets fields on an existing
        // object and would throw on a null slot.
        kontenliste[zaehler-1]=new AccountService(kontonummer, konto, abrechnungskonto, kontenart, kg_l_st, kontengruppe, abschrArt, abschrBetrag, abschrBeginn, abschrDauer, abschrProzente);
          
        kontoFuellen(zaehler-1,kontonummer, konto, abrechnungskonto, kontenart, kg_l_st, kontengruppe, abschrArt, abschrBetrag, abschrBeginn, abschrDauer, abschrProzente);
        // Writes slots 0 to zaehler-1 inclusive, which now includes the new record, and replaces
        // the whole file.
        dateiKontoSchreiben(zaehler-1,dateiSystem);
        return zaehler;
    }
    /// <summary>
    /// Overwrites the fields of the record at index in place, keeping its position, then rewrites
    /// all N records (zaehler is N plus one, so zaehler-2 is the last index). An index of N or more
    /// is not written to the file, and it throws if that slot is null.
    /// </summary>
    public static void kontoAendern(int index, string kontonummer, string konto, string abrechnungskonto, string kontenart , string kg_l_st, string kontengruppe, string abschrArt, string abschrBetrag, string abschrBeginn, string abschrDauer, string abschrProzente){
        int i;
        string dateiSystem=null;
        string inhalt = null;
        dateiSystem=oeffnenSystem();

        inhalt=oeffnenDatei(dateiSystem);
        
        int zaehler=stringTeilenSaetze(inhalt);
        i=index;
    
        kontoFuellen(i,kontonummer, konto, abrechnungskonto, kontenart, kg_l_st, kontengruppe, abschrArt, abschrBetrag, abschrBeginn, abschrDauer, abschrProzente);

        dateiKontoSchreiben(zaehler-2,dateiSystem);
    }

    /// <summary>
    /// Sets all eleven fields of the object already in slot zaehler. The slot must not be null, or
    /// a NullReferenceException follows. The argument order matches the field order in the file.
    /// </summary>
    public static void kontoFuellen(int zaehler, string kontonummer, string konto, string abrechnungskonto, string kontenart , string kg_l_st, string kontengruppe, string abschrArt, string abschrBetrag, string abschrBeginn, string abschrDauer, string abschrProzente){

        kontenliste[zaehler].kontonummer = kontonummer;
        kontenliste[zaehler].konto = konto;
        kontenliste[zaehler].abrechnungskonto = abrechnungskonto;
        kontenliste[zaehler].kontenart = kontenart;
        kontenliste[zaehler].kg_l_st = kg_l_st;
        kontenliste[zaehler].kontengruppe = kontengruppe;
        kontenliste[zaehler].abschrArt = abschrArt;
        kontenliste[zaehler].abschrBetrag = abschrBetrag;
        kontenliste[zaehler].abschrBeginn = abschrBeginn;
        kontenliste[zaehler].abschrDauer = abschrDauer;
        kontenliste[zaehler].abschrProzente = abschrProzente;
    }
    /// <summary>
    /// Serializes slots 0 to m inclusive into one string and replaces the file's content with it.
    /// Each record becomes its eleven fields, each followed by '.', then '_', as in
    /// "a.b.c.d.e.f.g.h.i.j.k._". Appending to the null start value gives plain text. With m below
    /// 0 nothing is appended and an empty file is written. Every slot in range must hold an object.
    /// </summary>
    public static void dateiKontoSchreiben(int m, string dateiSystem){

        int i;
        string daten = null;
        string[] zeile = new string[1500];
        System.IO.StreamWriter dateiStimm = null;

        for(i=0; i<=m; i++){
            zeile[i] = kontenliste[i].kontonummer + zeichenWortTrenn + kontenliste[i].konto + zeichenWortTrenn + kontenliste[i].abrechnungskonto + zeichenWortTrenn + kontenliste[i].kontenart + zeichenWortTrenn + kontenliste[i].kg_l_st + zeichenWortTrenn + kontenliste[i].kontengruppe + zeichenWortTrenn + kontenliste[i].abschrArt + zeichenWortTrenn + kontenliste[i].abschrBetrag + zeichenWortTrenn + kontenliste[i].abschrBeginn + zeichenWortTrenn + kontenliste[i].abschrDauer + zeichenWortTrenn + kontenliste[i].abschrProzente + zeichenWortTrenn + zeichenSatzTrenn;
            daten = daten + zeile[i];
        }
        // The StreamWriter constructor truncates an existing file, so records stored beyond slot m
        // disappear from it.
        dateiStimm = new StreamWriter(dateiSystem);
        dateiStimm.Write(daten);
        dateiStimm.Close();
    }

    /// <summary>
    /// Parses one record's text into slot zaehler. Splitting "a.b.c.d.e.f.g.h.i.j.k." on '.' gives
    /// twelve parts, the last one empty, and only parts 0 to 10 are used. A record with fewer than
    /// eleven parts throws IndexOutOfRangeException, and an extra '.' inside a value shifts every
    /// later field.
    /// </summary>
    public static void stringTeilenFelder(string felder, int zaehler){
        string[] werte = null;
        // This '.' has to match zeichenWortTrenn, which the writer uses, but nothing ties the two
        // together.
        char[] punkt = {'.'};

        werte = felder.Split(punkt);

        kontenliste[zaehler] = new AccountService(werte[0],  werte[1], werte[2],  werte[3], werte[4], werte[5],  werte[6], werte[7], werte[8], werte[9], werte[10]);
        kontoFuellen(zaehler, werte[0],  werte[1], werte[2],  werte[3], werte[4], werte[5],  werte[6], werte[7], werte[8], werte[9], werte[10]);
    }
    /// <summary>
    /// Loads every record of the file text into kontenliste from slot 0. It returns the number of
    /// '_'-separated pieces, which is the record count plus one, because the text ends in '_' and
    /// Split leaves an empty piece after it. Example: "r0_r1_r2_" splits into four pieces, slots 0
    /// to 2 are filled and 4 is returned. Slots at or beyond the count keep whatever they held
    /// before.
    /// </summary>
    public static int stringTeilenSaetze(string inhalt)
    {
        int i;
        string[] saetze = null;
        char satzTrenner =  '_';
        char[] unter = {satzTrenner};

        saetze = inhalt.Split(unter);
        // The last piece is skipped as the empty tail after the final '_'. A text that does not
        // end with '_' therefore has its final record left unparsed.
        for(i=0; i<saetze.Length-1; i++){
            stringTeilenFelder(saetze[i], i);
        }
        return saetze.Length;
    }

/// <summary>
/// An empty (null) slot yields the text "False" instead of a number. As a side effect, that slot
/// is then filled with an empty AccountService.
/// </summary>
public static string holenKontonummer(int zaehler){
    string ergebnis = null;
    string wert = null;
    try{
        // An index outside 0 to 1499 throws IndexOutOfRangeException, which this catch does not
        // take.
        wert = kontenliste[zaehler].kontonummer;
        }
        catch (NullReferenceException){
            kontenliste[zaehler] = new AccountService("", "", "", "", "", "", "", "", "", "", "");
            ergebnis = "False";
            return ergebnis;
        }
        return wert;
}
//gibt den String von Der Konto-Spalte[zaehler] im Kontenobjekt zurück
public static String holenKonto(int zaehler){
    
        string ergebnis = null;
        string wert = null;
        try{
        // Unlike holenKontonummer, this getter leaves a null slot null. Only
        // NullReferenceException is caught, so an out-of-range index still throws.
        wert = kontenliste[zaehler].konto;
        }
        catch(NullReferenceException){
            ergebnis = "False";
            return ergebnis;
        }
        return wert;
}

/// <summary>
/// Returns the abrechnungskonto field of slot zaehler, or the text "False" when the slot is null.
/// The slot stays null, and an out-of-range index throws.
/// </summary>
public static String holenAbrechnungskonto(int zaehler){
    
        string ergebnis = null;
        string wert = null;
        try{
        wert = kontenliste[zaehler].abrechnungskonto;
        }
        catch(NullReferenceException){
            ergebnis = "False";
            return ergebnis;
        }
        return wert;
}
//gibt den String von Kontenart[zaehler] im Kontenobjekt zurück
public static String holenKontenart(int zaehler){
    
        string ergebnis = null;
        string wert = null;
        try{
        wert = kontenliste[zaehler].kontenart;
        }
        catch(NullReferenceException){
            ergebnis = "False";
            return ergebnis;
        }
        return wert;
}
//gibt den String von kgLSt[zaehler] im Kontenobjekt zurück
public static String holenKg_l_st(int zaehler){
    
        string ergebnis = null;
        string wert = null;
        try{
        wert = kontenliste[zaehler].kg_l_st;
        }
        catch(NullReferenceException){
            ergebnis = "False";
            return ergebnis;
        }
        return wert;
}
//gibt den String von Kontengruppe[zaehler] im Kontenobjekt zurück
public static string holenKontengruppe(int zaehler){
        string ergebnis = null;
        string wert = null;
        try{
        wert = kontenliste[zaehler].kontengruppe;
        }
        catch(Exception){
            ergebnis = "False";
            return ergebnis;
        }
        return wert;
}
//gibt den String von Art abschrArt[zaehler] im Kontenobjekt zurück
public static String holenAbschrArt(int zaehler){   
        string wert = null;
        // There is no catch here or in the four getters below. A null slot throws
        // NullReferenceException, and an out-of-range index throws as well.
        wert = kontenliste[zaehler].abschrArt;
        return wert;
}
//gibt den String von Abschreibung abschrBetrag[zaehler] im Kontenobjekt zurück
public static String holenAbschrBetrag(int zaehler){   
        string wert = null;
        wert = kontenliste[zaehler].abschrBetrag;
        return wert;
}
//gibt den String von Beginn abschrBeginn[zaehler] im Kontenobjekt zurück
public static String holenAbschrBeginn(int zaehler){   
        string wert = null;
        wert = kontenliste[zaehler].abschrBeginn;
        return wert;
}

//gibt den String von Dauer abschrDauer[zaehler] im Kontenobjekt zurück
public static String holenAbschrDauer(int zaehler){   
        string wert = null;
        wert = kontenliste[zaehler].abschrDauer;
        return wert;
}

//gibt den String von Prozente abschrProzente[zaehler] im Kontenobjekt zurück
public static String holenAbschrProzente(int zaehler){   
        string wert = null;
        // abschrProzente also holds the pairing marks "wy" and "iy" that loeschenDatensatz and
        // check_ob_korr compare against.
        wert = kontenliste[zaehler].abschrProzente;
        return wert;
}

    /// <summary>
    /// Builds the account file path from system.txt, opened relative to the current working
    /// directory. Line one is the year part and line two is the folder, so lines "J" and "D" give
    /// "D\J_konten.txt". The file is read on every call and only a path is returned; a missing
    /// system.txt throws from the StreamReader constructor, outside any catch.
    /// </summary>
    public static string oeffnenSystem(){

        int i;
        string[] teil = new string[35];
        System.IO.StreamReader kFlDatei=null;
        string zeile=null;
        string kRechDatei, systemOrdner;
        string gVerzeichnis = null;
        string gJahr = null;

        kRechDatei=null;
        systemOrdner=null;

        gVerzeichnis=null;
        gJahr=null;

        i=0;

        kFlDatei=new System.IO.StreamReader("system.txt");

        // Peek returns -1 at the end of the stream, so the lines are stored in teil in order. The
        // array holds at most 35 lines, and only the first two are used.
        while (kFlDatei.Peek() != -1){
            try{
                zeile = kFlDatei.ReadLine();
                teil[i]=zeile;
            i = i;
            i = i + 1;
            }
            catch (Exception e){
                teil[i] = zeile;
            i = i;
            i = i + 1;
            }            
        }
        gJahr = teil[0];
        systemOrdner = teil[1];
        kRechDatei= systemOrdner +"\\"+ gJahr +"_konten.txt";
        kFlDatei.Close();
        return kRechDatei;
    }

    /// <summary>
    /// Returns the whole text of dateiName, or the lowercase text "false" when any exception
    /// occurs, for example a missing file. A file whose content is exactly "false" looks the same
    /// to callers: importKonten compares against that text, and stringTeilenSaetze reads it as zero
    /// records.
    /// </summary>
    public static string oeffnenDatei(string dateiName)
    {
        System.IO.StreamReader hierDateiName = null;
        string ergebnis = null;
        string inhalt = null;

        ergebnis = null;
        try{
        hierDateiName=new System.IO.StreamReader(dateiName);
        inhalt = hierDateiName.ReadToEnd();
        hierDateiName.Close();
        ergebnis = inhalt;
        }
        catch(Exception){
            ergebnis = "false";
        }
        return ergebnis;
    }

    /// <summary>
    /// Reloads the file and returns the slot of the first record whose kontonummer equals
    /// suchKontonummer by value. Without a match the result is anfang-2, the last record's index:
    /// with 5 records anfang is 6 and 4 is returned, and with an empty file the result is -1. A
    /// miss and a match in the last slot give the same value.
    /// </summary>
    public static int suchenDatensatz(string suchKontonummer){
        int i, ergebnis, anfang;
        string vKontonummer, kontorPfad;
        string inhalt = null;
        kontorPfad = null;
        vKontonummer = null;
        string kontoDatei = null;

        kontoDatei=oeffnenSystem();
        kontorPfad=oeffnenDatei(kontoDatei);
        anfang= stringTeilenSaetze(kontorPfad);

        vKontonummer = suchKontonummer;
        ergebnis = anfang-2;

        for(i=0; i<anfang-1; i++){
            inhalt = kontenliste[i].kontonummer;
            if(inhalt==vKontonummer){
                ergebnis=i;
                break;
            }
        }
        return ergebnis;
    }

    /// <summary>
    /// Removes the record in slot zeileLoeschen from memory and file. If that record carries "wy"
    /// or "iy", its partner comes first: that is the record with the other mark whose number
    /// matches in all but the last character. The partner's abschrProzente is cleared to "" and the
    /// file is written with that change. Then every later slot moves down one place, and the file
    /// is rewritten with one record fewer.
    /// </summary>
    public static void loeschenDatensatz(int zeileLoeschen){
            int i, fileNr, anfang;
            string ueberschrArt;
            string kontoDatei=null;
            int rest, anfangSich;
            string inhalt;
            string kontoID = null;
            string kKonto = null;
            string kAbrechnungskonto = null;
            string kKontenart = null;
            string kKg_l_st = null;
            string kKontengruppe = null;
            string kAbschrArt = null;
            string kAbschrBetrag = null;
            string kAbschrBeginn = null;
            string kAbschrDauer = null;
            string kAbschrProzente = null;

            kKonto = null;
            kAbrechnungskonto = null;
            kKontenart = null;
            kKg_l_st = null;
            kKontengruppe = null;
            kAbschrArt = null;
            kAbschrBetrag = null;
            kAbschrBeginn = null;
            kAbschrDauer = null;
            kAbschrProzente  = null;

            kontoID = null;
	        kontoDatei=oeffnenSystem();

            inhalt=oeffnenDatei(kontoDatei);

            // anfang is the record count plus one. The shift below runs while i is below anfang-2,
            // the last index, and the final write stops at anfang-3.
            anfang = stringTeilenSaetze(inhalt);
            i = zeileLoeschen;
        
            // holenAbschrProzente has no catch, so zeileLoeschen must name a filled slot. A slot
            // past the loaded records can be null or hold an older object.
            kAbschrProzente= holenAbschrProzente(i);
            if(kAbschrProzente=="wy"){
                ueberschrArt = holenKontonummer(i);
                // suchKorrKontoI scans slots 0 to anfang-2, which covers every loaded record, for
                // an "iy" record whose number equals this one's without the last character. It
                // returns "" when none exists.
                kontoID = suchKorrKontoI(anfang-1,ueberschrArt);
                // suchenDatensatz reloads the same unchanged file into the array, so the slot
                // indexes used here still point at the same records.
                fileNr = suchenDatensatz(kontoID);
                kKonto = holenKonto(fileNr);
            
            
                kAbrechnungskonto = holenAbrechnungskonto(fileNr);
            
                kKontenart = holenKontenart(fileNr);
                kKg_l_st = holenKg_l_st(fileNr);
                kKontengruppe = holenKontengruppe(fileNr);
                kAbschrArt = holenAbschrArt(fileNr);
                kAbschrBetrag = holenAbschrBetrag(fileNr);
                kAbschrBeginn = holenAbschrBeginn(fileNr);
                kAbschrDauer = holenAbschrDauer(fileNr);


                // Without a partner in the chart, suchenDatensatz would name the last record.
                if(kontoID != ""){
                // All of the partner's fields are written back unchanged except abschrProzente,
                // which becomes "", so the partner no longer counts as paired.
                kontoFuellen(fileNr,kontoID, kKonto, kAbrechnungskonto, kKontenart, kKg_l_st, kKontengruppe, kAbschrArt, kAbschrBetrag, kAbschrBeginn, kAbschrDauer, "");
                // This write happens before the shift and covers all anfang-1 records. The later
                // write stores the same partner change again.
                dateiKontoSchreiben(anfang-2, kontoDatei);
                }
            }
            // Mirror case: an "iy" record looks for its "wy" partner with suchKorrKontoW.
            if(kAbschrProzente=="iy"){
                    ueberschrArt = holenKontonummer(i);
                    kontoID = suchKorrKontoW(anfang-1,ueberschrArt);
                    fileNr = suchenDatensatz(kontoID);
                    kKonto = holenKonto(fileNr);
                    
                    
                    kAbrechnungskonto = holenAbrechnungskonto(fileNr);               
                    kKontenart = holenKontenart(fileNr);
                    kKg_l_st = holenKg_l_st(fileNr);
                    kKontengruppe = holenKontengruppe(fileNr);
                    kAbschrArt = holenAbschrArt(fileNr);
                    kAbschrBetrag = holenAbschrBetrag(fileNr);
                    kAbschrBeginn = holenAbschrBeginn(fileNr);
                    kAbschrDauer = holenAbschrDauer(fileNr);


                    if(kontoID != ""){
                    kontoFuellen(fileNr,kontoID, kKonto, kAbrechnungskonto, kKontenart, kKg_l_st, kKontengruppe, kAbschrArt, kAbschrBetrag, kAbschrBeginn, kAbschrDauer, "");
                    dateiKontoSchreiben(anfang-2, kontoDatei);
                    }
            }
            rest = i;
            // rest equals i at the top of every pass, so each pass copies slot i+1 into slot i,
            // and the second assignment stores slot i into itself. Example: 4 records (anfang 5),
            // deleting slot 1: slot 1 takes slot 2, slot 2 takes slot 3, and slot 3 still refers
            // to the same object as slot 2.
            for(i=i; i<(anfang-2); i++){
                anfangSich = rest;
                kontenliste[rest]=kontenliste[i+1];
                kontenliste[i]=kontenliste[anfangSich];
                rest = i + 1;
            }

            // anfang-3 is the new last index. With 4 records, slots 0 to 2 are written, so the
            // file now holds 3.
            dateiKontoSchreiben(anfang-3,kontoDatei);

            // The old last slot still points at the record now in the slot before it. It gets an
            // empty record of its own, so that it does not show up as a duplicate in memory.
            kontenliste[anfang-2] = new AccountService("","","","","","","","","","","");
    }

    /// <summary>
    /// Maps an error code to a German message box with an OK button and returns false. Codes 1 to
    /// 33 each show their own text. Any other value, such as 0, shows nothing and returns true, so
    /// true means no message was shown.
    /// </summary>
    public static bool check(int position)
    {
        switch(position){
            case 1:
            MessageBox.Show("Sie haben keine Kontonummer eingegeben", "Meldung", MessageBoxButtons.OK);
            return false;

            case 2:
            MessageBox.Show("Sie haben keine Kontenbezeichnung eingegeben", "Meldung", MessageBoxButtons.OK);
            return false;

            case 3:
            MessageBox.Show("Sie haben kein Abrechungskonto eingegeben", "Meldung", MessageBoxButtons.OK);
            return false;

            case 4:
            MessageBox.Show("Kontonummer ist schon vergeben!", "Meldung", MessageBoxButtons.OK);
            return false;

            case 5:
            MessageBox.Show("Angegebenes Abrechungskonto wurde noch nicht erstellt. Bitte erstellen oder Kontenart auf Schlussbilanz oder Anfangsbilanz setzen!", "Meldung", MessageBoxButtons.OK);
            return false;

            case 6:
            MessageBox.Show(("Datei für Konten wurde nicht gefunden."), "Meldung", MessageBoxButtons.OK);
            return false;
            
            case 7:
            MessageBox.Show(("Bitte die Zeichen '.' und '_' nicht verwenden"), "Meldung", MessageBoxButtons.OK);
            return false;

            case 8:
            MessageBox.Show(("Kontonummer nicht gefunden"), "Meldung", MessageBoxButtons.OK);
            return false;

            case 9:
            MessageBox.Show(("Sie müssen ein Konto anklicken!"), "Meldung", MessageBoxButtons.OK);
            return false;

            case 10:
            MessageBox.Show(("Sie müssen erst einen Buchungskreis öffnen!"), "Meldung", MessageBoxButtons.OK);
            return false;

            case 11:
            MessageBox.Show(("Es wurde kein Buchungskreis geöffnet!"), "Meldung", MessageBoxButtons.OK);
            return false;

            case 12:
            MessageBox.Show(("Wenn Sie Bestands-/Abrechnungskonto eingegeben haben, müssen Sie eine Abrechnungsart auswählen"), "Meldung", MessageBoxButtons.OK);
            return false;

            case 13:
            MessageBox.Show(("Sie haben keinen Betrag bei Abschreibung eingegeben"), "Meldung", MessageBoxButtons.OK);
            return false;

            case 14:
            MessageBox.Show(("Sie haben keinen Abschreibungsbeginn eingegeben"), "Meldung", MessageBoxButtons.OK);
            return false;

            case 15:
            MessageBox.Show(("Sie haben keine Abschreibungsdauer eingegeben"), "Meldung", MessageBoxButtons.OK);
            return false;

            case 16:
            MessageBox.Show(("Sie haben keine Abschreibungsprozente eingegeben"), "Meldung", MessageBoxButtons.OK);
            return false;

            case 17:
            MessageBox.Show(("Konto wurde nicht erstellt"), "Meldung", MessageBoxButtons.OK);
            return false;

            case 18:
            MessageBox.Show(("Sie müssen das Jahr auswählen für das die Abrechnung erstellt werden soll"), "Meldung", MessageBoxButtons.OK);
            return false;

            case 19:
            MessageBox.Show(("Die eingegebene Kontonummer besteht bereits, bitte neu eingeben"), "Meldung", MessageBoxButtons.OK);
            return false;

            case 20:
            MessageBox.Show(("Das angegebene korrenspondierende Konto besteht bereits, bitte neu eingeben"), "Meldung", MessageBoxButtons.OK);
            return false;

            case 21:
            MessageBox.Show(("Es ist keine Kontonummer eingegeben, bitte neu eingeben"), "Meldung", MessageBoxButtons.OK);
            return false;

            case 22:
            MessageBox.Show(("Bitte Abrechnungskonto ideell (gemeinwirtschaftlich) eingeben"), "Meldung", MessageBoxButtons.OK);
            return false;

            case 23:
            MessageBox.Show(("Das angegebene Abrechungskonto ideell gibt es nicht!"), "Meldung", MessageBoxButtons.OK);
            return false;

            case 24:
            MessageBox.Show(("Bitte Kontonummer ideell (gemeinwirtschaftlich)eingeben"), "Meldung", MessageBoxButtons.OK);
            return false;

            case 25:
            MessageBox.Show(("Bitte Kontonummer geschäftlich (wirtschaftlich) eingeben"), "Meldung", MessageBoxButtons.OK);
            return false;

            case 26:
            MessageBox.Show(("Bitte Kontenbezeichnung ideell (gemeinwirtschaftlich) eingeben"), "Meldung", MessageBoxButtons.OK);
            return false;
            
            case 27:
            MessageBox.Show(("Bitte Kontenbezeichnung geschäftlich (wirtschaftlich) eingeben"), "Meldung", MessageBoxButtons.OK);
            return false;

            case 28:
            MessageBox.Show(("Bitte Abrechnungskonto geschäftlich (wirtschaftlich) eingeben"), "Meldung", MessageBoxButtons.OK);
            return false;

            case 29:
            MessageBox.Show(("Das angegebene Abrechungskonto (geschäfltich) gibt es nicht!"), "Meldung", MessageBoxButtons.OK);
            return false;

            case 30:
            MessageBox.Show(("Die beiden Kontennummern müssen gleich lang sein und dürfen sich nur mit der letzten Nummen unterscheiden"), "Meldung", MessageBoxButtons.OK);
            return false;

            case 31:
            MessageBox.Show(("Nicht über 100 Prozent eingeben"), "Meldung", MessageBoxButtons.OK);
            return false;

            case 32:
            MessageBox.Show(("Gesamtprozente dürfen nicht unter 'Null' kommen"), "Meldung", MessageBoxButtons.OK);
            return false;

            case 33:
            MessageBox.Show("Die Konten dürfen sich nur auf der letzten Stelle unterscheiden", "Meldung", MessageBoxButtons.OK);
            return false;

            default:
            return true;
        }     
    }
    //überprüft, ob wenn gespeicherte Kontonummer mit gesuchter KNr übereinstimmt
    public static bool checkKontonummer(string suchKontonummer){
        int zaehlerKonto;
        string kontorPfad, kontoDatei;
        string inhalt = null;
        inhalt = null;
        kontoDatei=null;
        kontoDatei=oeffnenSystem();
        kontorPfad=oeffnenDatei(kontoDatei);

        // Compares each loaded record's number with suchKontonummer by value and returns true on
        // the first match. The reload fills every slot from 0 to anfang-2, so holenKontonummer's
        // "False" result for a null slot cannot occur in this range.
        int anfang= stringTeilenSaetze(kontorPfad);
        for(zaehlerKonto=0; zaehlerKonto<anfang-1; zaehlerKonto++){
            if(holenKontonummer(zaehlerKonto)==suchKontonummer){
                return true;
            }
        }  
        return false;
    }
    //überpürft, ob im Kontenfile ein Abrechnungskonto bereits steht
    public static bool checkAbrechnungskonto(string abrechnungskonto){
        int zaehlerKonto;
        string kontorPfad, vKontonummer , kontoDatei;
        string Anzeige;
        vKontonummer = null;
        kontoDatei=null;
        Anzeige = null;
        vKontonummer = abrechnungskonto;
        kontoDatei=oeffnenSystem();
        kontorPfad=oeffnenDatei(kontoDatei);
        // Runs the same scan as checkKontonummer, but the result is inverted: false when a record
        // with that number exists, true when none does. Example: with records 4711 and 4712,
        // "4712" gives false and "9999" gives true.
        int anfang= stringTeilenSaetze(kontorPfad);
        for(zaehlerKonto=0; zaehlerKonto<anfang-1; zaehlerKonto++){
            Anzeige = holenKontonummer(zaehlerKonto);
            if(Anzeige == vKontonummer){
                return false;
            }
        }
        return true;
    }
    //gibt den Index des Kontos zurück, sonst die Anzahl der Konten
    public static int suchenIndexKonto(int anfang, string suchKontonummer){
        int i;
        string vKontonummer;
        vKontonummer = null;
        vKontonummer = suchKontonummer;
        
        // Uses kontenliste as it stands, without reloading, and scans slots 0 to anfang-2. After a
        // full scan i equals anfang-1, so a miss returns anfang itself: with anfang 5 (4 records)
        // the result is 5. With anfang 0 or less no slot is read and 1 is returned.
        for(i=0; i<anfang-1; i++){
            string inhalt = kontenliste[i].kontonummer;
            if(inhalt==vKontonummer){
                return i;
            }
        }
        return i+1;
    }
    //überprüft, ob im String ein Trennzeichen '.' oder '_' steht
    public static bool checkTrennzeichenT(string zahl){
        int zaehlerZahl;
        char kommaT, punktT;
        //char da  werden einzelene zeichen geprüft
        string tException = null;
        tException = null;
        kommaT = '_';
        punktT = '.';

        tException = zahl;
        // Returns true when zahl contains '.' or '_', the field and record separators of the
        // account file. Such a value would split into extra fields or records when the file is
        // read back. A null zahl throws NullReferenceException.
        zaehlerZahl=zahl.IndexOf(punktT);
        if(zaehlerZahl==-1){
            //nichts tun
        }
        else{
            return true;
        }
        zaehlerZahl=zahl.IndexOf(kommaT);
        if(zaehlerZahl==-1){
           //nichts tun
        }
        else{
            return true;
        }
        return false;
    }

    //Globale Variablen  
        public static int holenStart(){
            return intStart;
        }

        public static void setStart(int zaehler){
            intStart = zaehler;
        }
        
        /// <summary>
        /// Returns hier without its last character, so "abc" gives "ab". An empty string throws
        /// ArgumentOutOfRangeException because the length becomes -1, and null throws
        /// NullReferenceException.
        /// </summary>
        public static string buKreisAlt(string hier){
            string ergebnis = null;
            int zLaenge  =  hier.Length;
            ergebnis = hier.Substring(0, zLaenge-1);
            return ergebnis;
        }

    /// <summary>
    /// Copies the text of dateiName unchanged over the account file named by system.txt, without
    /// parsing it. Its records must already use the '.' and '_' format to load later. kontenliste
    /// is not refreshed here; the next method that reloads the file picks up the new content.
    /// </summary>
    public static bool importKonten(string dateiName){
        System.IO.StreamWriter dateiStimm = null;
        string dateiSystem = null;
        string inhalt = null;

        inhalt = oeffnenDatei(dateiName);
        // A chart that cannot be read leaves the account file as it is.
        if(inhalt == "false"){
            return false;
        }
        dateiSystem = oeffnenSystem();
        dateiStimm = new StreamWriter(dateiSystem);
        dateiStimm.Write(inhalt);
        dateiStimm.Close();
        return true;
    }

    /// <summary>
    /// globalFehl is a shared flag that starts false. Only this setter and getFehlAbrech touch it.
    /// </summary>
    public static void setFehlAbrech(bool wertFehl){
        globalFehl = wertFehl;
    }
     public static bool getFehlAbrech(){
        return globalFehl;
    }
    //globale Werte  
        private static int intStart = 0; 

        /// <summary>
        /// Shared store of up to 1500 records, filled from slot 0 on each reload. Slots past the
        /// loaded count keep older objects or stay null. Loading more than 1500 records, or
        /// creating one when 1500 are stored, throws IndexOutOfRangeException.
        /// </summary>
        public static AccountService[] kontenliste = new AccountService[1500];
        
        private static bool globalFehl = false;
        
        /// <summary>
        /// These are used only when writing. stringTeilenFelder and stringTeilenSaetze split on
        /// hard-coded '.' and '_', so changing these fields alone would make written files
        /// unreadable here.
        /// </summary>
        private static string zeichenWortTrenn = ".";
        private static string zeichenSatzTrenn = "_";
        private static string zeichenEnde = "end";

        /// <summary>
        /// These private record fields are read and written through the static helpers above. Their
        /// position in the file follows the constructor's z1 to z11 order.
        /// </summary>
        private string kontenart;
        private string kg_l_st;
        private string abschrArt;
        private string abschrBetrag;
        private string abschrBeginn;
        private string abschrDauer;
        private string abschrProzente;

        public string kontonummer;
        public string konto;
        public string kontengruppe;
        public string abrechnungskonto;

    //Konten-Objekt
     public AccountService(string z1, string z2, string z3, string z4, string z5, string z6, string z7, string z8, string z9, string z10, string z11){
        kontonummer=z1;
        konto=z2;
        kg_l_st=z5;
        abrechnungskonto=z3;
        kontenart=z4;
        kontengruppe=z6;
        abschrArt = z7;
        abschrBetrag = z8;
        abschrBeginn = z9;
        abschrDauer = z10;
        abschrProzente = z11;
    }

    /// <summary>
    /// Unpairs two accounts. Each record is deleted and then re-created at the end of the file with
    /// abschrProzente set to "nein". The record at konto is read only after konKorr has been
    /// deleted and re-appended, and by then the slots above konKorr have moved down by one. The
    /// result is always false.
    /// </summary>
    public static bool aufhVerbKorr(int konKorr, int konto){
        string vKontonummer, vKonto, vAbrechnungskonto, vKontenart, vKg_l_st, vKontengruppe, vAbschrArt, vAbschrBetrag, vAbschrBeginn, vAbschrDauer, vAbschrProzente;
        string kKontonummer, kKonto, kAbrechnungskonto, kKontenart, kKg_l_st, kKontengruppe, kAbschrArt, kAbschrBetrag, kAbschrBeginn, kAbschrDauer, kAbschrProzente;

        kKontonummer = null;
        kKonto = null;
        kAbrechnungskonto = null;
        kKontenart = null;
        kKg_l_st = null;
        kKontengruppe = null;
        kAbschrArt = null;
        kAbschrBetrag = null;
        kAbschrBeginn = null;
        kAbschrDauer = null;
        kAbschrProzente = null;

        vKontonummer = null;
        vKonto = null;
        vAbrechnungskonto = null;
        vKontenart = null;
        vKg_l_st = null;
        vKontengruppe = null;
        vAbschrArt = null;
        vAbschrBetrag = null;
        vAbschrBeginn = null;
        vAbschrDauer = null;
        vAbschrProzente = null;

        kKontonummer = holenKontonummer(konKorr);
        kKonto = holenKonto(konKorr);
        kAbrechnungskonto = holenAbrechnungskonto(konKorr);
        kKontenart = holenKontenart(konKorr);
        kKg_l_st = holenKg_l_st(konKorr);
        kKontengruppe = holenKontengruppe(konKorr);
        kAbschrArt = holenAbschrArt(konKorr);
        kAbschrBetrag = holenAbschrBetrag(konKorr);
        kAbschrBeginn = holenAbschrBeginn(konKorr);
        kAbschrDauer = holenAbschrDauer(konKorr);
        kAbschrProzente = "nein";
        // loeschenDatensatz may also clear the partner's mark in the file before the re-create
        // below.
        loeschenDatensatz(konKorr); 
    
        kontoErstellen(kKontonummer, kKonto, kAbrechnungskonto, kKontenart, kKg_l_st, kKontengruppe, kAbschrArt, kAbschrBetrag, kAbschrBeginn, kAbschrDauer, kAbschrProzente);

        vKontonummer = holenKontonummer(konto);
        vKonto = holenKonto(konto);
        vAbrechnungskonto = holenAbrechnungskonto(konto);
        vKontenart = holenKontenart(konto);
        vKg_l_st = holenKg_l_st(konto);
        vKontengruppe = holenKontengruppe(konto);
        vAbschrArt = holenAbschrArt(konto);
        vAbschrBetrag = holenAbschrBetrag(konto);
        vAbschrBeginn = holenAbschrBeginn(konto);
        vAbschrDauer = holenAbschrDauer(konto);
        vAbschrProzente = "nein";
        loeschenDatensatz(konto); 

        kontoErstellen(vKontonummer, vKonto, vAbrechnungskonto, vKontenart, vKg_l_st, vKontengruppe, vAbschrArt, vAbschrBetrag, vAbschrBeginn, vAbschrDauer, vAbschrProzente);
        return false;
    }

    /// <summary>
    /// Finds kontoNummer with suchenIndexKonto over the current array and classifies it by its
    /// mark: 1 for "iy", 0 for "wy", 2 otherwise. A miss yields index anfang, whose slot is read
    /// too. A null slot or an index past the array is caught and gives 2, and an older object left
    /// there is judged by its own mark.
    /// </summary>
    public static int check_ob_korr(int anfang, string kontoNummer){
        string inhalt = null;
        int zaehlerKonto = suchenIndexKonto(anfang, kontoNummer);
        try{
        inhalt = kontenliste[zaehlerKonto].abschrProzente;
        }
        catch(Exception){
            inhalt = null;
            return 2;
        }
        if(inhalt=="iy"){
            return 1;   //korresp. Konto iy
        }
        else if(inhalt=="wy"){
            return 0;  //Hauptkonto wy
        }
        else{
            return 2;
        }
    }


    //überprüft, ob sich zwei Kontonummern nicht nur in der letzten Stelle unterscheiden
    public static bool checkKNr_w_i(string wert, string inhalt){
       // Returns false only when both numbers have the same length and agree in every character
       // but the last. "4711" with "4712" gives false; "4711" with "4721" or with "471" gives
       // true. Two empty strings throw ArgumentOutOfRangeException from Substring.
       int laengeI = inhalt.Length;
       int laengeW = wert.Length;
        if(laengeW!=laengeI){
            return true;
        }
        // Past the length check both lengths are equal, so cutting laengeI-1 from wert and
        // laengeW-1 from inhalt removes the same amount.
        string wertVersch = wert.Substring(0, laengeI-1);
        string inhaltVersch = inhalt.Substring(0, laengeW-1);
        if(wertVersch!=inhaltVersch){
            return true;
        }
        return false;       
    }
    //sucht Kontonummer des korrespondierenden Kontos
    public static string suchKorrKontoI(int anfang, string wert){
        int i;
        string wertVersch, inhaltVersch;
        string kontenMarker = null;
        string wertTeil=null;
        string inhaltTeil = null;
        kontenMarker = null;
        wertTeil=null;
        inhaltVersch = null;
        inhaltTeil = null;
        int laengeW = wert.Length;
        // wert needs at least one character, because its last one is dropped: "4711" becomes
        // "471". The scan over slots 0 to anfang-1 returns the first "iy" record whose number,
        // shortened the same way, equals that text, or "" when none does. Every slot in range must
        // be non-null, and an "iy" record with an empty number throws.
        wertTeil = wert.Substring(0, laengeW-1);
        for(i=0; i<anfang; i++){
            wertVersch = kontenliste[i].abschrProzente;
            if(wertVersch=="iy"){
                kontenMarker= kontenliste[i].kontonummer;     
                int laengeI = kontenMarker.Length;
                inhaltTeil = kontenMarker.Substring(0, laengeI-1);
                if(wertTeil==inhaltTeil){
                    return kontenMarker;
                }
            }  
        }
            return "";
    }
    /// <summary>
    /// Runs the same search as suchKorrKontoI but matches records marked "wy". loeschenDatensatz
    /// uses it to find the partner of an "iy" record.
    /// </summary>
    public static string suchKorrKontoW(int anfang, string wert){
        int i;
        string wertVersch, inhaltVersch;
        string kontenMarker = null;
        string wertTeil=null;
        string inhaltTeil = null;
        kontenMarker = null;
        wertTeil=null;
        inhaltVersch = null;
        inhaltTeil = null;
        int laengeW = wert.Length;
        wertTeil = wert.Substring(0, laengeW-1);
        for(i=0; i<anfang; i++){
            wertVersch = kontenliste[i].abschrProzente;
            if(wertVersch=="wy"){
                kontenMarker= kontenliste[i].kontonummer;     
                int laengeI = kontenMarker.Length;
                inhaltTeil = kontenMarker.Substring(0, laengeI-1);
                if(wertTeil==inhaltTeil){
                    return kontenMarker;
                }
            }        
        }
        return "";
    }
}
