/*
 * Collects every booking whose haben field equals a chosen account into a static array of up to
 * 1500 entries, which other code then reads back one field at a time by index. setHabenAbrKto
 * first blanks the entries counted by suchenAnzahl, then scans the first i bookings through
 * BookingService and appends each match at the next free slot. The constructor and habenFuellen
 * together fill a slot. Quantity and unit are kept only when the chosen account or the booking's
 * soll account has a non-empty unit. The array is shared, so each call replaces what the previous
 * call collected.
 */
using System;

class Abrechnungskonto_Haben_2
{
    //Dienst: Deklaration: Kontenhabenbuchungen auf Abrechnungskonto
    private static Abrechnungskonto_Haben_2[] abrechnungskonto_haben = new Abrechnungskonto_Haben_2[1500];
    private string buchungsnummer_h;
    private string datum_h;
    private double anzahl_h;
    private string kg_stk_l_h;
    private string text_h;
    private string soll_h;
    private string haben_h;
    private double betrag_h;

    //Dienst: Konstruktor
    public Abrechnungskonto_Haben_2(string nr, string datum, string anz, string kg_l_stk, string text, string soll, string haben, string bet)
    {
        //Dienst: Zuweisung der einzelnen Werte
        this.buchungsnummer_h = nr;
        this.datum_h = datum;
        if (anz != "")
        {
            this.anzahl_h = Convert.ToDouble(anz);
        }
        else
        {
            this.anzahl_h = 0;
        }
        this.kg_stk_l_h = kg_l_stk;
        this.text_h = text;
        this.soll_h = soll;
        this.haben_h = haben;
        if (bet != "")
        {
            this.betrag_h = Convert.ToDouble(bet);
        }
        else
        {
            this.betrag_h = 0;
        }
        
    }


    //Dienst : set-Methode für die Buchungen der Haben-Konten in eienr eigenen Liste für das Abrechnungskonto
    public static bool setHabenAbrKto(int i, string konto)
    {
        int k;
        int k_1, k_soll;
        string konto_1, kg_l_st="", kg_l_st_habenKonto = "";
        string num_1, datum_1, text_1, soll_1, haben_1, anzahl_1 = "", kg_l_st_1 = null, betrag_1 = "";

        // j is both the next free slot and the number of matches so far: if bookings 1 and 3 of
        // 0..4 match, they land in slots 0 and 1 and j ends at 2.
        int j = 0; //Laufindex im Abrechnungsarray
        int anzH; //Anzahl der Habenbuchungen des ausgewählten Kontos
        konto_1 = konto;

        //Dienst: Löschen der alten Werte im Abrechnungskonto
        anzH = suchenAnzahl();
        // Blanked slots get an empty buchungsnummer, so suchenAnzahl stops at the first one even
        // when this call collects fewer bookings than the last.
        for (k = 0; k < anzH; k++)
        {
            abrechnungskonto_haben[k] = new Abrechnungskonto_Haben_2("", "", "", "", "", "", "", "");
            habenFuellen(k, "", "", "", "", "", "", "", "");
        }

        //Dienst: Öffnen und Lesen der vorhandenen Kontendaten
        string s = AccountService.oeffnenSystem();
        string s_2 = AccountService.oeffnenDatei(s);
        int anzKom = AccountService.stringTeilenSaetze(s_2);

        //Dienst: für optionale Anzahl (ausgewähltes Konto) wird die Kg_l_st ermittelt
        k_soll = AccountService.suchenIndexKonto(anzKom, konto);
        kg_l_st = AccountService.holenKg_l_st(k_soll);
       
        //Dienst: Durchlaufen aller Buchungen
        for (k_1 = 0; k_1 < i; k_1++)
        {
            haben_1 = BookingService.holenHaben(k_1);
            // Only exact string equality with the haben account counts as a match.
            if (haben_1 == konto)
            {
                num_1 = BookingService.holenBuchungsnummer(k_1);
                datum_1 = BookingService.holenDatum(k_1);
               
                text_1 = BookingService.holenText(k_1);
                soll_1 = BookingService.holenSoll(k_1);
                int y = AccountService.suchenIndexKonto(anzKom, soll_1);
                kg_l_st_habenKonto = AccountService.holenKg_l_st(y);
                // If neither account has a unit, anzahl_1 stays empty and is stored as 0, and
                // kg_l_st_1 keeps its previous value, null before the first match and empty after
                // it.
                if (kg_l_st != "" || kg_l_st_habenKonto !="")
                {
                    anzahl_1 = BookingService.holenAnzahl(k_1);
                    kg_l_st_1 = BookingService.holenKgStL(k_1);
                }
                betrag_1 = BookingService.holenBetrag(k_1);
                // The constructor allocates the slot, and habenFuellen then writes the same values
                // into it.
                abrechnungskonto_haben[j] = new Abrechnungskonto_Haben_2(num_1, datum_1, anzahl_1, kg_l_st_1, text_1, soll_1, haben_1, betrag_1);
                habenFuellen(j, num_1, datum_1, anzahl_1, kg_l_st_1, text_1, soll_1, haben_1, betrag_1);
                // Resetting here keeps one booking's quantity and unit from carrying over to a
                // later match whose accounts have no unit.
                kg_l_st_1 = "";
                anzahl_1 = "";
                j = j + 1;
            }
        }
        return true;

    }

