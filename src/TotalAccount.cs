/*
 * Computes totals and balances of amounts and quantities for the account whose debit and credit
 * entries were last collected, and stores them in static fields. The array and every index
 * parameter select nothing, so each getter returns the values of the latest computation whatever i
 * is. setDatenAbrKonten must run after DebitAccount.setSollAbrKto and
 * Abrechnungskonto_Haben_2.setHabenAbrKto for the same account, because it reads their filled
 * slots.
 */
using System;

class TotalAccount
{
    //Dienst: Deklaration: Daten des Gesamtabrechnungskontos
    private static TotalAccount[] gesAbrechnungsk = new TotalAccount[1500];
    private static double summeSoll;
    private static double summeHaben;
    private static double summeAnzSoll;
    private static double summeAnzHaben;
    private static double saldoAnzSoll;
    private static double saldoAnzHaben;
    private static double saldoSoll;
    private static double saldoHaben;
    private static string ges_kg_l_st;

    //Dienst: Konstruktor
    public TotalAccount(double sumSoll, double sumHaben, double salSoll, double salHaben, double sumAnzSoll, double sumAnzHaben, double salAnzSoll, double salAnzHaben, string kgLSt)
    {
        //Dienst: Zuweisung der einzelnen Werte
        summeSoll = sumSoll;
        // These targets are static, so creating an instance overwrites the current totals for
        // every caller.
        summeHaben = sumHaben;
        saldoSoll = salSoll;
        saldoHaben = salHaben;
        summeAnzSoll = sumAnzSoll;
        summeAnzHaben = sumAnzHaben;
        saldoAnzSoll = salAnzSoll;
        saldoAnzHaben = salAnzHaben;
        ges_kg_l_st = kgLSt;
    }

    //Dienst: set-Methode für das Gesamtabrechnungskonto
    public static void gesAbrFuellen(int i, double sumSoll, double sumHaben, double salSoll, double salHaben, double sumAnzSoll, double sumAnzHaben, double salAnzSoll, double salAnzHaben, string kgLSt)
    {
        // i is not used; every call replaces the one shared set of values.
        summeSoll = sumSoll;
        summeHaben = sumHaben;
        summeAnzSoll = sumAnzSoll;
        summeAnzHaben = sumAnzHaben;
        saldoSoll = salSoll;
        saldoHaben = salHaben;
        saldoAnzSoll = salAnzSoll;
        saldoAnzHaben = salAnzHaben;
        ges_kg_l_st = kgLSt;

     }

    //Dienst: Summen und Salden des Abrechnungskontos aus seinen Soll- und Habenbuchungen ermitteln
    public static void setDatenAbrKonten(int i)
    {
        // Sums the formatted amounts and quantities of both collections back into numbers; each
        // balance is the positive difference or 0, so sums Soll 100 and Haben 40 give saldoSoll 60
        // and saldoHaben 0.
        int k;
        double sumSoll = 0, sumHaben = 0, sumAnzSoll = 0, sumAnzHaben = 0;
        string kgLSt = "";

        // suchenAnzahl is evaluated again on every pass, rescanning the array each time.
        for (k = 0; k < DebitAccount.suchenAnzahl(); k++)
        {
            sumSoll = sumSoll + holenZahl(DebitAccount.holenBetrag(k));
            sumAnzSoll = sumAnzSoll + holenZahl(DebitAccount.holenAnzahl(k));
            // Takes the first non-null unit, with debit entries scanned before credit entries; an
            // empty unit leaves kgLSt empty, so the search continues.
            if (kgLSt == "" && DebitAccount.holenKgStL(k) != null)
            {
                kgLSt = DebitAccount.holenKgStL(k);
            }
        }
        for (k = 0; k < Abrechnungskonto_Haben_2.suchenAnzahl(); k++)
        {
            sumHaben = sumHaben + holenZahl(Abrechnungskonto_Haben_2.holenBetrag(k));
            sumAnzHaben = sumAnzHaben + holenZahl(Abrechnungskonto_Haben_2.holenAnzahl(k));
            if (kgLSt == "" && Abrechnungskonto_Haben_2.holenKgStL(k) != null)
            {
                kgLSt = Abrechnungskonto_Haben_2.holenKgStL(k);
            }
        }

        //Dienst: der Saldo steht auf der Seite mit der kleineren Summe, die andere Seite bleibt 0
        gesAbrFuellen(i, sumSoll, sumHaben, Math.Max(sumSoll - sumHaben, 0), Math.Max(sumHaben - sumSoll, 0),
            sumAnzSoll, sumAnzHaben, Math.Max(sumAnzSoll - sumAnzHaben, 0), Math.Max(sumAnzHaben - sumAnzSoll, 0), kgLSt);
    }

    //Dienst: Betrag oder Anzahl als Text in eine Zahl wandeln, leer ist 0
    private static double holenZahl(string text)
    {
        // Trim turns padded blanks and the empty text that holenAnzahl returns for zero into 0
        // before parsing.
        if (text.Trim() == "")
        {
            return 0;
        }
        return System.Convert.ToDouble(text);
    }

    //Dienst: get-Methoden für die Werte im Gesamtabrechnungskonto
    public static double holenSummeSoll(int i)
    {
        // The index is ignored; the value from the latest setDatenAbrKonten or gesAbrFuellen call
        // is returned.
        return summeSoll;
    }

    public static double holenSummeHaben(int i)
    {
        return summeHaben;
    }

    public static double holenSaldoSoll(int i)
    {
        return saldoSoll;
    }

    public static double holenSaldoHaben(int i)
    {
        return saldoHaben;
    }

    public static double holenSummeAnzSoll(int i)
    {
        return summeAnzSoll;
    }

    public static double holenSummeAnzHaben(int i)
    {
        return summeAnzHaben;
    }

    public static double holenSaldoAnzSoll(int i)
    {
        return saldoAnzSoll;
    }

    public static double holenSaldoAnzHaben(int i)
    {
        return saldoAnzHaben;
    }

    public static string holenKg_l_st_ges(int i)
    {
        string temp = null;
        temp = ges_kg_l_st;
        return temp;
    }
}
