/*
 * Keeps the bookings of one booking circle and year in a fixed array of 1500 entries and stores
 * them in a text file, with '~' after each field and '_' after each record. Operations that touch
 * the file first call oeffnenSystemBu to build the path from system.txt, then oeffnenDateiBu to
 * read the text, then stringTeilenSaetzeBu to refill the static journal array. Changes are made in
 * that array, and dateiBuchungSchreiben then rewrites the whole file from entry 0 up to a given
 * index. Because the journal is shared, every read replaces what an earlier call left there, and
 * the holen methods return whatever the latest read put in it. check turns numbered codes into
 * message boxes; checkKonto and verkauf_kauf look up accounts through AccountService.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// Each instance is one journal line. All behaviour is static and works on the shared journal
/// array, and the operations that read the file refill that array before they use it.
/// </summary>
internal class BookingService
{
    //Buch_2
    private string buchungsnummer;
    /// <summary>
    /// Together with buchungsnummer above, these nine fields are written in exactly this order by
    /// dateiBuchungSchreiben, and stringTeilenFelderBu reads them back by position, so reordering
    /// them on one side only breaks loading.
    /// </summary>
    private string datum;
    /// <summary>
    /// A value of 0 stands for no quantity. holenAnzahl shows 0 as an empty string, and
    /// buchungFuellen turns an empty string back into 0, so the value survives a round trip.
    /// </summary>
    private double anzahl;
    private string kg_stk_l;
    private string text;
    private string soll;
    private string haben;
    private double betrag;
    private double mwst;

    //Buch_2
    public static BookingService[] journal=new BookingService[1500];

    //Buch_2
    private static string zeichenWortTrenn = "~";
    /// <summary>
    /// dateiBuchungSchreiben writes these two separators, but stringTeilenSaetzeBu and
    /// stringTeilenFelderBu split on the literal characters '_' and '~'. Changing a value here
    /// without changing those two methods makes the file unreadable.
    /// </summary>
    private static string zeichenSatzTrenn = "_";

    //Buch_2
    public BookingService(string nummer, string tag, string menge, string einheit, string beschreibung, string sollKonto, string habenKonto, string betragEingabe, string mwstEingabe)
    {
        //Buch_2

        buchungsnummer = nummer;
        datum = tag;
        double zahl;
        // The menge argument is not parsed here, so anzahl starts at 0. The callers that pass a
        // real quantity run buchungFuellen right after construction, and that call sets anzahl.
        anzahl = 0;
        kg_stk_l = einheit;
        text = beschreibung;
        soll = sollKonto;
        haben = habenKonto;
        if (betragEingabe != "")
        {
            zahl = Convert.ToDouble(betragEingabe);
        }
        else
        {
            zahl = 0;
        }
        betrag = zahl;
        if (mwstEingabe != "")
        {
            zahl = Convert.ToDouble(mwstEingabe);
        }
        else
        {
            zahl = 0;
        }
        mwst = zahl;
    }
    //Buch_2
    public static bool check(int n)
    {
        // Shows the message for code n with a single OK button and returns false for every code
        // from 1 to 70. Callers use the result as a continue flag, so for any known code they take
        // the branch that stops the action.
        bool weitergehen;

        switch (n)
                {
                    case 1:
                        {
                            //Buchen Bizubuch, Buch_2
                            MessageBox.Show("Bitte Eingaben überprüfen", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 2:
                        {
                            //Buchen Bizubuch, Buch_2
                            MessageBox.Show("Buchungsnummer ist schon vergeben! Auf 'Buchung Neu' gehen", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 3:
                        {
                            //Buchen Bizubuch, Buch_2
                            MessageBox.Show("Sie haben kein Datum eingegeben", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 4:
                        {
                            //Buchen Bizubuch, Buch_2
                            MessageBox.Show("Sie haben keinen Text eingegeben", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 5:
                        {
                            //Buchen Bizubuch, Buch_2
                            MessageBox.Show("Sie haben kein Soll-Konto eingegeben", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 6:
                        {
                            //Buchen Bizubuch, Buch_2
                            MessageBox.Show("Sie haben kein Haben-Konto eingegeben", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 7:
                        {
                            //Buchen Bizubuch, Buch_2
                            MessageBox.Show("Sie haben keinen Betrag eingegeben", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 8:
                        {
                            //Buchen Bizubuch, Buch_2
                            MessageBox.Show("Eines der Konten muss ein Anlagen-/Bestandskonto sein", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 9:
                        {
                            //Buchen Bizubuch, Buch_2
                            MessageBox.Show("Soll- und Haben-Konto haben die gleiche Kontengruppe", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 10:
                        {
                            //Buchen Bizubuch, Buch_2
                            MessageBox.Show("Soll- und Haben-Konto haben die gleiche Kontenart", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 11:
                        {
                            //Buchen Bizubuch, Buch_2
                            MessageBox.Show("Sie müssen erst einen Buchungskreis öffnen, bzw. ein Jahr eingeben oder auswählen", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 12:
                        {
                            //Buchen Bizubuch, Buch_2
                            MessageBox.Show("Sie haben das Konto Mehrwertsteuer nicht im Menue Feste Konton definiert", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 13:
                        {
                            //Buchen Bizubuch, Buch_2
                            MessageBox.Show("Sie haben das Konto Vorsteuer nicht im Menue Feste Konton definiert", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 14:
                        {
                            //Buchen Bizubuch, Buch_2
                            MessageBox.Show("Sie haben das Konto Kundenskonto nicht im Menue Feste Konton definiert", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 15:
                        {
                            //Buchen Bizubuch, Buch_2
                            MessageBox.Show("Sie haben das Konto Lieferantenskonto nicht im Menue Feste Konton definiert", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 16:
                        {
                            //Buchen Bizubuch, Buch_2
                            MessageBox.Show("Bitte die Zeichen '~' und '_' nicht verwenden", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 17:
                        {
                            //Buchen Bizubuch, Buch_2
                            MessageBox.Show("Mehr häufige Buchungen sind nicht möglich", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    // The 1500 in this message matches the length of journal. buchungErstellen and
                    // uebertragBuchungErstellen raise this code when the file already holds the
                    // most records they accept.
                    case 18:
                        {
                            //Buchen Bizubuch, Buch_2
                            MessageBox.Show("Sie konnen nur " + 1500 + " Buchungen pro Buchungskreis und Jahr eingeben", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 19:
                        {
                            //Buchen Bizubuch, Buch_2
                            MessageBox.Show("Mehr feste Buchungen sind nicht hier möglich", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 20:
                        {
                            //Buchen Bizubuch, Buch_2
                            MessageBox.Show("Buchungsnummer nicht gefunden", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 21:
                        {
                            //Buchen Bizubuch, Buch_2
                            MessageBox.Show("Sie müssen erst einen Buchungskreis öffnen", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 22:
                        {
                            //Buchen Bizubuch, Buch_2
                            MessageBox.Show("Anzahl muss aus Zahlen bestehen", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 23:
                        {
                            //Buchen Bizubuch, Buch_2
                            MessageBox.Show("Sie haben eine neue Buchung gewählt, bitte Buchung fortsetzen oder 'Abbrechen' drücken", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 24:
                        {
                            //Buchen Bizubuch, Buch_2
                            MessageBox.Show("Sie haben für die Abschreibungen kein Jahr angegeben!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 25:
                        {
                            //Buchen Bizubuch, Buch_2
                            MessageBox.Show("Sie haben für die Abschreibungen kein Konto angegeben!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 26:
                        {
                            //Buchen Bizubuch, Buch_2
                            MessageBox.Show("Sie haben für die Abschreibungen kein Soll angegeben!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 27:
                        {
                            //Buchen Bizubuch, Buch_2
                            MessageBox.Show("Sie haben für die Abschreibungen kein Haben angegeben!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 28:
                        {
                            //Buchen Bizubuch, Buch_2
                            MessageBox.Show("Sie haben für die Abschreibungen keinen Betrag angegeben!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 29:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("Sollkonto falsch (nicht definiert)!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 30:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("Habenkonto falsch (nicht definiert)!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 31:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("Sie haben kein Jahr angegeben!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 32:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("Bitte das Eröffnungsbilanzkonto anklicken", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 33:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("Es wurde kein Eröffnungsbilanzkonto erstellt!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 34:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("Es wurde kein Aufwandskonto erstellt!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 35:
                        {
                            //Buchen Bizubuch, Buch_2
                            MessageBox.Show("Bitte das Schlussbilanzkonto anklicken", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 36:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("Es wurde kein Abschlussbilanzkonto erstellt!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 37:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("Bitte Betrag eingeben!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 38:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("Sie müssen erst die Mehrwertesteuer Prozente eingeben!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 39:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("Es wurde kein Mehrwertsteuerkonto ggf. auch kein Skontokonto über die Eingabemaske Feste Konten angelegt! Bitte prüfen!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 40:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("Es wurde kein Skontokonto über die Eingabemaske Feste Konten angelegt!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 41:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("Sie müssen entweder einen Netto-, Brutto- oder Gesamtbetrag eingegeben!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 42:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("Sie müssen einen Prozentsatz angeben", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 43:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("Überprüfen Sie bitte die Eingabe", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 44:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("Sie dürfen nur einen Betrag eingeben!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 45:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("Die Eingabe von Mitbuch ist nicht zulässig, wenn Soll- und Habenkonto je ein Ertragskonto sind!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 46:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("Die Eingabe von Mitbuch ist nicht zulässig, wenn das Sollkonto ein Ertrags- und das Habenkonto ein Aufwandskonto ist!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 47:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("Die Eingabe von Mitbuch ist nicht zulässig, wenn das Sollkonto ein Aufwands- und das Habenkonto ein Ertragskonto ist!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 48:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("Die Eingabe von Mitbuch ist nicht zulässig, wenn Soll- und Habenkonto je ein Aufwandskonto sind!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 49:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("Die Eingabe von Mitbuch ist nicht zulässig, wenn weder Soll- noch Habenkonto ein Ertrags-oder Aufwandskonto sind!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 50:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("Sie haben ein Mitbuchkonto (wirtsch/ideell) ausgewählt, das nicht der Eingabe im Soll- bzw. Habenkonto entspricht !", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 51:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("Erst Haben eingeben!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 52:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("Immer erst Soll dann Haben angeben!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 53:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("Wenn Sie MWST-Prozente eingeben und den Betrag teilen wollen, müssen Sie entweder einen Brutto- oder einen Nettobetrag eingeben!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 54:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("Keine Buchungsnummer! Auf 'Buchung Neu' gehen", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 55:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("Betrag falsch! Nur Zahlen eingeben!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    //Buch_2
                    case 56:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("kg_l_st falsch! Eintrag in kg_l_st stimmt nicht mit Vorgabe kg_l_st des Sollkontos überein!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                     //Buch_2
                    case 57:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("kg_l_st falsch! Eintrag in kg_l_st stimmt nicht mit Vorgabe kg_l_st des Habenkontos überein!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    //Buch_2
                    case 58:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("kg_l_st falsch! Für diese Konten ist kein Eintrag in kg_l_st bzw. in Anzahl vorgesehen!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    //Buch_2
                    case 59:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("kg_l_st falsch! Für diese Konten ist kein Eintrag in kg_l_st bzw. in Anzahl vorgesehen!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    //Buch_2
                    case 60:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("kg_l_st falsch! Für dieses Sollkonto ist ein Eintrag in Anzahl und kg_l_st vorgesehen!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    //Buch_2
                    case 61:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("kg_l_st falsch! Für dieses Habenkonto ist ein Eintrag in Anzahl und kg_l_st vorgesehen!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    //Buch_2
                    case 62:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("kg_l_st falsch! Wenn Sie bei kg_l_st einen Eintrag machen, müssen Sie auch bei Anzahl einen Eintrag machen!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    
                    //Buch_2
                    case 63:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("Nichts gefunden!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 64:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("In Anzahl wurde ein Betrag eingegeben! In Kg_l_St nichts", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 65:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("Geht nicht weiter zurück!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 66:
                        {
                            //Buchen Bzizubuch, Buch_2
                            MessageBox.Show("Nicht mehr als 99 Zeilen markieren!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 67:
                        {
                            //Buchen Bzizubuch 
                            MessageBox.Show("Falsche Eingabe!", "Meldung", MessageBoxButtons.OK);
                            weitergehen = false;
                            return weitergehen;
                        }
                    case 68:
                    {
                        //Buchen Bzizubuch 
                        MessageBox.Show("Keine Berechtigung! Erst autorisieren!", "Meldung", MessageBoxButtons.OK);
                        weitergehen = false;
                        return weitergehen;
                    }
                    case 69:
                    {
                        MessageBox.Show("Registrierung nicht mehr möglich! Die Registrierung ist nur innerhalb von 5 Tage nach dem Download möglich. Bitte setzen Sie sich mit uns in Verbindung!", "Meldung", MessageBoxButtons.OK);
                        weitergehen = false;
                        return weitergehen;
                    }
                    case 70:
                    {
                        //Buchen Beleg drucken
                        MessageBox.Show("Erst eine Buchung im Journal markieren!", "Meldung", MessageBoxButtons.OK);
                        weitergehen = false;
                        return weitergehen;
                    }
                }
                //beendet die case-Abfrage mit "default"
                weitergehen = true;
                // Reached only for codes outside 1 to 70, for example 0 or 71. In that case no
                // window appears and the caller is told to go on.
                return weitergehen;
    }
    
    //Buch_2
    public static bool checkBuchungsnummer(string buchungsnummer)
    {
        // Returns true when the given number is already used in the current year's journal, and
        // false when it is free. The comparison is an exact, case-sensitive string match, so "7"
        // and "07" count as different numbers.
        int i, maxDatensatz;
        string system;
        string inhalt;
        string buchungsnummerVergleich = null;
        inhalt = null;
        buchungsnummerVergleich = null;
        system = null;
        // oeffnenSystemBu also sets DatenKlasse.globalJahr and DatenKlasse.globalBuchungskreis, so
        // even this read-only check updates them.
        system = oeffnenSystemBu();
        inhalt = oeffnenDateiBu(system);
        // The count includes the empty piece after the last "_", so it is one more than the number
        // of records. stringTeilenSaetzeBu leaves that trailing slot empty, so it never matches.
        maxDatensatz = stringTeilenSaetzeBu(inhalt);

        for (i = 0; i < maxDatensatz; i++)
        {
            // holenBuchungsnummer returns "False" for a slot it cannot read instead of throwing,
            // so the loop runs through every slot up to maxDatensatz.
            buchungsnummerVergleich = holenBuchungsnummer(i);
            if (buchungsnummerVergleich == buchungsnummer)
            {
                return true;
            }
        }
        return false;
    }

    //Buch_2
    public static int buchungErstellen(string buchungsnummer, string datum, string anzahl, string kg_stk_l, string text, string soll, string haben, string betrag, string mwst)
    {
        // Appends one booking to the current year's file. It rereads the file into journal, fills
        // the first free slot and rewrites the file with the new record as the last one.
        int maxDatensatz, buchenindex;
        string system = null;
        string inhalt = null;
        system = oeffnenSystemBu();
        inhalt = oeffnenDateiBu(system);
        maxDatensatz = stringTeilenSaetzeBu(inhalt);

        // maxDatensatz counts the records plus the empty piece after the last '_'. A file with
        // 1498 records gives 1499, 1499 + 1 equals 1500, and the booking is refused without any
        // write.
        if (maxDatensatz + 1 == 1500)
        {
            check(18);
            // On refusal the result is 1499 and the file is unchanged. On success the result
            // equals the number of records after the write.
            return maxDatensatz;
        }
        // Worked example: with 3 records the split gives 4 pieces, so buchenindex is 3, which is
        // the slot stringTeilenSaetzeBu emptied. An empty file gives 1 piece and index 0.
        buchenindex = maxDatensatz - 1;
        // The new object is filled again by buchungFuellen because the constructor does not parse
        // the quantity. Without the second call, anzahl would be saved as 0.
        journal[buchenindex] = new BookingService(buchungsnummer, datum, anzahl, kg_stk_l, text, soll, haben, betrag, mwst);
        buchungFuellen(buchenindex, buchungsnummer, datum, anzahl, kg_stk_l, text, soll, haben, betrag, mwst);
        // Writing entries 0 through buchenindex stores the old records unchanged, followed by the
        // new one. With 3 old records, 4 records are written.
        dateiBuchungSchreiben(buchenindex, system);
        return maxDatensatz;
    }
    //Buch_2
    /// <summary>
    /// Gibt die nächste freie Buchungsnummer des Jahresjournals zurück: die höchste vergebene
    /// Nummer plus eins, bei leerem Journal 1.
    /// </summary>
    public static int buchungsnummerErzeugen()
    {
        int i, zahl, maxDatensatz;
        int nummer = 0;
        string inhalt = oeffnenDateiBu(oeffnenSystemBu());
        maxDatensatz = stringTeilenSaetzeBu(inhalt);

        // The bound maxDatensatz - 1 leaves out the emptied slot after the last record, and
        // numbers that are not whole numbers, such as "A3", are skipped. Example: "1", "2" and "5"
        // give 6, so a gap in the numbering is not filled.
        for (i = 0; i < maxDatensatz - 1; i++)
        {
            if (Int32.TryParse(journal[i].buchungsnummer, out zahl) && zahl > nummer)
            {
                nummer = zahl;
            }
        }
        return nummer + 1;
    }
    //Buch_2
    public static int uebertragBuchungErstellen(string jahr, string buchungsnummer, string datum, string anzahl, string kg_stk_l, string text, string soll, string haben, string betrag, string mwst)
    {
        // Works like buchungErstellen, but jahr is used as the file path as it stands for both
        // reading and writing. system.txt is not read, DatenKlasse.globalJahr stays unchanged, and
        // journal afterwards holds that file's records.
        int maxDatensatz, buchenindex;
        string inhalt = null;
        inhalt = oeffnenDateiBu(jahr);
        maxDatensatz = stringTeilenSaetzeBu(inhalt);

        if (maxDatensatz + 1 == 1500)
        {
            check(18);
            return maxDatensatz;
        }
        buchenindex = maxDatensatz - 1;
        journal[buchenindex] = new BookingService(buchungsnummer, datum, anzahl, kg_stk_l, text, soll, haben, betrag, mwst);
        buchungFuellen(buchenindex, buchungsnummer, datum, anzahl, kg_stk_l, text, soll, haben, betrag, mwst);
        dateiBuchungSchreiben(buchenindex, jahr);
        return maxDatensatz;
    }
    //Buch_2
    public static void buchungFuellen(int buchenindex, string buchungsnummer, string datum, string anzahl, string kg_l_st, string text, string soll, string haben, string betrag, string mwst)
    {
        // Overwrites every field of an existing journal entry. The slot must already hold an
        // object, or the first assignment throws NullReferenceException; stringTeilenFelderBu and
        // the create methods construct it just before calling here.
        journal[buchenindex].buchungsnummer = buchungsnummer;
        journal[buchenindex].datum = datum;
        double zahl;
        double zahl2;
        if (anzahl != "")
        {
            zahl2 = Convert.ToDouble(anzahl);
        }
        else
        {
            zahl2 = 0;
        }
        journal[buchenindex].anzahl = zahl2;
        journal[buchenindex].kg_stk_l = kg_l_st;
        journal[buchenindex].text = text;
        journal[buchenindex].soll = soll;
        journal[buchenindex].haben = haben;
        if (betrag != "")
        {
            zahl = Convert.ToDouble(betrag);
        }
        else
        {
            zahl = 0;
        }
        journal[buchenindex].betrag = zahl;
        if (mwst != "")
        {
            zahl2 = Convert.ToDouble(mwst);
        }
        else
        {
            zahl2 = 0;
        }
        journal[buchenindex].mwst = zahl2;
    }
    //Buch_2
    public static void dateiBuchungSchreiben(int buchenindex, string system)
    {
        // Rebuilds the whole file from journal entries 0 through buchenindex and replaces its
        // content. Entries after buchenindex are not written, and loeschenDatensatzBu relies on
        // that to drop the last record.
        int i;
        string[] buchung = null;
        string inhaltBuchung = null;
        System.IO.StreamWriter outputFileBuchung = null;
        buchung = new string[1500];
        for (i = 0; i <= buchenindex; i++)
        {
            // Each field is followed by '~' and each record ends with "~_". A booking with number
            // 3, date D, quantity 0, empty unit, text Miete, accounts 4210 and 1200, amount 500
            // and VAT 0 becomes "3~D~0~~Miete~4210~1200~500~0~_".
            buchung[i] = journal[i].buchungsnummer + zeichenWortTrenn + journal[i].datum + zeichenWortTrenn + journal[i].anzahl + zeichenWortTrenn + journal[i].kg_stk_l + zeichenWortTrenn + journal[i].text + zeichenWortTrenn + journal[i].soll + zeichenWortTrenn + journal[i].haben + zeichenWortTrenn + journal[i].betrag + zeichenWortTrenn + journal[i].mwst + zeichenWortTrenn + zeichenSatzTrenn;
            inhaltBuchung = inhaltBuchung + buchung[i];
        }
        // A StreamWriter opened on a path creates the file or truncates an existing one, so the
        // old content is replaced rather than appended to.
        outputFileBuchung = new System.IO.StreamWriter(system);
        // With buchenindex -1 the loop never runs, inhaltBuchung stays null, and TextWriter.Write
        // writes nothing for a null string. The file is then left empty, which is what deleting
        // the only record produces.
        outputFileBuchung.Write(inhaltBuchung);
        outputFileBuchung.Close();
    }
    //Buch_2
    public static string oeffnenSystemBu()
    {
        // Builds the path of the current journal file from system.txt, which is opened relative to
        // the working directory. The first line holds the booking circle, the second the folder,
        // and the last the year part of the file name.
        int i;
        string[] jahr = null;
        System.IO.StreamReader input = null;
        string zeile, pfad, buchungskreis, inhalt;
        string inhaltSystem = null;
        pfad = null;
        inhalt = null;
        buchungskreis = null;
        zeile = null;
        i = 0;
        // The line buffer holds at most 35 lines, so a 36th line in system.txt throws
        // IndexOutOfRangeException.
        jahr = new string[35];

        input = new System.IO.StreamReader("system.txt");
        while (input.Peek() != -1)
        {
            inhaltSystem = input.ReadLine();
            jahr[i] = inhaltSystem;
            i++;
        }
        // maxJahr is the index of the last line read. With exactly two lines it is 1, so the
        // folder line also serves as the year part, and an empty system.txt makes jahr[-1] throw.
        int maxJahr = i - 1;
        buchungskreis = jahr[0];
        pfad = jahr[1];
        zeile = jahr[maxJahr];
        // Example: the lines "K1", "data", "X" and "Y" give data\K1Y_buchen.txt. Any line between
        // the second and the last is not used.
        inhalt = pfad + @"\" + buchungskreis + zeile + "_buchen.txt";
        input.Close();
        // Every caller of this method therefore also sets these two shared values to the year and
        // booking circle read here.
        DatenKlasse.globalJahr = zeile;
        DatenKlasse.globalBuchungskreis = buchungskreis;
        return inhalt;
    }
    //Buch_2
    /**
     * Öffnet eine Datei.
     *
     * @param1: Der Name der Datei die geöffnet werden soll (string)
     * @return: Der Inhalt der Datei, bei einem Fehler ein leerer String
     */
    public static string oeffnenDateiBu(string system)
    {
        System.IO.StreamReader input = null;       //Öffnen der Datei
        string inhalt, istNull;
        string inhaltSystem = null;
        istNull = null;
        try
        {
            // A missing file yields an empty string, so a new year starts with an empty journal. A
            // file that is there but cannot be read raises its error, so that no write replaces it.
            input = new System.IO.StreamReader(system);   //Öffnen der Datei
            inhaltSystem = input.ReadToEnd();    //Öffnen der Datei
            input.Close();                   //Öffnen der Datei
            inhalt = inhaltSystem;
        }
        //Wenn ein Fehler aufgetreten ist.
        catch (Exception ex)
        {
            if (!(ex is System.IO.FileNotFoundException || ex is System.IO.DirectoryNotFoundException))
            {
                // A bare throw keeps the original exception and its stack trace, so an access
                // error stops the caller before any rewrite of the file.
                throw;
            }
            istNull = "";
            inhalt = istNull;
        }
        return inhalt;
    }
    //Buch_2
    public static int stringTeilenSaetzeBu(string zeile)
    {
        // Splits the file text into records and loads each one into journal at the same index,
        // then returns the number of pieces. For "1~…~_2~…~_" the split gives "1~…~", "2~…~" and
        // "", so records go to slots 0 and 1, slot 2 is emptied and the result is 3.
        int i;
        string[] satz;
        char[] zeichenKlammer;
        satz = null;
        zeichenKlammer = null;
        zeichenKlammer = new char[1];
        zeichenKlammer[0] = Convert.ToChar("_");
        satz = zeile.Split(zeichenKlammer);
        // The piece after the final '_' is never parsed, so a record counts only when a '_'
        // follows it. Text containing '_' inside a field would shift all later records, which is
        // why checkTrennzeichen looks for it.
        for (i = 0; i < satz.Length - 1; i++)
        {
            stringTeilenFelderBu(satz[i], i);
        }
        // The slot after the last record is emptied, so a booking left there by a longer journal
        // read before is not taken for one of this file.
        journal[satz.Length - 1] = new BookingService("", "", "", "", "", "", "", "", "");
        // An empty file splits into one empty piece, so the result is 1 and no record is loaded.
        // Callers subtract 1 or 2 from this count to get the number of records or the index of the
        // last one.
        return satz.Length;
    }
    //Buch_2
    public static void stringTeilenFelderBu(string feld, int i)
    {
        // Splits one record on '~'. A record written by dateiBuchungSchreiben yields ten parts,
        // the last one empty; a piece with fewer than nine parts throws IndexOutOfRangeException
        // when the missing parts are read.
        string[] wort;
        char[] zeichenKlammer;
        wort = null;
        zeichenKlammer = null;
        zeichenKlammer = new char[1];
        zeichenKlammer[0] = Convert.ToChar("~");
        wort = feld.Split(zeichenKlammer);
        // The constructor leaves anzahl at 0, so buchungFuellen runs next to parse the stored
        // quantity. The numbers are parsed under the current culture, the same one used when they
        // were written.
        journal[i] = new BookingService(wort[0], wort[1], wort[2], wort[3], wort[4], wort[5], wort[6], wort[7], wort[8]);
        buchungFuellen(i, wort[0], wort[1], wort[2], wort[3], wort[4], wort[5], wort[6], wort[7], wort[8]);
    }

    //Buch_2

    public static string holenBuchungsnummer(int zeileString)
    {
        // Returns the booking number of a slot, or the text "False" when the slot cannot be read.
        try
        {
            return journal[zeileString].buchungsnummer;
        }
        catch (NullReferenceException e)
        {
            // A null slot is replaced by an empty booking, so later reads of that slot see ""
            // instead of throwing.
            journal[zeileString] = new BookingService(("") , ("") , ("") , ("") , ("") , ("") , ("") , ("") , ("") );
            return "False";
        }
        catch (Exception ex)
        {
            // Any other failure, such as an index below 0 or above 1499, also gives "False", and
            // the array is left unchanged.
            return "False";
        }
    }


    /// <summary>
    /// Only NullReferenceException is caught, so an empty slot gives "False", while an index
    /// outside the array still throws IndexOutOfRangeException.
    /// </summary>
    public static string holenDatum(int zeileString)
    {
        try
        {
            return journal[zeileString].datum;
        }
        catch (NullReferenceException e)
        {
            return "False";
        }
    }
    /// <summary>
    /// Zero is returned as "" so that buchungFuellen maps it back to 0. Other values use "#.00":
    /// 2.5 becomes "2.50", or "2,50" under a comma-decimal culture, and 0.5 becomes ".50" because #
    /// drops the leading zero.
    /// </summary>
    public static string holenAnzahl(int zeileString)
    {
        double anzahl;
        string anzahl2 = null;
        try
        {
            anzahl = journal[zeileString].anzahl;
            if (anzahl == 0)
            {
                anzahl2 = "";
                return anzahl2;
            }
            else
            {
                anzahl2 = String.Format("{0:#.00}", anzahl);
            }

            return anzahl2;
        }
        catch (NullReferenceException e)
        {
            return "False";
        }
    }
    /// <summary>
    /// Returns the unit text of a slot, or "False" when the slot holds no object.
    /// </summary>
    public static string holenKgStL(int zeileString)
    {
        try
        {
            return journal[zeileString].kg_stk_l;
        }
        catch (NullReferenceException e)
        {
            return "False";
        }
    }
    /// <summary>
    /// Unlike holenDatum, this has no catch, so a null slot throws NullReferenceException.
    /// holenSoll and holenHaben below behave the same way.
    /// </summary>
    public static string holenText(int zeileString)
    {
        string text = null;
        text=journal[zeileString].text;
        return text;
    }
    /// <summary>
    /// The "#.00" format rounds to two decimals, so 12.3456 becomes "12.35" and 0 becomes ".00".
    /// Values copied through this method in loeschenDatensatzBu are stored back rounded.
    /// </summary>
    public static string holenBetrag(int zeileString)
    {
        string text = null;
        double zahl = journal[zeileString].betrag;
        text = String.Format("{0:#.00}", zahl);
        return text;
    }
    /// <summary>
    /// Uses the same two-decimal format as holenBetrag, so 19 becomes "19.00", or "19,00" under a
    /// comma-decimal culture.
    /// </summary>
    public static string holenMWST(int zeileString)
    {
        string text = null;
        double zahl = journal[zeileString].mwst;
        text = String.Format("{0:#.00}", zahl);
        return text;
    }
    public static string holenSoll(int zeileString)
    {
        string text = null;
        text=journal[zeileString].soll;
        return text;
    }
    public static string holenHaben(int zeileString)
    {
        string text = null;
        text = journal[zeileString].haben;
        return text;
    }
    public static void setzenSoll(string neu)
    {
    }

    //Buch_2

    public static int suchenDatensatzBu(string datensatz)
    {
        // Returns the index of the first entry whose booking number equals datensatz exactly,
        // searching every slot up to maxDatensatz, including the emptied slot after the last
        // record.
        int i, index, maxDatensatz;
        string system, vergleichKontonummer, kontonummerString;
        string inhalt = null;
        kontonummerString = null;
        vergleichKontonummer = null;
        system = null;
        inhalt = null;
        system = oeffnenSystemBu();
        inhalt = oeffnenDateiBu(system);
        maxDatensatz = stringTeilenSaetzeBu(inhalt);

        kontonummerString = datensatz;
        for (i = 0; i < maxDatensatz; i++)
        {
            vergleichKontonummer = journal[i].buchungsnummer;
            if (vergleichKontonummer == kontonummerString)
            {
                index = i;
                return index;
            }
        }
        // check returns false for code 20 after showing its message, so the not-found result is
        // maxDatensatz - 2, the index of the last record. With 3 records that is 2, and with an
        // empty journal it is -1.
        bool weitergehen = check(20);
        if (weitergehen == false)
        {
            index = (maxDatensatz - 2);
        }
        else
        {
            index = i;
        }
        return index;
    }
    /**
     * Diese Funktion löscht einen Datensatz.
     *
     * @param1: Der index des zu löschenden Datensatzes.(int)
     */
    public static void loeschenDatensatzBu(int index)
    {
        // Removes the record at index by moving each later record down by one slot and then
        // rewriting the file one record shorter.
        int i;
        string buchungsnummer;
        int zahl;
        string system = null;
        int maxDatensatz;
        string datumNEU, kg_l_stNEU, textNEU, habenNEU, sollNEU, anzahlNEU, betragNEU, mwstNEU;
        string inhalt = null;
        buchungsnummer = null; datumNEU = null; datumNEU = null; kg_l_stNEU = null; textNEU = null; habenNEU = null; sollNEU = null; anzahlNEU = null; betragNEU=null; mwstNEU = null;
        system = oeffnenSystemBu();
        inhalt = oeffnenDateiBu(system);
        maxDatensatz = stringTeilenSaetzeBu(inhalt);

        //Alle folgenden Datensätze um eins nach vorne verschieben
        int hilfeIndex = index;
        // The loop runs from index up to maxDatensatz - 3 and copies from i + 1, which reaches the
        // last record at maxDatensatz - 2. Deleting that last record runs the loop zero times, and
        // only the shorter write removes it.
        for (i = index; i < maxDatensatz - 2; i++)
        {
            buchungsnummer = holenBuchungsnummer(i + 1);
            datumNEU = holenDatum(i + 1);
            anzahlNEU = holenAnzahl(i + 1);
            kg_l_stNEU = holenKgStL(i + 1);
            textNEU = holenText(i + 1);
            sollNEU = holenSoll(i + 1);
            habenNEU = holenHaben(i + 1);
            betragNEU = holenBetrag(i + 1);
            mwstNEU = holenMWST(i + 1);

            // Each moved booking number is lowered by one, so numbers that were gapless before
            // stay gapless. A number that is not a whole number makes Convert.ToInt32 throw
            // FormatException, and the file is then left unchanged.
            zahl = Convert.ToInt32(buchungsnummer);
            zahl = zahl - 1;
            buchungsnummer = Convert.ToString(zahl);


            // Values go through the holen formatting before being parsed again. An empty quantity
            // stays 0, and amounts keep only two decimals.
            buchungFuellen(i, buchungsnummer, datumNEU, anzahlNEU, kg_l_stNEU, textNEU, sollNEU, habenNEU, betragNEU, mwstNEU);
        }
        // Worked example: 4 records numbered 1 to 4 give maxDatensatz 5. Deleting index 1 moves
        // records 3 and 4 down as numbers 2 and 3, and then writes indices 0 to 2.
        dateiBuchungSchreiben(maxDatensatz - 3, system);
    }
    /**
     * Diese Funktion ändert einen Datensatz.
     *
     * @param1: Der Index des Datensatzes.(int)
     */
    public static void BuchungAendernBu(int index, string buchungsnummer, string datum, string anzahl, string kg_l_st, string text, string soll, string haben, string betrag, string mwst)
    {
        // Rereads the journal so that all other records match the file, then overwrites the entry
        // at index and saves.
        string system = null;
        string inhalt = null;
        system = oeffnenSystemBu();
        inhalt = oeffnenDateiBu(system);
        int maxDatensatz = stringTeilenSaetzeBu(inhalt);

        int j = index;
        buchungFuellen(j, buchungsnummer, datum, anzahl, kg_l_st, text, soll, haben, betrag, mwst);
        // Writes indices 0 through maxDatensatz - 2, which is every record. An index of
        // maxDatensatz - 1 fills the emptied slot, and that slot is not written.
        dateiBuchungSchreiben(maxDatensatz - 2, system);
    }



    //Buch_2

    /**
    * Diese Funktion nimmt von zB. 1200 Bank den Inhalt bis zum Leerzeichen und übergibt den Inhalt
    *
    * @param1: Eingabewert vom Textfeld (string)
    */
    public static string s_h_umwandeln(string eingabe)
    {
        // Keeps the text before the first space, so "1200 Bank" gives "1200". If there is no
        // space, or the text starts with a space (b is -1 or 0), the input is returned unchanged,
        // so " 1200" stays as it is.
        string a = null;
        int b, laenge;
        b = eingabe.IndexOf(" ");

        if (b < 1)
        {
            a = eingabe;
            return a;
        }
        else
        {
            laenge = eingabe.Length;
            a = eingabe.Remove(b, laenge - b);
            return a;
        }
    }

    /**
    * Diese Funktion rechnet pro Mwst den Betrag aus
    *
    * @param1: Eingabewert vom Textfeld (double)
    * @param2: Eingabewert vom Textfeld (double)
    */
    public static double Proz(double nettoBetrag, double mwstDouble)
    {
        // Takes the rate as a percent number, not a fraction: a net amount of 200 at 19 gives 200
        // / 100 * 19 = 38.
        double zwischenwert = nettoBetrag / 100 * mwstDouble;
        return zwischenwert;
    }
    /// <summary>
    /// Extracts the tax contained in a gross amount: 238 at 19 gives 238 / 119 * 19 = 38, which
    /// matches Proz on the net amount of 200. Because these are doubles, a rate of -100 gives
    /// infinity or NaN instead of an exception.
    /// </summary>
    public static double ProzBrutto(double bruttoBetrag, double mwstDouble) 
    {
        double zwischenwert = bruttoBetrag / (100 + mwstDouble) * mwstDouble;
        return zwischenwert;
    }
    /**
    * Übergibt einen Wert, der angibt ob Buchung ein Verkauf(0) oder Kauf(1) ist.
    *
    * @param1: Sollkonto eingegeben im Textfeld 
    * @param2: Habenkonto eingegeben im Textfeld  
    */
    public static int verkauf_kauf(string soll, string haben, bool pruefen)
    {
        // Looks up both accounts by exact number in the account data from AccountService and
        // returns 1 or 0 according to their kind and group. It returns 2 after showing a message
        // when the pair is not allowed.
        int ia;
        string vergleichSoll;
        string vergleichHaben;
        bool recht;
        string system = null;
        string inhalt = null;
        string kkgruppe=null;
        string akgruppe=null;
        string kkart = null;
        string akart = null;
        
        int maxDatensatz;
        system = AccountService.oeffnenSystem();
        inhalt = AccountService.oeffnenDatei(system);
        maxDatensatz = AccountService.stringTeilenSaetze(inhalt);

        // Every account slot is compared, and a later match overwrites an earlier one. A number
        // that is not found leaves both of its values null, which fails every comparison below.
        for (ia = 0; ia < maxDatensatz; ia++)
        {
            vergleichSoll = AccountService.holenKontonummer(ia);
            if (vergleichSoll == soll)
            {
                kkgruppe = AccountService.holenKontengruppe(ia);
                kkart = AccountService.holenKontenart(ia);
            }
            vergleichHaben = AccountService.holenKontonummer(ia);
            if (vergleichHaben == haben)
            {
                akgruppe = AccountService.holenKontengruppe(ia);
                akart = AccountService.holenKontenart(ia);
            }
        }


        // The empty branch means at least one of these conditions holds and the checks go on. If
        // no account is an expense, revenue or asset/stock account, code 8 is shown.
        if ((kkart == "Aufwand") || (kkart == "Ertrag") || (akart == "Aufwand") || (akart == "Ertrag") || (kkgruppe == "Anlagenkonto/Bestandskonto") || (akgruppe == "Anlagenkonto/Bestandskonto"))
        {
        }
        else
        {
            // check returns false for code 8, so this path always returns 2. The same holds for
            // code 10 below.
            recht = check(8);
            if (recht == false)
                return 2;
        }
        // Two revenue accounts or two expense accounts are refused. A mixed pair of revenue and
        // expense passes on to the classification below.
        if ((kkart == "Ertrag") && (akart == "Ertrag"))
        {
            recht = check(10);
            if (recht == false)
                return 2;
        }

        if ((kkart == "Aufwand") && (akart == "Aufwand"))
        {
            recht = check(10);
            if (recht == false)
                return 2;
        }
        // The order of these tests decides the result. Debit asset with credit revenue hits the
        // debit group test and gives 1, while debit revenue with credit asset gets past the first
        // three tests and gives 0.
        if (kkart == "Aufwand")    //Kauf
        {
            return 1;
        }
        if (akart == "Aufwand")   //Kauf
        {
            return 1;
        }
        if (kkgruppe == "Anlagenkonto/Bestandskonto")   //Kauf
        {
            return 1;
        }
        if (akgruppe == "Anlagenkonto/Bestandskonto")    //Verkauf
        {
            return 0;
        }
        else
        {
            return 0;
        }
    }
    /**
    * Übergibt false, wenn man nichts fehlerhaftes eingibt.
    *
    * @param1: Eingabewert vom Textfeld (string)
    */
    public static bool checkTrennzeichen(string eingabe)
    {
        // Returns true when the input holds '~' or '_', the two separators used in the journal
        // file, and false otherwise. "a_b" gives true and "ab" gives false.
        int index;
        sbyte schlecht1, schlecht2;
        bool nichtInOrdnung;
        string eingabe2 = null;
        schlecht2 = 95;   // _
        schlecht1 = 126;  //  ~
        eingabe2 = eingabe;
        index = eingabe.IndexOf((char)schlecht1);
        if (index == -1)
        {
            
            nichtInOrdnung = false;
        }
        else
        {
            nichtInOrdnung = true;
            return nichtInOrdnung;
        }
        index = eingabe.IndexOf((char)schlecht2);
        if (index == -1)
        {
            nichtInOrdnung = false;
        }
        else
        {
            nichtInOrdnung = true;
            return nichtInOrdnung;
        }
        return nichtInOrdnung;
    }
    /**
    * Übergibt true, wenn man nur Zahlen oder nichts eingibt.
    *
    * @param1: Eingabewert vom Textfeld (string)
    */
    public static bool checkZahl(string eingabe)
    {
        double zahl;
        bool erg = true;
        if (eingabe == "")
        {
            return true;
        }
        try
        {
            zahl = Convert.ToDouble(eingabe);  
        }
        catch (Exception ex)
        {
            erg = false;
        }
        return erg;
    }
    /**
    * Übergibt false, wenn Konto korrekt eingegeben wurde.
    *
    * @param1: Eingabewert vom Textfeld (string)
    */
    public static bool checkKonto(string konto)
    {
        // The result depends on where AccountService.suchenIndexKonto puts the account. With zahl
        // = 10, an index from 0 to 8 gives false and an index of 9 or more gives true.
        int i, zahl;
        string system, inhalt;
        system = null;
        inhalt = null;
        system = AccountService.oeffnenSystem();
        inhalt = AccountService.oeffnenDatei(system);
        zahl = AccountService.stringTeilenSaetze(inhalt);

        int nummer = AccountService.suchenIndexKonto(zahl, konto);
        if(nummer+2 > zahl)
        {
            return true;
        }
        return false;
    }
    /**
    * Mache aus . ein ,
    * @param1: Eingabewert vom Textfeld (string)
    */
    public static string umw_Pkt_Komma(string eingabe) 
    {
        // Replaces every dot, so "12.50" becomes "12,50" and "1.234.5" becomes "1,234,5".
        string m=null;
        m = eingabe.Replace('.', ',');
        return m;
    }
    /**
    * Übergibt false, wenn man nur Zahlen eingibt.
    *
    * @param1: Eingabewert vom Textfeld (hier eine Zahl als String)
    */
    public static bool checkBetrag(string eingabe)
    {
        // The meaning is the reverse of checkZahl: true means the text is not a number. An empty
        // string throws FormatException here and gives true, while a null string converts to 0 and
        // gives false.
        double zahl;
        bool erg;
        
        try
        {
            zahl = Convert.ToDouble(eingabe);
        }
        catch (Exception ex)
        {
            erg = true;
            return erg;
        }
        return false;
    }

    /**
    * Löscht den letzten Datensatz.
    *
    * @param1: welcher Datensatz soll gelöscht werden
    */
    public static void letztenDatensatzLoesch(int anzzeile)
    {
        // Empties the slot only in memory; the file is unchanged until a later
        // dateiBuchungSchreiben includes this index. The buchungFuellen call with empty strings
        // sets every number to 0.
        journal[anzzeile] = new BookingService("", "", "", "", "", "", "", "", ""); buchungFuellen(anzzeile, "", "", "", "", "", "", "", "", "");
    }
}
