/*
 * Splits one booking entered in the form into paired postings on an economic ("wirtsch") and a
 * non-commercial ("ideell") account. Variants add a VAT posting, cost-centre co-postings, or both,
 * and the file also loads the fixed accounts and writes the grid rows out. Each split method reads
 * the form's text and combo boxes, asks AccountService.check_ob_korr whether the correspondent
 * account applies, branches on that 0 or 1 into one of two posting orders, and writes every
 * posting through BookingService.buchungErstellen. The first posting of an entry reuses the form's
 * buchungsnummer, and each further posting takes a new number from neueBuchung. The form fields
 * text, and in the VAT variants soll and haben, are overwritten along the way, so later postings
 * in the same call see the changed values. The VAT variants read f_mwst and f_vorst, which
 * holenFesteKonten fetches through Festes_Konto_2.
 */
using System;
using System.Windows.Forms;
using Buch_1_2;

namespace Buch_1_2
{
    public partial class BookingForm : Form
    {
        /// <summary>
        /// Splits an entry with VAT into an economic posting, a VAT posting and a non-commercial
        /// posting, and orders them by the correspondent flag. It returns true only when
        /// verkauf_kauf yields 2. The two missing-account exits and the normal end both return
        /// false, so false alone does not signal an error. Every early exit sets intKennBuch to 9
        /// and skips the grid and header refresh at the end, while any postings already written
        /// stay in place.
        /// </summary>
        public Boolean auslesenTrennenNeuMWST()
        {
            // l holds the return value of the most recent buchungErstellen call. It stays 0 when
            // no posting is written, so setGrid and setzenKopfBu then receive 1.
            Int32 l = 0;
            Int32 anzSaetze;
            Int32 kennKorr = 0;
            String datei;
            String buchungsnummerNeu;
            // altSoll and altHaben keep the form's soll and haben as they were on entry. haben is
            // replaced by the combo box value below, and the VAT switch may overwrite soll or
            // haben with a fixed account, yet several postings still need the values from entry.
            String altSoll, altHaben;

            String ideellSoll, ideellHaben;
            String korrHaben;
            // In this method betrg is the VAT amount from txtMWSTBetrag, while wert and wertW are
            // the amounts from txtBetrag_ideell and txtBetrag_w. The Mitbuch VAT variant further
            // down uses betrg for the economic amount instead and keeps the VAT amount in
            // mwstBetrag.
            String z, wert, wertW, betrg;

            ideellSoll = null;
            ideellHaben = null;
            korrHaben = null;
            wert = null;
            wertW = null;
            betrg = null;
            z = null;
            buchungsnummerNeu = null;

            ideellSoll = txtSoll_ideell.Text;
            ideellHaben = txtHaben_ideell.Text;
            korrHaben = txtKorrK_W.Text;
            wert = txtBetrag_ideell.Text;
            wertW = txtBetrag_w.Text;
            betrg = txtMWSTBetrag.Text;

            // soll is not reloaded from cmbSoll in this method, so the debit account is whatever
            // the form field held before the call. haben, by contrast, is refreshed from cmbHaben
            // before the credit-side check.
            altSoll = soll;
            altHaben = haben;
            //	Öffnen der SVK-Datei
            datei = AccountService.oeffnenDatei(this.dateiKonten);
            //	Teilen des Strings in Kontendatensätze
            anzSaetze = AccountService.stringTeilenSaetze(datei);

            //	Prüfung ob aus korrespondierendem Konto gebucht werden soll
            if (ideellSoll != "")
            {
                // check_ob_korr receives the record count of the freshly split account file and
                // the account to test. Its result picks the switch case below.
                kennKorr = AccountService.check_ob_korr(anzSaetze, soll);
            }

            // haben is set from the combo box before the second check runs, so that check tests
            // the credit account the user chose now, not the one held in the field on entry.
            haben = this.cmbHaben.Text;
            haben = BookingService.s_h_umwandeln(haben);

            // When both ideell fields are filled, this second check overwrites the first, so the
            // credit account decides the case. When neither field is filled, kennKorr stays 0 and
            // neither block below runs, so nothing is posted but the form is still reset.
            if (ideellHaben != "")
            {
                kennKorr = AccountService.check_ob_korr(anzSaetze, haben);
            }

            // z keeps the user's booking text unchanged. Every label below is built from z rather
            // than from text, because text is overwritten with each prefixed label. Otherwise the
            // prefixes would pile up, for example "ideell wirtsch Miete" instead of "ideell
            // Miete".
            z = text;

            // Only 0 and 1 are handled. Any other result from check_ob_korr writes no posting and
            // goes straight to the reset at the end.
            switch (kennKorr)
            {
                //	Es wird auf ideelles Konto und auf wirtschaftliches Konto gebucht
                case 0: 
                    //	Es wird auf beide Konten gebucht
                    if (ideellSoll != "")
                    {
                        // Buchung auf wirtschaftliches Konto
                        text = "wirtsch " + z;
                        // Case 0 starts with the economic posting under the form's own
                        // buchungsnummer. It uses the economic amount wertW and is the only
                        // posting of this block that carries the VAT rate.
                        l = BookingService.buchungErstellen(buchungsnummer, 
                            datum, 
                            anzahl, 
                            kg_l_st,
                            text, 
                            soll, 
                            haben, 
                            wertW,
                            mwst);
                        // Buchung von MWST auf wirtschaftliches Konto
                        text = "MWSt (wirtsch) " + z;
                        // verkauf_kauf looks at the current soll/haben pair. Its result decides
                        // which side of the VAT posting is swapped for a fixed account, or whether
                        // the method stops.
                        Int32 kennzeichenVoSt = BookingService.verkauf_kauf(soll, 
                            haben, 
                            false); 
                        // Case 0 puts f_mwst on the credit side and case 1 puts f_vorst on the
                        // debit side. Case 2 ends the method with true right after the economic
                        // posting, so no VAT or non-commercial posting is written. Any other value
                        // leaves soll and haben as they are, and the VAT posting then uses the
                        // economic pair.
                        switch (kennzeichenVoSt)
                        {
                            case 0:
                                haben = f_mwst;
                                // An empty fixed account stops the entry: check(12) is called,
                                // intKennBuch becomes 9 and false is returned. The economic
                                // posting above has already been written by then.
                                if (haben == "")
                                {
                                    BookingService.check(12);
                                    intKennBuch = 9;
                                    return false;
                                }
                                break;
                            case 1:
                                // soll and haben are form fields, so this replacement outlasts the
                                // method. It is also what the ideellHaben block below sees when
                                // both ideell fields are filled.
                                soll = f_vorst;
                                if (soll == "")
                                {
                                    BookingService.check(13);
                                    intKennBuch = 9;
                                    return false;
                                }
                                break;
                            case 2:
                                intKennBuch = 9;
                                return true;
                        }
                        buchungsnummerNeu = neueBuchung();
                        // The VAT posting gets a new number, the VAT amount from txtMWSTBetrag and
                        // "" as rate. For example, with verkauf_kauf returning 0, it books soll
                        // against f_mwst.
                        l = BookingService.buchungErstellen(buchungsnummerNeu,
                            datum,
                            anzahl,
                            kg_l_st,
                            text,
                            soll,
                            haben, 
                            betrg,
                            "");
                        // A further number is drawn, so the non-commercial posting never shares a
                        // number with the VAT posting.
                        buchungsnummerNeu = neueBuchung();
                        // Buchung auf ideelles Konto
                        text = "ideell " + z;
                        // The non-commercial posting pairs the entered ideell debit account with
                        // altHaben, the credit account the form held on entry, not the combo box
                        // value read above.
                        l = BookingService.buchungErstellen(buchungsnummerNeu,
                            datum,
                            anzahl,
                            kg_l_st,
                            text,
                            ideellSoll, 
                            altHaben, 
                            wert,
                            "");
                    }
                    
                    // This block does not depend on the one above. With both ideell fields filled,
                    // both blocks run in sequence, and this one again uses the form's
                    // buchungsnummer for its first posting, with soll or haben possibly already
                    // replaced by a fixed account.
                    if (ideellHaben != "")
                    {
                        // Buchung auf wirtschaftliches Konto
                        text = "wirtsch " + z;
                        l = BookingService.buchungErstellen(buchungsnummer, 
                            datum,
                            anzahl, 
                            kg_l_st, 
                            text, 
                            soll, 
                            haben, 
                            wertW, 
                            mwst);
                        text = "MWSt (wirtsch) " + z;
                        // Buchung von MWST auf wirtschaftliches Konto
                        Int32 kennzeichenVoSt = BookingService.verkauf_kauf(soll,  
                            haben, 
                            false);
                        // This is the same VAT decision as in the debit-side block. If that block
                        // already replaced haben with f_mwst or soll with f_vorst, the replaced
                        // pair is what verkauf_kauf receives here.
                        switch (kennzeichenVoSt)
                        {
                            case 0:
                                haben = f_mwst;
                                if (haben == "")
                                {
                                    BookingService.check(12);
                                    intKennBuch = 9;
                                    return false;
                                }
                                break;
                            case 1:
                                soll = f_vorst;
                                if (soll == "")
                                {
                                    BookingService.check(13);
                                    intKennBuch = 9;
                                    return false;
                                }
                                break;
                            case 2:
                                intKennBuch = 9;
                                return true;
                        }
                        buchungsnummerNeu = neueBuchung();
                        l = BookingService.buchungErstellen(buchungsnummerNeu, 
                            datum, 
                            anzahl, 
                            kg_l_st, 
                            text, 
                            soll,
                            haben, 
                            betrg, 
                            "");
                        // Buchung auf ideelles Konto
                        buchungsnummerNeu = neueBuchung(); 
                        text = "ideell " + z;
                        // This mirrors the debit-side block: the form's debit account on entry,
                        // altSoll, is booked against the entered ideell credit account for the
                        // non-commercial amount.
                        l = BookingService.buchungErstellen(buchungsnummerNeu, 
                            datum, 
                            anzahl,
                            kg_l_st, 
                            text, 
                            altSoll,
                            ideellHaben, 
                            wert, 
                            "");
                    }
                    break;
                // In case 1 the order is reversed. The non-commercial posting comes first and
                // takes the form's buchungsnummer, and the economic posting follows with a new
                // number.
                case 1: 
                    if (ideellSoll != "")
                    {
                        text = "ideell " + z;
                        // This books altSoll against the combo credit account for the
                        // non-commercial amount wert, without a rate.
                        l = BookingService.buchungErstellen(buchungsnummer, 
                            datum, 
                            anzahl, 
                            kg_l_st, 
                            text, 
                            altSoll, 
                            haben, 
                            wert, 
                            "");
                        buchungsnummerNeu = neueBuchung();
                        text = "wirtsch " + z;
                        // The economic posting uses the correspondent account from txtKorrK_W as
                        // debit instead of soll, with wertW and the rate.
                        l = BookingService.buchungErstellen(buchungsnummerNeu, 
                            datum, 
                            anzahl, 
                            kg_l_st, 
                            text, 
                            korrHaben,
                            haben, 
                            wertW,
                            mwst);
                        text = "MWSt (wirtsch) " + z;
                        // verkauf_kauf still receives soll, not korrHaben. So the VAT side is
                        // decided by the form's debit account, even though the economic posting
                        // above used the correspondent account.
                        Int32 kennzeichenVoSt = BookingService.verkauf_kauf(soll, 
                            haben, 
                            false); 
                        switch (kennzeichenVoSt)
                        {
                            case 0:
                                haben = f_mwst;
                                if (haben == "")
                                {
                                    BookingService.check(12);
                                    intKennBuch = 9;
                                    return false;
                                }
                                break;
                            case 1:
                                soll = f_vorst;
                                if (soll == "")
                                {
                                    BookingService.check(13);
                                    intKennBuch = 9;
                                    return false;
                                }
                                break;
                            case 2:
                                intKennBuch = 9;
                                return true;
                        }
                        buchungsnummerNeu = neueBuchung();
                        // Example: with verkauf_kauf returning 1 and f_vorst filled, this books
                        // f_vorst against the combo credit account for the amount from
                        // txtMWSTBetrag.
                        l = BookingService.buchungErstellen(buchungsnummerNeu, 
                            datum, 
                            anzahl, 
                            kg_l_st, 
                            text,
                            soll,
                            haben, 
                            betrg, 
                            "");
                    }
                    // The credit-side case 1 writes the non-commercial soll/haben pair first under
                    // buchungsnummer. It then books altSoll against the entered ideell credit
                    // account for the economic amount, followed by the VAT posting.
                    if (ideellHaben != "")
                    {
                        text = "ideell " + z; 
                        l = BookingService.buchungErstellen(buchungsnummer, 
                            datum, 
                            anzahl, 
                            kg_l_st, 
                            text, 
                            soll, 
                            haben, 
                            wert, 
                            "");
                        buchungsnummerNeu = neueBuchung();
                        text = "wirtsch " + z; 
                        // The economic posting here carries the rate, while the non-commercial
                        // posting just above passes "".
                        l = BookingService.buchungErstellen(buchungsnummerNeu, 
                            datum, 
                            anzahl,
                            kg_l_st, 
                            text,
                            altSoll, 
                            ideellHaben, 
                            wertW, 
                            mwst);
                        text = "MWSt (wirtsch) " + z;
                        // Buchung von MWST auf wirtschaftliches Konto
                        Int32 kennzeichenVoSt = BookingService.verkauf_kauf(soll, 
                            haben, 
                            false);
                        // Here verkauf_kauf still sees the soll/haben pair of the non-commercial
                        // posting, not altSoll and ideellHaben of the economic posting.
                        switch (kennzeichenVoSt)
                        {
                            case 0:
                                haben = f_mwst;
                                if (haben == "")
                                {
                                    BookingService.check(12);
                                    intKennBuch = 9;
                                    return false;
                                }
                                break;
                            case 1:
                                soll = f_vorst;
                                if (soll == "")
                                {
                                    BookingService.check(13);
                                    intKennBuch = 9;
                                    return false;
                                }
                                break;
                            case 2:
                                intKennBuch = 9;
                                return true;
                        }
                        buchungsnummerNeu = neueBuchung();
                        l = BookingService.buchungErstellen(buchungsnummerNeu, 
                            datum,
                            anzahl, 
                            kg_l_st, 
                            text, 
                            soll, 
                            haben,
                            betrg, 
                            "");
                    }
                    break;
            }

            // setGrid and setzenKopfBu both receive the last buchungErstellen result plus one. The
            // ideell text boxes are cleared before loeschen runs.
            this.setGrid(l + 1);
            this.txtHaben_ideell.Text = "";
            this.txtSoll_ideell.Text = "";

            this.loeschen();
            setzenKopfBu(l + 1);
            // Unlike the calls above, the number returned here is not stored.
            neueBuchung();
            // Normal completion returns false, the same value as the missing-account exits.
            return false;
        }

