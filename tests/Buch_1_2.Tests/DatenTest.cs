/*
 * Exercises the data layer through the static members of AccountService, BookingService,
 * TotalAccount and frmAbrechnung; a window is used only to set up the chart, inside
 * KontenrahmenPrivat. Each test creates its own Buecher, so it runs in a fresh temporary folder
 * with the account and journal arrays cleared, and disposing it restores the old working
 * directory. Assertions compare raw file text. An account record ends in '_' and splits its fields
 * with '.'. A journal record also ends in '_' but splits its fields with '~'.
 */
using System.IO;
using Xunit;

namespace Buch_1_2.Tests
{
    /// <summary>Die Dateien der Bücher: Konten, Journal, Buchungsnummern und die Abrechnung eines Kontos.</summary>
    public class DatenTest
    {
        /// <summary>
        /// Gives the count that stringTeilenSaetze derives from the chart file located by
        /// oeffnenSystem; the file is read again on each call, so the result follows every change
        /// made before it.
        /// </summary>
        private static int Konten()
        {
            return AccountService.stringTeilenSaetze(AccountService.oeffnenDatei(AccountService.oeffnenSystem()));
        }

        /// <summary>Rechnet ein Konto ab, wie es frmAbrechnung tut.</summary>
        private static void Abrechnen(string konto)
        {
            // The second argument is the current account count, read fresh from the file.
            frmAbrechnung.abrechnen(konto, Konten());
        }

        [Fact]
        public void KontenWerdenAngehaengtGeaendertUndGeloescht()
        {
            using (Buecher buecher = new Buecher())
            {
                buecher.KontenrahmenPrivat();
                int anzahl = Konten();
                // kontoErstellen has to return the count taken before the append. The new record
                // must land after 8730, the last account of the chart.
                Assert.Equal(anzahl, AccountService.kontoErstellen("7900", "Urlaub", "9800", "Aufwand", "", "Aufwandskonto", "", "", "", "", ""));
                Assert.EndsWith("8730.Gewährte Skonti.9800.Aufwand..Festes Konto......_7900.Urlaub.9800.Aufwand..Aufwandskonto......_", buecher.Datei("Privat_konten.txt"));

                int index = AccountService.suchenDatensatz("6100");
                AccountService.kontoAendern(index, "6100", "Wohnung", "9800", "Aufwand", "", "Aufwandskonto", "", "", "", "", "");
                Assert.Contains("_6100.Wohnung.9800.", buecher.Datei("Privat_konten.txt"));

                AccountService.loeschenDatensatz(index);
                string datei = buecher.Datei("Privat_konten.txt");
                Assert.DoesNotContain("6100.", datei);
                Assert.Contains("_6000.Lebensmittel.9800.Aufwand..Aufwandskonto......_6200.", datei);
                // One account was added and one removed, so the count is back at its starting
                // value.
                Assert.Equal(anzahl, Konten());
                Assert.False(AccountService.checkKontonummer("6100"));
            }
        }

        [Fact]
        public void JournalWirdGeschriebenGeaendertUndBeimLoeschenNeuNummeriert()
        {
            using (new Buecher())
            {
                // With no bookings the count is already 1; counts from this splitter run one above
                // the number of records.
                Assert.Equal(1, BookingService.stringTeilenSaetzeBu(BookingService.oeffnenDateiBu(BookingService.oeffnenSystemBu())));
                BookingService.buchungErstellen("1", "01.02.2026", "", "", "Miete", "6100", "1200", "500", "");
                // An empty quantity and an empty ninth field are written as 0, while the decimal
                // comma of 20,5 and 30,75 stays as typed.
                BookingService.buchungErstellen("2", "03.02.2026", "20,5", "l", "Heizöl", "0500", "1200", "30,75", "19");
                Assert.Equal("1~01.02.2026~0~~Miete~6100~1200~500~0~_2~03.02.2026~20,5~l~Heizöl~0500~1200~30,75~19~_", Buecher.Journal());

                // Index 0 is the first record; changing it rewrites that record in place and
                // leaves booking 2 after it.
                BookingService.BuchungAendernBu(0, "1", "01.02.2026", "", "", "Miete Februar", "6100", "1200", "510", "");
                Assert.StartsWith("1~01.02.2026~0~~Miete Februar~6100~1200~510~0~_", Buecher.Journal());

                // Deleting record 0 renumbers the remaining booking from 2 to 1.
                BookingService.loeschenDatensatzBu(0);
                Assert.Equal("1~03.02.2026~20,5~l~Heizöl~0500~1200~30,75~19~_", Buecher.Journal());
            }
        }

