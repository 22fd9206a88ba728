using System;

/// <summary>
/// Ranks the chart of accounts: level 0 holds accounts with no settlement account, level n+1 the
/// accounts that settle into an account on level n.
/// </summary>
class AccountPlan
{
    //Dienst: Kontenrahmen abarbeiten: level weise das Abrechnungskonto bestimmen und die entsprechenden Konten dafür ermitteln
    private static string[,] planLevel = new string[11, 100];
    private static int[] anzProLevel = new int[11];
    private static string[] listAbrKonten = new string[250];
    private static int z;

    //Dienst: Level
    public AccountPlan() {; }
    static public int setLevel(int anz)
    {
        int i;
        int j, k, l;
        string a = null;
        j = 0;
        //Dienst: Einträge einer früheren Abrechnung mit mehr Konten löschen
        Array.Clear(planLevel, 0, planLevel.Length);

        //Dienst: von unten her level einlesen
        for (i = 0; i < anz - 1; i++)
            {
                a = AccountService.kontenliste[i].abrechnungskonto;
                if (a == "")

                //Dienst: auf Level 0 alle Konten ohne einen Abrechnungskontoeintrag legen
                {
                    planLevel[0, j] = AccountService.kontenliste[i].kontonummer;
                    j = j + 1;
                }
            }

            //Dienst: Anzahl der Konten für jedes Level
            anzProLevel[0] = j;

            j = 0;
            int m = 0;

        //Dienst: für die übrigen Level die Abrechnungskonten im entspr. Level für die Konten aus dem vorherigen Level ermitteln, bis höchstens Level 10 erreicht ist
            for (m = 0; m < 10; m++)
            {
                for (k = 0; k < anzProLevel[m]; k++)
                {
                    for (l = 0; l < anz - 1; l++)
                    {
                        a = AccountService.kontenliste[l].abrechnungskonto;
                        if (a == planLevel[m, k])
                        {
                            planLevel[m + 1, j] = AccountService.kontenliste[l].kontonummer;
                            j = j + 1;
                        }
                    }
                }
                anzProLevel[m + 1] = j;
                j = 0;
            }
        return m;
    }

    //Dienst: einzelne Konten für die Level ermitteln
    public static string holenLevel(int i, int j)
    {
        string temp = null;

        try
        {
            temp = planLevel[i,j];
        }
        catch (NullReferenceException)
        {
            return "False";
        }
        return temp;
    }

    //Dienst: für die Buchung des Kontos die passende Levelstelle im Kontenrahmen suchen
    public static int suchenLevel(string konto)
    {
        int j = -1;
        int l, i;
        string temp;

        for (i = 0; i < 11; i++)
        {
            for (j = 0; j < 10; j++)
            {
                for (l = 0; l < anzProLevel[i]; l++)
                {
                    temp = planLevel[j, l];
                    if (temp == konto)
                    {
                        return j;
                    }
                }
            }
        }
        return j;
    }

    //Dienst: Zuweisung eines Konto zu einem Abrechnungskonto
    public static int setListeAbrKto(string abrKto, int level, int anzKom, int start)
    {
        
        int i, j, k;

        string abrKonto_2 = null;
        string temp, temp_1;

        abrKonto_2 = abrKto;
        z = start;

        for (i = level + 1; i < 11; i++)
        {
            for (j = 0; j < anzProLevel[i]; j++)
            {
                temp = planLevel[i, j];

                k = AccountService.suchenIndexKonto(anzKom, temp);
                temp_1 = AccountService.holenAbrechnungskonto(k); //Abrechnungskonto des jeweiligen Kontos

                // The empty check keeps accounts without a settlement account from matching an
                // empty abrKto.
                if (temp_1 == abrKto && temp_1 !="")
                {
                    listAbrKonten[z] = temp;
                    z = z + 1;

                    // Recursion adds the sub-accounts of temp directly after it; its return value
                    // is not used, so the shared field z carries the position forward.
                    setListeAbrKto(temp, i, anzKom, z);
                }
            }
        }

        return z;
    }

    //Dienst: für jedes Abrechnungskonto fortlaufend die zugeordneten Aufwands- bzw. Ertragskonten bestimmen
    public static int abrechnen(int endeListe, int anz, int anzKom)
    {
        int q;
        string temp = null;
        int i, a;

        string text;
        string abrKto = null;
        double gesSaldoSoll, gesSaldoHaben;
        string tmp_gesSaldoAnzHaben, tmp_gesSaldoSoll, tmp_gesSaldoHaben, tmp_gesSaldoAnzSoll, kontoBez;
        string kg_llg;
        // New transfer postings start at anz-1, which is also the number of postings scanned, so
        // each account also sees the transfers already added.
        q = anz - 1;
        for (i = endeListe; i >= 0; i--)    //für jede Buchung starten wir mit dem weitesten Zweig des Levels
        {                    
            temp = listAbrKonten[i];

            // anzKom is the number of accounts; suchenIndexKonto expects the split count, one more.
            a = AccountService.suchenIndexKonto(anzKom + 1, temp);
            abrKto = AccountService.holenAbrechnungskonto(a);

            DebitAccount.setSollAbrKto(q, temp, a); //Kontensollbuchungen
            Abrechnungskonto_Haben_2.setHabenAbrKto(q, temp); //Kontenhabenbuchungen
            TotalAccount.setDatenAbrKonten(endeListe); //Daten für das Gesamtabrechnungskonto

            //Anlegen der Buchungsetzung für das Gesamtkonto
            gesSaldoSoll = TotalAccount.holenSaldoSoll(a);
            gesSaldoHaben = TotalAccount.holenSaldoHaben(a);
            tmp_gesSaldoSoll = Convert.ToString(gesSaldoSoll);
            tmp_gesSaldoHaben = Convert.ToString(gesSaldoHaben);

            double gesAnzSaldoHaben, gesAnzSaldoSoll;
            gesAnzSaldoSoll = TotalAccount.holenSaldoAnzSoll(a);
            tmp_gesSaldoAnzSoll = Convert.ToString(gesAnzSaldoSoll);
            gesAnzSaldoHaben = TotalAccount.holenSaldoAnzHaben(a);
            tmp_gesSaldoAnzHaben = Convert.ToString(gesAnzSaldoHaben);
            kg_llg = TotalAccount.holenKg_l_st_ges(a);
            a = AccountService.suchenIndexKonto(anzKom + 1, temp);
            kontoBez = AccountService.holenKonto(a);
            text = "Übertrag von " + kontoBez;
            
            // A credit surplus is moved by debiting the sub-account and crediting its settlement
            // account; a debit surplus is posted the other way round. Equal balances produce no
            // posting.
            if (gesSaldoSoll < gesSaldoHaben)
            {
                BookingService.journal[q] = new BookingService("Nr", "", tmp_gesSaldoAnzHaben, kg_llg, text, temp, abrKto, tmp_gesSaldoHaben, "");
                BookingService.buchungFuellen(q, "Nr", "", tmp_gesSaldoAnzHaben, kg_llg, text, temp, abrKto, tmp_gesSaldoHaben, "");
                q = q + 1;
            }
            if (gesSaldoHaben < gesSaldoSoll)
            {
                BookingService.journal[q] = new BookingService("Nr", "", tmp_gesSaldoAnzSoll, kg_llg, text, abrKto, temp, tmp_gesSaldoSoll, "");
                BookingService.buchungFuellen(q, "Nr", "", tmp_gesSaldoAnzSoll, kg_llg, text, abrKto, temp, tmp_gesSaldoSoll, "");
                q = q + 1;
            }
        }
        // Returns the journal position after the last transfer written.
        return q;
    }
}