        /// <summary>
        /// Splits an entry without VAT into economic and non-commercial postings, each followed by
        /// co-postings on the cost centres from txtMitbuchKost and txtMitbuchKost_ideel. Which
        /// co-postings are written depends on the account types of the debit and credit accounts.
        /// Unlike the VAT variants, it works on the local copies konto and kontoHaben, leaves the
        /// form fields soll and haben untouched, has no early exit, and clears kennTeilen at the
        /// end.
        /// </summary>
        public void auslesenTrennenMitbuchNeu()
        {
            String buchungsnummerNeu, mitbuchKost,
                mitbuchKost_i;
            String idealSoll, idealHaben;
            // As in the other split methods, l ends as the result of the last buchungErstellen
            // call and feeds the grid and header refresh.
            Int32 l = 0;
            Int32 satz, anzSaetze;
            Int32 kennKorr = 0;
            String konto, kontoHaben;
            String kontenart, kontenart_h;
            String datei;

            // Betraege umgewandelt
            String wert, wertW;

            String z;

            mitbuchKost = null;
            mitbuchKost_i = null;
            idealSoll = null;
            idealHaben = null;
            konto = null;
            kontoHaben = null;
            kontenart = null;
            kontenart_h = null;
            wert = null;
            wertW = null;
            z = null;
            buchungsnummerNeu = null;

            mitbuchKost = this.txtMitbuchKost.Text;
            mitbuchKost_i = this.txtMitbuchKost_ideel.Text;

            konto = cmbSoll.Text;
            konto = BookingService.s_h_umwandeln(konto);
            // suchenDatensatz finds the record of the debit account, and holenKontenart returns
            // its type. Only the values "Aufwand" and "Ertrag" matter below. This lookup runs
            // before the account file is opened and split further down, while the credit account's
            // lookup runs after it.
            satz = AccountService.suchenDatensatz(konto);
            kontenart = AccountService.holenKontenart(satz);

            idealSoll = this.txtSoll_ideell.Text;
            idealHaben = this.txtHaben_ideell.Text;

            //	Öffnen der SVK-Datei
            datei = AccountService.oeffnenDatei(this.dateiKonten);

            //	Teilen des Strings in Kontendatensätze
            anzSaetze = AccountService.stringTeilenSaetze(datei);

            // The credit-side check runs after this one and overwrites it when both ideell fields
            // are filled.
            if (idealSoll != "")
                kennKorr = AccountService.check_ob_korr(anzSaetze, konto);

            kontoHaben = cmbHaben.Text;
            kontoHaben = BookingService.s_h_umwandeln(kontoHaben);
            if (idealHaben != "")
                kennKorr = AccountService.check_ob_korr(anzSaetze, kontoHaben);

            // kontenart_h is the credit account's type. When neither account has the type
            // "Aufwand" or "Ertrag", no co-posting is written anywhere in this method.
            satz = AccountService.suchenDatensatz(kontoHaben);
            kontenart_h = AccountService.holenKontenart(satz);

            wert = this.txtBetrag_ideell.Text;
            wertW = this.txtBetrag_w.Text;

            // As in the VAT variant, z holds the unprefixed booking text so that each label is
            // built once.
            z = text;

            switch (kennKorr)
            {
                case 0:
                    //	Es wird auf beide Konten gebucht
                    if (idealSoll != "")
                    {
                        // Case 0 writes the economic posting under the form's number first, with
                        // wertW and the rate.
                        text = "wirtsch " + z;
                        l = BookingService.buchungErstellen(buchungsnummer, 
                            datum, 
                            anzahl, 
                            kg_l_st, 
                            text, 
                            konto, 
                            kontoHaben, 
                            wertW, 
                            mwst);

                        // neue Buchungsnummer generieren
                        buchungsnummerNeu = neueBuchung();
                        // The four type checks are separate ifs that share one number. If the
                        // debit type is "Aufwand" and the credit type is "Ertrag", two co-postings
                        // with the same accounts and amount are written under buchungsnummerNeu.
                        // If both types are anything else, none is written.
                        if (kontenart == "Aufwand")
                        {
                            // Each economic co-posting in this block debits the cost centre from
                            // txtMitbuchKost and credits konto, whichever of the four checks
                            // matches.
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl, 
                                kg_l_st, 
                                text, 
                                mitbuchKost, 
                                konto, 
                                wertW, 
                                mwst);
                        }

                        if (kontenart == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl, 
                                kg_l_st, 
                                text, 
                                mitbuchKost, 
                                konto, 
                                wertW,
                                mwst);
                        }

                        if (kontenart_h == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu,
                                datum,
                                anzahl,
                                kg_l_st,
                                text,
                                mitbuchKost,
                                konto,
                                wertW, 
                                mwst);
                        }