        [Fact]
        public void BuchungsnummerIstDieHoechstePlusEins()
        {
            using (new Buecher())
            {
                Assert.Equal(1, BookingService.buchungsnummerErzeugen());
                BookingService.buchungErstellen("5", "01.02.2026", "", "", "Miete", "6100", "1200", "500", "");
                BookingService.buchungErstellen("2", "02.02.2026", "", "", "Strom", "6200", "1200", "80", "");
                // Five is the highest number, so 6 comes next. This is neither the count plus one
                // (3) nor the last number plus one (3).
                Assert.Equal(6, BookingService.buchungsnummerErzeugen());

                // The next year's journal is shorter: number 2 of this year is free there.
                File.AppendAllText("system.txt", "2027\r\n");
                // The added year line sends the following calls to a 2027 journal, which holds
                // only this booking.
                BookingService.buchungErstellen("1", "01.01.2027", "", "", "Übertrag", "1200", "9000", "100", "");
                Assert.False(BookingService.checkBuchungsnummer("2"));
                // The highest number there is 1, so 2 comes next.
                Assert.Equal(2, BookingService.buchungsnummerErzeugen());
            }
        }

        [Fact]
        public void AbrechnungSummiertSollUndHabenUndZiehtUnterkontenHinauf()
        {
            using (Buecher buecher = new Buecher())
            {
                buecher.KontenrahmenPrivat();
                BookingService.buchungErstellen("1", "01.02.2026", "", "", "Miete", "6100", "1200", "500", "");
                BookingService.buchungErstellen("2", "02.02.2026", "", "", "Erstattung", "1200", "6100", "200", "");
                BookingService.buchungErstellen("3", "03.02.2026", "", "", "Gehalt", "1200", "4000", "2000", "");
                BookingService.buchungErstellen("4", "04.02.2026", "1000", "l", "Heizöl", "0500", "1200", "800", "");
                BookingService.buchungErstellen("5", "05.02.2026", "300", "l", "Verbrauch", "6200", "0500", "240", "");

                Abrechnen("6100");
                // 6100 is debit in booking 1 (500) and credit in booking 2 (200), which gives a
                // debit balance of 300 and no credit balance; each result is read from row 0 of
                // TotalAccount.
                Assert.Equal(500, TotalAccount.holenSummeSoll(0));
                Assert.Equal(200, TotalAccount.holenSummeHaben(0));
                Assert.Equal(300, TotalAccount.holenSaldoSoll(0));
                Assert.Equal(0, TotalAccount.holenSaldoHaben(0));

                Abrechnen("0500");
                // Quantities are summed like amounts. 1000 l come in with booking 4 and 300 l go
                // out with booking 5, leaving 700 l with its unit.
                Assert.Equal(1000, TotalAccount.holenSummeAnzSoll(0));
                Assert.Equal(300, TotalAccount.holenSummeAnzHaben(0));
                Assert.Equal(700, TotalAccount.holenSaldoAnzSoll(0));
                Assert.Equal("l", TotalAccount.holenKg_l_st_ges(0));

                // Gewinn und Verlust: 6100 (300) and 6200 (240) debit, 4000 (2000) credit.
                Abrechnen("9800");
                // These sums are built from sub-account balances, so the doubles are compared to
                // six places. The credit balance is 2000 - 540 = 1460.
                Assert.Equal(540, TotalAccount.holenSummeSoll(0), 6);
                Assert.Equal(2000, TotalAccount.holenSummeHaben(0), 6);
                Assert.Equal(1460, TotalAccount.holenSaldoHaben(0), 6);
            }
        }
    }
}
