/*
 * Collects every booking whose soll field equals a chosen account into a static array of up to
 * 1500 entries, mirroring the haben collection but with the sides swapped. setSollAbrKto blanks
 * the slots counted by suchenAnzahl, scans the first anz bookings and stores each match at the
 * next free slot through the constructor and sollFuellen. The static getters then return one field
 * of a slot, with amounts and quantities formatted as text. Quantity and unit are copied only when
 * the chosen account or the booking's haben account has a unit, and each call overwrites the
 * previous result.
 */
using System;

class DebitAccount
{
    //Dienst: Deklaration: Kontensollbuchungen auf Abrechnungskonto
    private static DebitAccount[] abrechnungskonto = new DebitAccount[1500];
    private string buchungsnummer_s;
    private string datum_s;
    private double anzahl_s;
    private string kg_stk_l_s;
    private string text_s;
    private string soll_s;
    private string haben_s;
    private double betrag_s;

    //Dienst: Konstruktor
    public DebitAccount(string nr, string datum, string anz, string kg_l_stk, string text, string soll, string haben, string bet)
    {
        //Dienst: Zuweisung der einzelnen Werte
        this.buchungsnummer_s = nr;
        this.datum_s = datum;
        if (anz != "") 
        {
            this.anzahl_s = Convert.ToDouble(anz);
        }
        else
        {
            this.anzahl_s = 0;
        }

        this.kg_stk_l_s = kg_l_stk;
        this.text_s = text;
        this.soll_s = soll;
        this.haben_s = haben;

        if (bet != "")
        {
            this.betrag_s = Convert.ToDouble(bet);
        }
        else
        {
            this.betrag_s = 0;
        }

    }


    //Dienst: set-Methode für die Kontensollbuchungen eines ausgewählten Kontos
    public static bool setSollAbrKto(int anz, string konto, int anzKonten)
    {
        string konto1;
        int anzSoll;
        int k;

        int i, k_soll, x;
        string kg_l_st = "", kg_l_st_habenKonto = "", soll_1, haben_1, datum_1, text_1, anzahl_1 = "", kg_l_st_1 = null, betrag_1 = "", num_1;
        
        konto1 = konto;
        // x is the number of slots filled by the previous call, so only those slots need blanking.
        x = suchenAnzahl();
        anzSoll = 0;

        //Dienst: Löschen der alten Werte im Abrechnungskonto
        for (i = 0; i < x; i++)
        {
            // Blanked slots carry an empty buchungsnummer, which ends the count in suchenAnzahl.
            abrechnungskonto[i] = new DebitAccount("", "", "", "", "", "", "", "");
            sollFuellen(i, "", "", "", "", "", "", "", "");
        }

        //Dienst: Öffnen und Lesen der vorhandenen Daten
        string s = AccountService.oeffnenSystem();
        string s_2 = AccountService.oeffnenDatei(s);
        int anzKom = AccountService.stringTeilenSaetze(s_2);

        //Dienst: für optionale Anzahl (ausgewähltes Konto) wird die Kg_l_st ermittelt
        k_soll = AccountService.suchenIndexKonto(anzKom, konto1);
        kg_l_st = AccountService.holenKg_l_st(k_soll);

        //Dienst: Durchlaufen aller Buchungen
        for (k = 0; k < anz; k++)
        {
            soll_1 = BookingService.holenSoll(k);
            // For debit entries the soll side must match exactly; the haben side is the counter
            // account.
            if (soll_1 == konto1)
            {
                
                num_1 = BookingService.holenBuchungsnummer(k);
                datum_1 = BookingService.holenDatum(k);
                text_1 = BookingService.holenText(k);
                haben_1 = BookingService.holenHaben(k);
                int y = AccountService.suchenIndexKonto(anzKom, haben_1);
                kg_l_st_habenKonto = AccountService.holenKg_l_st(y);
                // When neither account has a unit, the quantity is stored as 0 and the unit stays
                // at its last reset value, null before the first match and empty after it.
                if (kg_l_st != "" || kg_l_st_habenKonto != "")
                {
                    anzahl_1 = BookingService.holenAnzahl(k);
                    kg_l_st_1 = BookingService.holenKgStL(k);
                }

                betrag_1 = BookingService.holenBetrag(k);
                // anzSoll is the next free slot, so matches are packed densely from slot 0 in
                // booking order.
                abrechnungskonto[anzSoll] = new DebitAccount(num_1, datum_1, anzahl_1, kg_l_st_1, text_1, soll_1, haben_1, betrag_1);
                sollFuellen(anzSoll, num_1, datum_1, anzahl_1, kg_l_st_1, text_1, soll_1, haben_1, betrag_1);
                // Resetting here stops quantity and unit from leaking into a later match without a
                // unit.
                anzahl_1 = "";
                kg_l_st_1 = "";
                anzSoll = anzSoll + 1;
            }
        }
        return true;
    }