    //Dienst: Abspeicherung der Habenbuchungen des Abrechnungskontos
    public static void habenFuellen(int i, string nr, string datum, string anzahl, string kg_l_st, string text, string soll, string haben, string betrag)
    {
        // The slot must already hold an object, which the constructor call before each
        // habenFuellen call provides.
        abrechnungskonto_haben[i].buchungsnummer_h = nr;
        abrechnungskonto_haben[i].datum_h = datum;
        if (anzahl != "")
        {
            abrechnungskonto_haben[i].anzahl_h = Convert.ToDouble(anzahl);
        }
        else
        {
            abrechnungskonto_haben[i].anzahl_h = 0;
        }
        abrechnungskonto_haben[i].kg_stk_l_h = kg_l_st;
        abrechnungskonto_haben[i].text_h = text;
        abrechnungskonto_haben[i].soll_h = soll;
        abrechnungskonto_haben[i].haben_h = haben;
        if (betrag != "")
        {
            abrechnungskonto_haben[i].betrag_h = Convert.ToDouble(betrag);
        }
        else
        {
            abrechnungskonto_haben[i].betrag_h = 0;
        }
    }

    //Dienst: get-Methoden für die Werte des Abrechnungskontos
    public static int suchenAnzahl()
    {
        int i;
        string sn = null;

        // Counts leading filled slots: it stops at the first empty buchungsnummer or null slot,
        // for example 3 when slots 0 to 2 are filled, and returns 1500 when all are filled.
        for (i = 0; i < 1500; i++)
        {
            try
            {
                sn = abrechnungskonto_haben[i].buchungsnummer_h;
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
        // A null slot is replaced by a blank entry so that later reads succeed, but this call
        // still returns null.
        try
        {
            temp = abrechnungskonto_haben[i].buchungsnummer_h;
        }
        catch (NullReferenceException)
        {
            abrechnungskonto_haben[i] = new Abrechnungskonto_Haben_2("", "", "", "", "", "", "", "");
        }

        return temp;
    }

    public static string holenDatum(int i)
    {
        string temp = null;
        temp = abrechnungskonto_haben[i].datum_h;
        return temp;
    }

    public static string holenAnzahl(int i)
    {
        string temp = null;
        double temp_1 = 0;
        temp_1 = abrechnungskonto_haben[i].anzahl_h;
        // Width 4 and '#' drop the leading zero, so 2.5 gives "2.50" and 0.5 gives " .50"; zero
        // becomes an empty string instead of ".00".
        temp = String.Format("{0,4:#.00}", temp_1);

        if (temp_1 == 0)
        {
            temp = "";
        }
        return temp;
    }

    public static string holenKgStL(int i)
    {
        string temp = null;
        try
        {
            // Any exception, including a null slot or an index outside the array, yields null.
            temp = abrechnungskonto_haben[i].kg_stk_l_h;
        }
        catch (Exception)
        {
        }

        return temp;
    }

    public static string holenText(int i)
    {
        string temp = null;
        temp = abrechnungskonto_haben[i].text_h;
        return temp;
    }

    public static string holenBetrag(int i)
    {
        string temp = null;
        double temp_1 = 0;
        temp_1 = abrechnungskonto_haben[i].betrag_h;
        // Right-aligned to width 8, so 12.5 gives "   12.50"; unlike holenAnzahl, zero is not
        // blanked and gives "     .00".
        temp = String.Format("{0,8:#.00}", temp_1);
        return temp;
    }

    public static string holenSoll(int i)
    {
        string temp = null;
        temp = abrechnungskonto_haben[i].soll_h;
        return temp;
    }

    public static string holenHaben(int i)
    {
        string temp = null;
        temp = abrechnungskonto_haben[i].haben_h;
        return temp;
    }

}