                        if (kontenart_h == "Aufwand")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu,
                                datum,
                                anzahl,
                                kg_l_st,
                                text,
                                mitbuchKost,
                                konto,
                                wertW, 
                                mwst);
                        }

                        // The non-commercial posting and its co-postings each get their own new
                        // number, separate from the economic co-postings.
                        buchungsnummerNeu = neueBuchung();

                        text = "ideell " + z;
                        // The VAT rate of the entry is passed on the non-commercial posting too,
                        // unlike the VAT variants, which pass "" there.
                        l = BookingService.buchungErstellen(buchungsnummerNeu, 
                            datum, 
                            anzahl, 
                            kg_l_st, 
                            text, 
                            idealSoll, 
                            kontoHaben, 
                            wert, 
                            mwst);

                        buchungsnummerNeu = neueBuchung();
                        // In the non-commercial co-postings, a matching debit type books
                        // mitbuchKost_i against idealSoll. A matching credit type books idealHaben
                        // against mitbuchKost, the cost centre from txtMitbuchKost, all for the
                        // non-commercial amount wert.
                        if (kontenart == "Aufwand")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl, 
                                kg_l_st, 
                                text, 
                                mitbuchKost_i, 
                                idealSoll, 
                                wert, 
                                mwst);
                        }

                        if (kontenart == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu,
                                datum,
                                anzahl, 
                                kg_l_st, 
                                text, 
                                mitbuchKost_i, 
                                idealSoll,
                                wert,
                                mwst);
                        }

                        // The credit-type co-postings here reverse the direction of the debit-type
                        // ones: the cost centre is credited, not debited.
                        if (kontenart_h == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu,
                                datum,
                                anzahl, 
                                kg_l_st, 
                                text, 
                                idealHaben, 
                                mitbuchKost,
                                wert,
                                mwst);
                        }

                        if (kontenart_h == "Aufwand")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl,
                                kg_l_st, 
                                text,
                                idealHaben, 
                                mitbuchKost,
                                wert, 
                                mwst);
                        }
                    }

                    // The credit-side split follows the same order as the debit side. First comes
                    // the economic posting under buchungsnummer, then its co-postings, then the
                    // non-commercial posting and its co-postings under new numbers.
                    if (idealHaben != "") 
                    {
                        text = "wirtsch " + z;
                        l = BookingService.buchungErstellen(buchungsnummer, 
                            datum, 
                            anzahl, 
                            kg_l_st, 
                            text, 
                            konto, 
                            kontoHaben, 
                            wertW, 
                            mwst);

                        // neue Buchungsnummer generieren
                        buchungsnummerNeu = neueBuchung();
                        if (kontenart == "Aufwand")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl, 
                                kg_l_st, 
                                text, 
                                mitbuchKost, 
                                konto, 
                                wertW, 
                                mwst);
                        }

                        if (kontenart == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl, 
                                kg_l_st, 
                                text, 
                                mitbuchKost, 
                                konto, 
                                wertW, 
                                mwst);
                        }

                        // For the credit-side split, a matching credit type reverses the
                        // direction: kontoHaben is debited and the cost centre credited. A
                        // matching debit type still credits konto.
                        if (kontenart_h == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl, 
                                kg_l_st, 
                                text,
                                kontoHaben, 
                                mitbuchKost, 
                                wertW, 
                                mwst);
                        }

                        if (kontenart_h == "Aufwand")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl, 
                                kg_l_st, 
                                text, 
                                kontoHaben, 
                                mitbuchKost, 
                                wertW, 
                                mwst);
                        }

                        buchungsnummerNeu = neueBuchung();
                        text = "ideell " + z;
                        // The non-commercial posting debits konto, the combo debit account, and
                        // credits the entered ideell credit account, for wert.
                        l = BookingService.buchungErstellen(buchungsnummerNeu,
                            datum, 
                            anzahl, 
                            kg_l_st, 
                            text, 
                            konto, 
                            idealHaben, 
                            wert, 
                            mwst);

                        buchungsnummerNeu = neueBuchung();
                        // All four non-commercial co-postings here have the same shape, idealHaben
                        // against mitbuchKost_i for wert. So two matching types write the same
                        // posting twice under one number.
                        if (kontenart == "Aufwand")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl, 
                                kg_l_st,
                                text,
                                idealHaben, 
                                mitbuchKost_i, 
                                wert,
                                mwst);
                        }

                        if (kontenart == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl,
                                kg_l_st, 
                                text, 
                                idealHaben,
                                mitbuchKost_i, 
                                wert,
                                mwst);
                        }

                        if (kontenart_h == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl,
                                kg_l_st, 
                                text, 
                                idealHaben, 
                                mitbuchKost_i,
                                wert,
                                mwst);
                        }

                        if (kontenart_h == "Aufwand")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl, 
                                kg_l_st, 
                                text,
                                idealHaben,
                                mitbuchKost_i, 
                                wert,
                                mwst);
                        }
                    }
                    break;
                // Case 1 swaps the roles. The posting under the form's number is labelled "ideell"
                // and carries wert. The economic posting with wertW follows, on the entered ideell
                // debit account.
                case 1:
                    if (idealSoll != "")
                    {
                        text = "ideell " + z;
                        // This books konto against kontoHaben for the non-commercial amount. The
                        // rate is still passed here.
                        l = BookingService.buchungErstellen(buchungsnummer, 
                            datum, 
                            anzahl, 
                            kg_l_st, 
                            text, 
                            konto, 
                            kontoHaben, 
                            wert, 
                            mwst);

                        //	Neue Buchungsnummer
                        buchungsnummerNeu = neueBuchung();
                        if (kontenart == "Aufwand")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl, 
                                kg_l_st, 
                                text, 
                                mitbuchKost, 
                                konto,
                                wert,
                                mwst);
                        }

                        if (kontenart == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl,
                                kg_l_st, 
                                text,
                                mitbuchKost,
                                konto, 
                                wert, 
                                mwst);
                        }

                        if (kontenart_h == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl, 
                                kg_l_st,
                                text, 
                                mitbuchKost, 
                                konto,
                                wert,
                                mwst);
                        }

                        if (kontenart_h == "Aufwand")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl,
                                kg_l_st, 
                                text, 
                                mitbuchKost,
                                konto, 
                                wert,
                                mwst);
                        }

                        //	Neue Buchungsnummer
                        buchungsnummerNeu = neueBuchung();
                        text = "wirtsch " + z;
                        // The economic posting moves to the entered ideell debit account
                        // idealSoll, booked against kontoHaben for wertW.
                        l = BookingService.buchungErstellen(buchungsnummerNeu, 
                            datum, 
                            anzahl,
                            kg_l_st,
                            text,
                            idealSoll,
                            kontoHaben, 
                            wertW, 
                            mwst);

                        buchungsnummerNeu = neueBuchung();
                        // With the label now "wirtsch", a matching debit type books mitbuchKost_i
                        // against idealSoll. A matching credit type books idealHaben against
                        // mitbuchKost, all for wertW.
                        if (kontenart == "Aufwand")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl,
                                kg_l_st, 
                                text, 
                                mitbuchKost_i,
                                idealSoll, 
                                wertW, 
                                mwst);
                        }

                        if (kontenart == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl,
                                kg_l_st, 
                                text, 
                                mitbuchKost_i, 
                                idealSoll,
                                wertW, 
                                mwst);
                        }

                        // If only the debit ideell field was filled, idealHaben is still the text
                        // box value here, which may be empty.
                        if (kontenart_h == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl,
                                kg_l_st, 
                                text, 
                                idealHaben, 
                                mitbuchKost, 
                                wertW, 
                                mwst);
                        }

                        if (kontenart_h == "Aufwand")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl, 
                                kg_l_st,
                                text, 
                                idealHaben, 
                                mitbuchKost, 
                                wertW, 
                                mwst);
                        }
                    }

                    // Credit-side case 1 writes the non-commercial konto/kontoHaben posting under
                    // buchungsnummer, then its co-postings, and then the economic posting of konto
                    // against idealHaben with its co-postings.
                    if (idealHaben != "")
                    {
                        text = "ideell " + z;
                        l = BookingService.buchungErstellen(buchungsnummer,
                            datum, 
                            anzahl, 
                            kg_l_st, 
                            text, 
                            konto, 
                            kontoHaben,
                            wert, 
                            mwst);

                        //	Neue Buchungsnummer
                        buchungsnummerNeu = neueBuchung();
                        if (kontenart == "Aufwand")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu,
                                datum,
                                anzahl,
                                kg_l_st,
                                text,
                                mitbuchKost,
                                konto,
                                wert, 
                                mwst);
                        }

                        if (kontenart == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl,
                                kg_l_st, 
                                text, 
                                mitbuchKost,
                                konto, 
                                wert,
                                mwst);
                        }

                        // A matching credit type debits kontoHaben and credits the cost centre
                        // from txtMitbuchKost, for the non-commercial amount.
                        if (kontenart_h == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu,
                                datum, 
                                anzahl,
                                kg_l_st, 
                                text,
                                kontoHaben, 
                                mitbuchKost,
                                wert,
                                mwst);
                        }

                        if (kontenart_h == "Aufwand")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu,
                                datum, 
                                anzahl,
                                kg_l_st,
                                text,
                                kontoHaben, 
                                mitbuchKost,
                                wert, 
                                mwst);
                        }
                        //	Neue Buchungsnummer
                        buchungsnummerNeu = neueBuchung();
                        text = "wirtsch " + z;
                        // The economic posting books konto against the entered ideell credit
                        // account for wertW.
                        l = BookingService.buchungErstellen(buchungsnummerNeu, 
                            datum, 
                            anzahl, 
                            kg_l_st, 
                            text, 
                            konto, 
                            idealHaben, 
                            wertW, 
                            mwst);

                        buchungsnummerNeu = neueBuchung();
                        // Every co-posting in this last group books idealHaben against
                        // mitbuchKost_i for wertW, whichever type matched.
                        if (kontenart == "Aufwand")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl, 
                                kg_l_st, 
                                text,
                                idealHaben, 
                                mitbuchKost_i,
                                wertW, 
                                mwst);
                        }

                        if (kontenart == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu,
                                datum, 
                                anzahl, 
                                kg_l_st,
                                text, 
                                idealHaben, 
                                mitbuchKost_i, 
                                wertW, 
                                mwst);
                        }

                        if (kontenart_h == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl,
                                kg_l_st,
                                text, 
                                idealHaben,
                                mitbuchKost_i, 
                                wertW,
                                mwst);
                        }

                        if (kontenart_h == "Aufwand")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, datum, anzahl, kg_l_st,
                                text, idealHaben, mitbuchKost_i, wertW, mwst);
                        }
                    }
                    break;
            }

            // kennTeilen is cleared only here among the split methods of this file; the two VAT
            // variants leave it as it is.
            kennTeilen = false;

            // The same reset as in the VAT variants follows, but no value is returned.
            setGrid(l + 1);
            this.txtHaben_ideell.Text = "";
            this.txtSoll_ideell.Text = "";

            this.loeschen();
            setzenKopfBu(l + 1);
            neueBuchung();
        }

        /// <summary>
        /// Combines the VAT split with cost-centre co-postings: an economic posting, a VAT posting,
        /// economic co-postings, a non-commercial posting and non-commercial co-postings, in an
        /// order that depends on the case. Like auslesenTrennenNeuMWST, it returns true only for
        /// verkauf_kauf result 2 and false otherwise, and exits early with intKennBuch 9. It writes
        /// directly to the form fields soll and haben, which persist after the call.
        /// </summary>
        public Boolean auslesenTrennenMitbuchNeuMWST()
        {
            String buchungsnummerNeu, mitbuchKost, mitbuchKost_i;
            String idealSoll, idealHaben;
            Int32 l = 0;
            Int32 satz, anzSaetze;
            Int32 kennKorr = 0;
            // kontonummer keeps the debit account from cmbSoll. That way co-postings still credit
            // that account after the VAT switch has replaced soll with f_vorst. habenAlt keeps the
            // haben field from before this call.
            String kontonummer, habenAlt;
            String kontenart, kontenart_h;
            String datei;

            // Korrespondierendes Konto
            String korrHaben;
            // Mehrwertsteuer
            String mwstBetrag;

            // Betraege umgewandelt
            String betrg, wert, wertW;

            String z;

            buchungsnummerNeu = null;
            mitbuchKost = null;
            mitbuchKost_i = null;
            idealSoll = null;
            idealHaben = null;
            kontonummer = null;
            habenAlt = null;
            kontenart = null;
            kontenart_h = null;
            korrHaben = null;
            betrg = null;
            wert = null;
            wertW = null;
            z = null;
            mwstBetrag = null;

            mitbuchKost = this.txtMitbuchKost.Text;
            mitbuchKost_i = this.txtMitbuchKost_ideel.Text;

            // Unlike auslesenTrennenNeuMWST, soll is reloaded from cmbSoll here, so the debit
            // account comes from the combo box.
            soll = this.cmbSoll.Text;
            soll = BookingService.s_h_umwandeln(soll);
            kontonummer = soll;
            // habenAlt is taken before haben is overwritten from cmbHaben just below. It therefore
            // holds the form's previous credit account, not the combo box value.
            habenAlt = haben;

            // Both account types are looked up before the account file is opened and split further
            // down.
            satz = AccountService.suchenDatensatz(soll);
            kontenart = AccountService.holenKontenart(satz);

            haben = this.cmbHaben.Text;
            haben = BookingService.s_h_umwandeln(haben);
            satz = AccountService.suchenDatensatz(haben);
            kontenart_h = AccountService.holenKontenart(satz);

            //	Soll
            idealSoll = this.txtSoll_ideell.Text;
            idealHaben = this.txtHaben_ideell.Text;
            korrHaben = this.txtKorrK_W.Text;
            wert = this.txtBetrag_ideell.Text;
            wertW = this.txtBetrag_w.Text;
            mwstBetrag = this.txtMWSTBetrag.Text;
            // In this variant betrg is a copy of wertW, the economic amount, and mwstBetrag
            // carries the VAT amount from txtMWSTBetrag.
            betrg = wertW;

            //	Öffnen der SVK-Datei
            datei = AccountService.oeffnenDatei(this.dateiKonten);
            //	Teilen des Strings in Kontendatensätze
            anzSaetze = AccountService.stringTeilenSaetze(datei);
            //	Prüfung ob aus korrespondierendem Konto gebucht werden soll

            if (idealSoll != "")
                kennKorr = AccountService.check_ob_korr(anzSaetze, soll);

            // haben is set from cmbHaben again here, right before the credit-side check.
            haben = this.cmbHaben.Text;
            haben = BookingService.s_h_umwandeln(haben);

            // With both ideell fields filled, this check overrides the debit-side one and so
            // decides the case.
            if (idealHaben != "")
                kennKorr = AccountService.check_ob_korr(anzSaetze, haben);

            z = text;

            // Only 0 and 1 are handled. Any other value writes nothing and goes to the reset.
            switch (kennKorr)
            {
                case 0:
                    if (idealSoll != "")
                    {
                        text = "wirtsch " + z;
                        // The economic posting books soll against haben for betrg, the economic
                        // amount, with the rate.
                        l = BookingService.buchungErstellen(buchungsnummer, 
                            datum, 
                            anzahl, 
                            kg_l_st, 
                            text, 
                            soll,
                            haben, 
                            betrg, 
                            mwst);

                        // The label here is "MWSt (wirt) ", while the credit-side block uses "MWSt
                        // (wirtsch) ". The new number is drawn before verkauf_kauf runs, so it is
                        // fetched even when the method then exits early.
                        text = "MWSt (wirt) " + z;
                        buchungsnummerNeu = neueBuchung();
                        // Buchung von MWST auf wirtschaftliches Konto
                        Int32 kennzeichenVoSt = BookingService.verkauf_kauf(soll, 
                            haben, 
                            false);
                        // This is the same three-way decision as in the other VAT method: 0 swaps
                        // in f_mwst, 1 swaps in f_vorst, and 2 returns true with only the economic
                        // posting written.
                        switch (kennzeichenVoSt)
                        {
                            case 0:
                                haben = f_mwst;
                                if (haben == "")
                                {
                                    BookingService.check(12);
                                    intKennBuch = 9;
                                    return false;
                                }
                                break;
                            case 1:
                                soll = f_vorst;
                                if (soll == "")
                                {
                                    BookingService.check(13);
                                    intKennBuch = 9;
                                    return false;
                                }
                                break;
                            case 2:
                                intKennBuch = 9;
                                return true;
                        }

                        // The VAT posting depends on the debit account type. For "Aufwand" it
                        // books soll against haben, and for "Ertrag" it books haben against
                        // habenAlt. A debit account of any other type gets no VAT posting.
                        if (kontenart == "Aufwand")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl, 
                                kg_l_st, 
                                text,
                                soll, 
                                haben, 
                                mwstBetrag, 
                                "");
                        }

                        // Example: with verkauf_kauf returning 0, haben is f_mwst, so an "Ertrag"
                        // debit account books f_mwst against the previous credit account habenAlt
                        // for mwstBetrag.
                        if (kontenart == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl, 
                                kg_l_st, 
                                text,
                                haben, 
                                habenAlt, 
                                mwstBetrag, 
                                "");
                        }

                        // The label goes back to "wirtsch" for the co-postings. All four checks
                        // book mitbuchKost against kontonummer for betrg with the rate, so two
                        // matching types write the same posting twice.
                        text = "wirtsch " + z;
                        buchungsnummerNeu = neueBuchung();
                        if (kontenart == "Aufwand")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu,
                                datum,
                                anzahl,
                                kg_l_st,
                                text,
                                mitbuchKost,
                                kontonummer, 
                                betrg, 
                                mwst);
                        }

                        if (kontenart == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu,
                                datum,
                                anzahl,
                                kg_l_st,
                                text,
                                mitbuchKost,
                                kontonummer, 
                                betrg, 
                                mwst);
                        }

                        // The credit-type checks here still credit kontonummer, the debit account,
                        // rather than the credit account.
                        if (kontenart_h == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu,
                                datum, 
                                anzahl, 
                                kg_l_st, 
                                text,
                                mitbuchKost, 
                                kontonummer, 
                                betrg, 
                                mwst);
                        }

                        if (kontenart_h == "Aufwand")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, datum,
                                anzahl, kg_l_st, text, mitbuchKost, kontonummer,
                                betrg, mwst);
                        }

                        buchungsnummerNeu = neueBuchung(); 
                        text = "ideell " + z;
                        // The non-commercial posting books idealSoll against habenAlt, the credit
                        // account held before the call, not the combo box value. It uses wert and
                        // no rate.
                        l = BookingService.buchungErstellen(buchungsnummerNeu,
                            datum,
                            anzahl,
                            kg_l_st, 
                            text, 
                            idealSoll, 
                            habenAlt,
                            wert,
                            "");
                        buchungsnummerNeu = neueBuchung();
                        text = "ideell " + z;
                        // In the non-commercial co-postings, a debit type books mitbuchKost_i
                        // against idealSoll, and a credit type books idealHaben against
                        // mitbuchKost, all for wert without a rate.
                        if (kontenart == "Aufwand")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum,
                                anzahl, 
                                kg_l_st, 
                                text, 
                                mitbuchKost_i,
                                idealSoll,
                                wert,
                                "");
                        }

                        if (kontenart == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl, 
                                kg_l_st, 
                                text,
                                mitbuchKost_i, 
                                idealSoll,
                                wert, 
                                "");
                        }

                        if (kontenart_h == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl,
                                kg_l_st, 
                                text,
                                idealHaben,
                                mitbuchKost,
                                wert,
                                "");
                        }

                        if (kontenart_h == "Aufwand")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl, 
                                kg_l_st, 
                                text, 
                                idealHaben, 
                                mitbuchKost, 
                                wert,
                                "");
                        }
                    }
                    
                    // The credit-side case 0 again starts under the form's buchungsnummer. If the
                    // debit block ran before it, soll or haben may already hold f_vorst or f_mwst
                    // here.
                    if (idealHaben != "")
                    {
                        text = "wirtsch " + z;
                        l = BookingService.buchungErstellen(buchungsnummer, 
                            datum, 
                            anzahl, 
                            kg_l_st, 
                            text,
                            soll, 
                            haben,
                            betrg, 
                            mwst);
                        text = "MWSt (wirtsch) " + z;
                        // Buchung von MWST auf wirtschaftliches Konto
                        Int32 kennzeichenVoSt = BookingService.verkauf_kauf(soll, 
                            haben, 
                            false);
                        // The VAT decision runs on the soll/haben pair just posted. Its exits
                        // leave the economic posting above in place.
                        switch (kennzeichenVoSt)
                        {
                            case 0:
                                haben = f_mwst;
                                if (haben == "")
                                {
                                    BookingService.check(12);
                                    intKennBuch = 9;
                                    return false;
                                }
                                break;
                            case 1:
                                soll = f_vorst;
                                if (soll == "")
                                {
                                    BookingService.check(13);
                                    intKennBuch = 9;
                                    return false;
                                }
                                break;
                            case 2:
                                intKennBuch = 9;
                                return true;
                        }

                        buchungsnummerNeu = neueBuchung();
                        // Here the VAT posting is written whatever the debit account type is,
                        // unlike in the debit-side block, where it depends on "Aufwand" or
                        // "Ertrag".
                        l = BookingService.buchungErstellen(buchungsnummerNeu, 
                            datum, 
                            anzahl, 
                            kg_l_st, 
                            text,
                            soll,
                            haben, 
                            mwstBetrag,
                            "");
                        buchungsnummerNeu = neueBuchung();
                        text = "wirtsch " + z;
                        // In the economic co-postings, a debit type books mitbuchKost against
                        // kontonummer, and a credit type books habenAlt against mitbuchKost, all
                        // for betrg with the rate.
                        if (kontenart == "Aufwand")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl,
                                kg_l_st,
                                text,
                                mitbuchKost,
                                kontonummer,
                                betrg,
                                mwst);
                        }

                        if (kontenart == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl,
                                kg_l_st,
                                text, 
                                mitbuchKost,
                                kontonummer, 
                                betrg, 
                                mwst);
                        }

                        if (kontenart_h == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl, 
                                kg_l_st, 
                                text,
                                habenAlt,
                                mitbuchKost,
                                betrg,
                                mwst);
                        }

                        if (kontenart_h == "Aufwand")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu,
                                datum,
                                anzahl,
                                kg_l_st,
                                text,
                                habenAlt,
                                mitbuchKost,
                                betrg,
                                mwst);
                        }

                        buchungsnummerNeu = neueBuchung();
                        text = "ideell " + z;
                        // The non-commercial posting books kontonummer against the entered ideell
                        // credit account for wert, without a rate.
                        l = BookingService.buchungErstellen(buchungsnummerNeu, 
                            datum, 
                            anzahl, 
                            kg_l_st, 
                            text,
                            kontonummer, 
                            idealHaben,
                            wert, 
                            "");
                        buchungsnummerNeu = neueBuchung();
                        text = "ideell " + z;

                        // All four non-commercial co-postings book idealHaben against
                        // mitbuchKost_i for wert.
                        if (kontenart == "Aufwand")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu,
                                datum, 
                                anzahl, 
                                kg_l_st, 
                                text, 
                                idealHaben,
                                mitbuchKost_i, 
                                wert, 
                                "");
                        }

                        if (kontenart == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl,
                                kg_l_st, 
                                text, 
                                idealHaben,
                                mitbuchKost_i, 
                                wert,
                                "");
                        }

                        if (kontenart_h == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu,
                                datum, 
                                anzahl,
                                kg_l_st, 
                                text,
                                idealHaben, 
                                mitbuchKost_i, 
                                wert,
                                "");
                        }

                        if (kontenart_h == "Aufwand")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu,
                                datum, 
                                anzahl,
                                kg_l_st, 
                                text, 
                                idealHaben,
                                mitbuchKost_i, 
                                wert,
                                "");
                        }
                    }
                    break;
                case 1:
                    // In case 1 the two cost-centre fields are read crosswise. For every posting
                    // below, mitbuchKost_i holds the text of txtMitbuchKost and mitbuchKost that
                    // of txtMitbuchKost_ideel.
                    mitbuchKost_i = this.txtMitbuchKost.Text;
                    mitbuchKost = this.txtMitbuchKost_ideel.Text;
                    if (idealSoll != "")
                    {
                        text = "ideell " + z;
                        // The non-commercial posting comes first under the form's number and books
                        // kontonummer against haben for wert.
                        l = BookingService.buchungErstellen(buchungsnummer, 
                            datum, 
                            anzahl, 
                            kg_l_st, 
                            text, 
                            kontonummer, 
                            haben, 
                            wert, 
                            "");
                        buchungsnummerNeu = neueBuchung();
                        text = "ideell " + z;
                        // A debit type books mitbuchKost_i, here the txtMitbuchKost text, against
                        // kontonummer. A credit type books idealHaben against mitbuchKost, the
                        // txtMitbuchKost_ideel text.
                        if (kontenart == "Aufwand")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl, 
                                kg_l_st, 
                                text, 
                                mitbuchKost_i, 
                                kontonummer,
                                wert, 
                                "");
                        }

                        if (kontenart == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl, 
                                kg_l_st,
                                text, 
                                mitbuchKost_i,
                                kontonummer,
                                wert, 
                                "");
                        }

                        if (kontenart_h == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu,
                                datum, 
                                anzahl,
                                kg_l_st, 
                                text, 
                                idealHaben, 
                                mitbuchKost,
                                wert, 
                                "");
                        }

                        if (kontenart_h == "Aufwand")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu,
                                datum, 
                                anzahl, 
                                kg_l_st,
                                text, 
                                idealHaben, 
                                mitbuchKost, 
                                wert, 
                                "");
                        }
                        buchungsnummerNeu = neueBuchung();
                        text = "wirtsch " + z;
                        // The economic posting books the entered ideell debit account against
                        // haben for betrg, with the rate.
                        l = BookingService.buchungErstellen(buchungsnummerNeu, 
                            datum,
                            anzahl, 
                            kg_l_st, 
                            text, 
                            idealSoll, 
                            haben, 
                            betrg,
                            mwst);
                        text = "MWSt (wirt) " + z;
                        buchungsnummerNeu = neueBuchung();
                        // Buchung von MWST auf wirtschaftliches Konto
                        Int32 kennzeichenVoSt = BookingService.verkauf_kauf(idealSoll, 
                            haben, 
                            false);
                        // verkauf_kauf receives idealSoll here, which matches the economic posting
                        // above. Case 1 still writes f_vorst into soll, which the "Aufwand" VAT
                        // posting below uses as its debit side.
                        switch (kennzeichenVoSt)
                        {
                            case 0:
                                haben = f_mwst;
                                if (haben == "")
                                {
                                    BookingService.check(12);
                                    intKennBuch = 9;
                                    return false;
                                }
                                break;
                            case 1:
                                soll = f_vorst;
                                if (soll == "")
                                {
                                    BookingService.check(13);
                                    intKennBuch = 9;
                                    return false;
                                }
                                break;
                            case 2:
                                intKennBuch = 9;
                                return true;
                        }

                        // The VAT posting again depends only on the debit account type, as in case
                        // 0. It is written for "Aufwand" or "Ertrag" and skipped otherwise.
                        if (kontenart == "Aufwand")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl,
                                kg_l_st, 
                                text, 
                                soll, 
                                haben, 
                                mwstBetrag,
                                "");
                        }

                        if (kontenart == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu,
                                datum, 
                                anzahl,
                                kg_l_st,
                                text,
                                haben,
                                habenAlt, 
                                mwstBetrag, 
                                "");
                        }

                        text = "wirtsch " + z;
                        buchungsnummerNeu = neueBuchung();
                        // All four economic co-postings book mitbuchKost, here the
                        // txtMitbuchKost_ideel text, against idealSoll for betrg with the rate.
                        if (kontenart == "Aufwand")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl,
                                kg_l_st,
                                text,
                                mitbuchKost, 
                                idealSoll,
                                betrg,
                                mwst);
                        }

                        if (kontenart == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl,
                                kg_l_st,
                                text,
                                mitbuchKost,
                                idealSoll,
                                betrg, 
                                mwst);
                        }

                        if (kontenart_h == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl,
                                kg_l_st,
                                text, 
                                mitbuchKost, 
                                idealSoll,
                                betrg, 
                                mwst);
                        }

                        if (kontenart_h == "Aufwand")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl, 
                                kg_l_st, 
                                text,
                                mitbuchKost, 
                                idealSoll,
                                betrg, 
                                mwst);
                        }
                    }

                    // The credit-side case 1 rewires the accounts before posting. The
                    // non-commercial posting goes against the combo credit account, and the
                    // economic and VAT postings go against the correspondent account.
                    if (idealHaben != "")
                    {
                        // idealHaben is overwritten with the combo credit account, and haben with
                        // the correspondent account from txtKorrK_W. From here on no posting uses
                        // the text typed into txtHaben_ideell.
                        idealHaben = haben;
                        haben = korrHaben;
                        text = "ideell " + z;
                        // The non-commercial posting books soll, the combo debit account, against
                        // idealHaben, now the combo credit account, for wert.
                        l = BookingService.buchungErstellen(buchungsnummer, 
                            datum, 
                            anzahl, 
                            kg_l_st, 
                            text,
                            soll, 
                            idealHaben, 
                            wert, 
                            "");

                        buchungsnummerNeu = neueBuchung();
                        text = "ideell " + z;
                        // All four co-postings book idealHaben against mitbuchKost_i, which here
                        // holds the txtMitbuchKost text.
                        if (kontenart == "Aufwand")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl, 
                                kg_l_st,
                                text, 
                                idealHaben,
                                mitbuchKost_i, 
                                wert, 
                                "");
                        }

                        if (kontenart == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl,
                                kg_l_st, 
                                text, 
                                idealHaben, 
                                mitbuchKost_i,
                                wert, 
                                "");
                        }

                        if (kontenart_h == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, datum,
                                anzahl, kg_l_st, text, idealHaben, mitbuchKost_i, wert, "");
                        }

                        if (kontenart_h == "Aufwand")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl,
                                kg_l_st,
                                text, 
                                idealHaben,
                                mitbuchKost_i, 
                                wert,
                                "");
                        }
                        
                        buchungsnummerNeu = neueBuchung();
                        text = "wirtsch " + z;
                        // The economic posting books soll against the correspondent account for
                        // betrg, with the rate.
                        l = BookingService.buchungErstellen(buchungsnummerNeu, 
                            datum, 
                            anzahl, 
                            kg_l_st, 
                            text, 
                            soll,
                            haben, 
                            betrg, 
                            mwst);

                        text = "MWSt (wirtsch) " + z;
                        // Buchung von MWST auf wirtschaftliches Konto
                        Int32 kennzeichenVoSt = BookingService.verkauf_kauf(soll, 
                            haben, 
                            false);
                        // This decision sees the correspondent account as haben, so case 0
                        // replaces it with f_mwst for the VAT posting.
                        switch (kennzeichenVoSt)
                        {
                            case 0:
                                haben = f_mwst;
                                if (haben == "")
                                {
                                    BookingService.check(12);
                                    intKennBuch = 9;
                                    return false;
                                }
                                break;
                            case 1:
                                soll = f_vorst;
                                if (soll == "")
                                {
                                    BookingService.check(13);
                                    intKennBuch = 9;
                                    return false;
                                }
                                break;
                            case 2:
                                intKennBuch = 9;
                                return true;
                        }

                        buchungsnummerNeu = neueBuchung();
                        // As in the other credit-side block, the VAT posting here is written
                        // regardless of the account types.
                        l = BookingService.buchungErstellen(buchungsnummerNeu, 
                            datum, 
                            anzahl, 
                            kg_l_st, 
                            text, 
                            soll, 
                            haben, 
                            mwstBetrag, 
                            "");
                        // habenAlt becomes the correspondent account, so the credit-type
                        // co-postings below debit that account.
                        habenAlt = korrHaben;

                        buchungsnummerNeu = neueBuchung();
                        text = "wirtsch " + z;
                        // The debit-type co-postings credit soll, which holds f_vorst if
                        // verkauf_kauf returned 1, and not kontonummer as in case 0.
                        if (kontenart == "Aufwand")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl,
                                kg_l_st, 
                                text, 
                                mitbuchKost, 
                                soll,
                                betrg, 
                                mwst);
                        }

                        if (kontenart == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl,
                                kg_l_st,
                                text, 
                                mitbuchKost,
                                soll, 
                                betrg, 
                                mwst);
                        }

                        if (kontenart_h == "Ertrag")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu,
                                datum,
                                anzahl,
                                kg_l_st, 
                                text, 
                                habenAlt, 
                                mitbuchKost, 
                                betrg, 
                                mwst);
                        }

                        if (kontenart_h == "Aufwand")
                        {
                            l = BookingService.buchungErstellen(buchungsnummerNeu, 
                                datum, 
                                anzahl, 
                                kg_l_st, 
                                text,
                                habenAlt,
                                mitbuchKost, 
                                betrg, 
                                mwst);
                        }                         
                    }
                    break;
            }

            // The reset matches the other split methods: grid and header from the last result plus
            // one, ideell fields cleared, form emptied, and a new number drawn.
            this.setGrid(l + 1);
            this.txtHaben_ideell.Text = "";
            this.txtSoll_ideell.Text = "";

            this.loeschen();
            this.setzenKopfBu(l + 1);
            this.neueBuchung();
            // Normal completion returns false, just like the missing-account exits.
            return false;
        }

        /// <summary>
        /// Fills the fields f_vorst, f_mwst, f_kSkonto and f_lSkonto through Festes_Konto_2. The
        /// VAT methods call check(13) or check(12) and stop when f_vorst or f_mwst is empty.
        /// </summary>
        public void holenFesteKonten()
        {
            String dat;
            String systemd = null;
            dat = null;

            // Each call feeds the next. The returned value from oeffnenSystemF goes into
            // oeffnenDateiF, and that result goes into stringTeilenSaetzeF.
            systemd = Festes_Konto_2.oeffnenSystemF();
            dat = Festes_Konto_2.oeffnenDateiF(systemd);
            // The record count returned here is not used further.
            Int32 i = Festes_Konto_2.stringTeilenSaetzeF(dat);
            // holenKontonummer receives only a record position, so it depends on the split done
            // just before. The positions are 6, 5, 8 and 7.
            f_vorst = Festes_Konto_2.holenKontonummer(6);
            f_mwst = Festes_Konto_2.holenKontonummer(5);
            f_kSkonto = Festes_Konto_2.holenKontonummer(8);
            f_lSkonto = Festes_Konto_2.holenKontonummer(7);
        }

        /// <summary>
        /// Anzahl der belegten Zeilen von grdHf: die Zeilen vor der ersten ohne Text, höchstens 50.
        /// </summary>
        public Int32 suchAnzZeilenHfg(Int32 anzZeilen)
        {
            Int32 zeile = 0;
            // The conditions are tested left to right with short-circuit &&, so Rows[zeile] is
            // read only while zeile is below both the grid's row count and 50. Convert.ToString
            // turns a null cell into "", so a never-filled cell ends the count just like an empty
            // one.
            while (zeile < anzZeilen && zeile < 50 && Convert.ToString(grdHf.Rows[zeile].Cells[2].Value) != "")
            {
                zeile++;
            }
            // Example: with 10 grid rows, text in column 2 of rows 0 to 3 and none in row 4, the
            // loop stops at zeile 4 and returns 4.
            return zeile;
        }

        /// <summary>
        /// Copies the filled rows of grdHf, seven columns each, into hfgB_Buchung and hands each
        /// row to Hfg_Buchung_Betr_2.buchungErstellenHfg. It returns true when a cell holds a
        /// separator that checkTrennzeichen rejects, and false otherwise, so true means the save
        /// stopped.
        /// </summary>
        public Boolean auslesenGrid()
        {
            Boolean falscheZeichen = true;
            Int32 zaehlZeile, zaehlSpalte, zaehlZeilen;
            String zelle;

            String systemHfg = null;
            String dateiHfgBuchung = null;

            zelle = null;

            // systemHfg is used both as the file path emptied below and as the path handed to
            // buchungErstellenHfg for each row.
            systemHfg = Hfg_Buchung_Betr_2.oeffnenSystemHfg();
            dateiHfgBuchung = Hfg_Buchung_Betr_2.oeffnenDateiHfg(systemHfg);
            Hfg_Buchung_Betr_2.stringTeilenSaetzeHfg(dateiHfgBuchung);

            Int32 anzZeilen = this.grdHf.RowCount;
            // Only the rows before the first one without text in column 2 are written, up to 50.
            zaehlZeilen = this.suchAnzZeilenHfg(anzZeilen);
            // Without rows the loop writes nothing, so the file is emptied here.
            if (zaehlZeilen == 0)
            {
                System.IO.File.WriteAllText(systemHfg, "");
            }

            for (zaehlZeile = 0; zaehlZeile < zaehlZeilen; zaehlZeile++)
            {
                // Only the first seven columns of each row are read.
                for (zaehlSpalte = 0; zaehlSpalte < 7; zaehlSpalte++)
                {
                    try
                    {
                        // A null cell makes ToString throw. The catch below then skips the
                        // assignment, so that hfgB_Buchung slot keeps whatever an earlier call
                        // left there and is written out with the row.
                        zelle = grdHf.Rows[zaehlZeile].Cells[zaehlSpalte].Value.ToString();

                        // A rejected cell stops the save at once. Rows already handed to
                        // buchungErstellenHfg stay written, and later rows are not.
                        falscheZeichen = BookingService.checkTrennzeichen(zelle);
                        if (falscheZeichen == true)
                        {
                            BookingService.check(16);
                            this.txtText_3.Focus();
                            return true;
                        }

                        //	Umwandeln Punkt/Komma
                        if (zaehlSpalte > 4)
                        {
                            // Only columns 5 and 6 go through umw_Pkt_Komma; the first five
                            // columns are stored as read.
                            zelle = BookingService.umw_Pkt_Komma(zelle);
                        }
                        hfgB_Buchung[zaehlZeile, zaehlSpalte] = zelle;
                    }
                    catch(Exception)
                    {
                        // Setting the local to "" here has no effect on the row that is written.
                        zelle = "";
                    }
                }
                // The row index and the path are passed along with the seven stored cells of this
                // row.
                Hfg_Buchung_Betr_2.buchungErstellenHfg(zaehlZeile, 
                    systemHfg, 
                    hfgB_Buchung[zaehlZeile, 0], 
                    hfgB_Buchung[zaehlZeile, 1], 
                    hfgB_Buchung[zaehlZeile, 2], 
                    hfgB_Buchung[zaehlZeile, 3], 
                    hfgB_Buchung[zaehlZeile, 4], 
                    hfgB_Buchung[zaehlZeile, 5], 
                    hfgB_Buchung[zaehlZeile, 6]);
            }

            // Reaching the end means every counted row was passed on.
            return false;
        }
    }
}