    //Dienst: Abspeicherung der Kontensollbuchungen eines ausgewählten Kontos
    public static void sollFuellen(int i, string nr, string datum, string anzahl, string kg_l_st, string text, string soll, string haben, string betrag)
    {
        // Requires an object already in slot i, which the preceding constructor call supplies.
        abrechnungskonto[i].buchungsnummer_s = nr;
        abrechnungskonto[i].datum_s = datum;
        if (anzahl != "")
        {
            abrechnungskonto[i].anzahl_s = Convert.ToDouble(anzahl);
        }
        else
        {
            abrechnungskonto[i].anzahl_s = 0;
        }
        abrechnungskonto[i].kg_stk_l_s = kg_l_st;
        abrechnungskonto[i].text_s = text;
        abrechnungskonto[i].soll_s = soll;
        abrechnungskonto[i].haben_s = haben;
        if (betrag != "")
        {
            abrechnungskonto[i].betrag_s = Convert.ToDouble(betrag);
        }
        else
        {
            abrechnungskonto[i].betrag_s = 0;
        }
    }


    //Dienst: get-Methoden für die Werte des Abrechnungskontos
    public static int suchenAnzahl()
    {
        int i;
        string sn = null;

        // Returns the count of leading slots before the first empty buchungsnummer or null slot,
        // up to 1500.
        for (i = 0; i < 1500; i++)
        {
            try
            {
                sn = abrechnungskonto[i].buchungsnummer_s;
                if (sn == "")
                {
                    break;
                }
            }
            catch (NullReferenceException)
            {
                break;
            }
        }
        return i;
    }

    public static string holenBuchungsnummer(int i)
    {
        string temp = null;

        try
        {
            temp = abrechnungskonto[i].buchungsnummer_s;
        }
        catch (NullReferenceException)
        {
            // A null slot is filled with a blank entry for later calls, yet null is returned this
            // time.
            abrechnungskonto[i] = new DebitAccount("", "", "", "", "", "", "", "");
        }
        return temp;
    }

    public static string holenDatum(int i)
    {
        string temp = null;
        temp = abrechnungskonto[i].datum_s;
        return temp;
    }

    public static string holenAnzahl(int i)
    {
        string temp = null;
        double temp_1 = 0;
        temp_1 = abrechnungskonto[i].anzahl_s;
        // Without a width, 2.5 gives "2.50" and 0.5 gives ".50"; zero is returned as an empty
        // string.
        temp = String.Format("{0:#.00}", temp_1);

        if (temp_1 == 0)
        {
            temp = "";
        }
        return temp;
    }

    public static string holenKgStL(int i)
    {
        string temp = null;

        // There is no exception handling here, so a null slot throws NullReferenceException.
        temp = abrechnungskonto[i].kg_stk_l_s;

        return temp;
    }

    public static string holenText(int i)
    {
        string temp = null;
        temp = abrechnungskonto[i].text_s;
        return temp;
    }

    public static string holenBetrag(int i)
    {
        string temp = null;
        double temp_1 = 0;
        temp_1 = abrechnungskonto[i].betrag_s;
        // Width 8 right-aligns, for example "   12.50"; zero gives "     .00".
        temp = String.Format("{0,8:#.00}", temp_1);
        return temp;
    }

    public static string holenSoll(int i)
    {
        string temp = null;
        temp = abrechnungskonto[i].soll_s;
        return temp;
    }

    public static string holenHaben(int i)
    {
        string temp = null;
        temp = abrechnungskonto[i].haben_s;
        return temp;
    }
}
