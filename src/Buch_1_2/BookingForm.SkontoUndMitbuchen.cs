/*
 * Posts double-entry bookings from the form in several variants: Skonto with a VAT split-off, a
 * parallel entry on the account typed into txtMitbuchKost (the Mitbuch account), and the split of
 * one posting into a wirtsch and an ideell part. Most methods read the accounts from cmbSoll and
 * cmbHaben, convert them with BookingService.s_h_umwandeln and look up their group or type through
 * AccountService; auslesenSkontoMitbuch uses the soll and haben fields as they stand. The main
 * entry is always posted under buchungsnummer, and follow-up entries get a fresh number from
 * neueBuchung() before buchungErstellen is called with it. While they work, the methods overwrite
 * the shared fields soll, haben and text. Where a VAT or Skonto account field is empty, they call
 * BookingService.check with a code, set intKennBuch to 9 and return false. Paths that finish
 * posting end with setGrid, loeschen, setzenKopfBu and neueBuchung.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlTypes;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;


namespace Buch_1_2
{
    public partial class BookingForm : Form
    {
        /// <summary>
        /// Posts a booking with Skonto and a VAT split-off. It takes one of three routes by account
        /// group: a normal route when Soll is not a Lieferantenkonto and Haben is not a
        /// Kundenkonto, a supplier route when Soll is a Lieferantenkonto, and a customer route when
        /// Haben is a Kundenkonto. The last two are separate ifs, so both run when Soll is a
        /// Lieferantenkonto and Haben a Kundenkonto. Returns false on an empty Skonto or VAT
        /// account field, or when verkauf_kauf returns 2.
        /// </summary>
        public Boolean auslesenNeuSkontoMWST()
        {
            int ref_int_buchsatznummer;

            String ref_String_mwst;
            String ref_String_vorst;
            String ref_String_skonto;
            int zaehler;
            String ref_String_skontoWert;
            String ref_String_skontoBetrag;
            String ref_String_nettoBetrag;
            String ref_String_mwstBetrag;
            String ref_String_betrag;
            String ref_String_mwstSkonto;
            String ref_string_text;
            String ref_String_buchungsnummerNeu;
            int sonstiges;

            String ref_String_kontonummer2Soll;
            String ref_String_gruppeSoll;
            String ref_String_kontengruppeSoll;

            String ref_String_kontonummer2Haben;
            String ref_String_gruppeHaben;
            String ref_String_kontengruppeHaben;

            // These stay null when the scan below finds no matching account number; then none of
            // the type tests inside the normal route match.
            String ref_String_gruppeSollNeu = null;
            String ref_String_gruppeHabenNeu = null;

            double ref_int_skontoBetragNetto;
            double ref_int_mwst;
            double ref_int_bruttoBetrag;
            double ref_int_ka100;
            double ref_int_netto;
            double ref_int_vorst;
            double ref_int_skontoBetrag;
            double ref_int_nettoBetrag;
            double ref_int_nettoNeu;
            String ref_string_vorSkTemp;


            ref_String_kontonummer2Soll =  null;
            ref_String_gruppeSoll =  null;
            ref_String_kontengruppeSoll = null;
            ref_String_kontonummer2Haben =  null;
            ref_String_gruppeHaben =  null;
            ref_String_kontengruppeHaben = null;
            ref_string_vorSkTemp =  null;

            ref_String_skontoBetrag = null;
            ref_String_skonto = null;
            ref_String_vorst = null;
            ref_String_mwst = null;

            ref_String_skontoWert = null;
            ref_string_text = null;
            ref_String_nettoBetrag = null;
            ref_String_mwstBetrag = null;
            ref_String_betrag = null;
            ref_String_mwstSkonto = null;
            ref_String_buchungsnummerNeu = null;


            // soll and haben are shared fields; they are overwritten with the converted combo box
            // values and later passed to buchungErstellen as the two sides.
            soll = this.cmbSoll.Text;

            soll = BookingService.s_h_umwandeln(soll);
            // suchenDatensatz gives the record index of the account, and holenKontengruppe reads
            // the group at that index. This group picks the route below, while the scan further
            // down fills separate group and type values that are used only inside the normal
            // route.
            ref_int_buchsatznummer = Convert.ToInt32(AccountService.suchenDatensatz(soll));

            ref_String_kontonummer2Soll = AccountService.holenKontengruppe(ref_int_buchsatznummer);

            haben = this.cmbHaben.Text;

            haben = BookingService.s_h_umwandeln(haben);
            ref_int_buchsatznummer = Convert.ToInt32(AccountService.suchenDatensatz(haben));

            ref_String_kontonummer2Haben = AccountService.holenKontengruppe(ref_int_buchsatznummer);


            ref_String_skonto = this.txtSkonto.Text;
            ref_String_nettoBetrag = this.txtNetto.Text;
            ref_String_vorst = this.txtMWSTBetrag.Text;
            ref_String_betrag = this.txtBetrag_3.Text;
            ref_String_mwstSkonto = this.txtMWST_Skonto.Text;
            ref_int_ka100 = System.Convert.ToDouble(ref_String_betrag);
            ref_int_netto = System.Convert.ToDouble(ref_String_nettoBetrag);
            ref_int_mwst = System.Convert.ToDouble(ref_String_mwstSkonto);
            ref_int_vorst = System.Convert.ToDouble(ref_String_vorst);
            // The VAT amount from txtMWSTBetrag goes to double and back to string, so it is
            // re-formatted with the current culture, losing trailing zeros, before it becomes the
            // amount of the VAT entries.
            ref_int_nettoNeu = ref_int_vorst;
            ref_String_mwstBetrag = System.Convert.ToString(ref_int_nettoNeu);
            ref_String_skontoBetrag = this.txtSkontoBetrag.Text;
            ref_int_skontoBetragNetto = System.Convert.ToDouble(ref_String_skontoBetrag);

            // Main entry amount on the normal route is net minus Skonto amount: txtNetto 200 and
            // txtSkontoBetrag 6 give 194, posted as the string Convert.ToString makes of it.
            ref_int_skontoBetrag = ref_int_netto - ref_int_skontoBetragNetto;
            ref_String_skontoWert = System.Convert.ToString(ref_int_skontoBetrag);

            // Loads the account file only to get the record count that bounds the scan below.
            ref_string_text = AccountService.oeffnenDatei(dateiKonten);
            ref_int_buchsatznummer = Convert.ToInt32(AccountService.stringTeilenSaetze(ref_string_text));

            zaehler = 0;

            // The scan checks every record and does not stop at a match, so if an account number
            // appears twice, the last record wins. One record can match both sides when soll
            // equals haben.
            while (zaehler < ref_int_buchsatznummer)
            {
                ref_String_gruppeSoll = AccountService.holenKontonummer(zaehler);
                if (ref_String_gruppeSoll == soll)
                {
                    ref_String_kontengruppeSoll = AccountService.holenKontengruppe(zaehler);

                    ref_String_gruppeSollNeu = AccountService.holenKontenart(zaehler);
                }
                ref_String_gruppeHaben = AccountService.holenKontonummer(zaehler);
                if (ref_String_gruppeHaben == haben)
                {
                    ref_String_kontengruppeHaben = AccountService.holenKontengruppe(zaehler);

                    ref_String_gruppeHabenNeu = AccountService.holenKontenart(zaehler);
                }
                zaehler++;
            }




            // This number goes to the first follow-up entry; the normal route draws another one
            // right after posting its main entry.
            ref_String_buchungsnummerNeu = neueBuchung();

            // Compares the groups from the index lookup, not the ones filled by the scan.
            if (ref_String_kontonummer2Soll != "Lieferantenkonto" && ref_String_kontonummer2Haben != "Kundenkonto")
            {
                // buchung normal
                ref_int_buchsatznummer = BookingService.buchungErstellen(buchungsnummer, datum, anzahl, kg_l_st, text, soll, haben, ref_String_skontoWert, mwst);
                // The main entry is already posted here, so every return false below leaves it in
                // place.
                ref_String_buchungsnummerNeu = neueBuchung();
                // text is the shared field and the prefixes stack, so the Skonto entries below
                // carry "Skonto Mwst " before the original text.
                text = "Mwst " + text;

                // verkauf_kauf classifies the pair as 0, 1 or 2. The switch has no default, so any
                // other value posts nothing more and goes straight to the refresh.
                sonstiges = BookingService.verkauf_kauf(soll, haben, true);
                switch (sonstiges)
                {
                    case 0:
                        // buchung kundenskonto
                        ref_String_skonto = f_kSkonto;
                        // An empty f_kSkonto stops the method with check code 14; f_mwst below is
                        // checked the same way with code 12.
                        if (ref_String_skonto == "")
                        {
                            BookingService.check(14);
                            intKennBuch = 9;
                            return false;
                        }
                        ref_String_mwst = f_mwst;
                        if (ref_String_mwst == "")
                        {
                            BookingService.check(12);
                            intKennBuch = 9;
                            return false;
                        }
                        // The four tests are independent, so a Soll match and a Haben match each
                        // post a VAT entry under the same number. With Haben Ertrag and Soll
                        // Aufwand, for example, soll against f_mwst is posted twice. Only the
                        // Soll-side Ertrag/Anlagenkonto test puts f_mwst on the Soll side.
                        if (ref_String_gruppeHabenNeu == "Ertrag" || ref_String_kontengruppeHaben == "Anlagenkonto/Bestandskonto")
                        {
                            ref_int_buchsatznummer = BookingService.buchungErstellen(ref_String_buchungsnummerNeu, datum, anzahl, kg_l_st, text, soll, ref_String_mwst, ref_String_mwstBetrag, "");
                        }
                        if (ref_String_gruppeHabenNeu == "Aufwand")
                        {
                            ref_int_buchsatznummer = BookingService.buchungErstellen(ref_String_buchungsnummerNeu, datum, anzahl, kg_l_st, text, soll, ref_String_mwst, ref_String_mwstBetrag, "");
                        }
                        if (ref_String_gruppeSollNeu == "Ertrag" || ref_String_kontengruppeSoll == "Anlagenkonto/Bestandskonto")
                        {
                            ref_int_buchsatznummer = BookingService.buchungErstellen(ref_String_buchungsnummerNeu, datum, anzahl, kg_l_st, text, ref_String_mwst, haben, ref_String_mwstBetrag, "");
                        }
                        if (ref_String_gruppeSollNeu == "Aufwand")
                        {
                            ref_int_buchsatznummer = BookingService.buchungErstellen(ref_String_buchungsnummerNeu, datum, anzahl, kg_l_st, text, soll, ref_String_mwst, ref_String_mwstBetrag, "");
                        }
                        // Skonto entries get their own number and post the raw txtSkontoBetrag
                        // text. When neither account is Ertrag nor Anlagenkonto/Bestandskonto, no
                        // Skonto entry is posted.
                        ref_String_buchungsnummerNeu = neueBuchung();
                        text = "Skonto " + text;
                        if (ref_String_gruppeHabenNeu == "Ertrag" || ref_String_kontengruppeHaben == "Anlagenkonto/Bestandskonto")
                        {
                            ref_int_buchsatznummer = BookingService.buchungErstellen(ref_String_buchungsnummerNeu, datum, anzahl, kg_l_st, text, haben, ref_String_skonto, ref_String_skontoBetrag, "");
                        }
                        if (ref_String_gruppeSollNeu == "Ertrag" || ref_String_kontengruppeSoll == "Anlagenkonto/Bestandskonto")
                        {
                            ref_int_buchsatznummer = BookingService.buchungErstellen(ref_String_buchungsnummerNeu, datum, anzahl, kg_l_st, text, soll, ref_String_skonto, ref_String_skontoBetrag, "");
                        }
                        break;
                    // Purchase side: f_vorst (code 13) and f_lSkonto (code 15) must be set. The
                    // VAT entries put f_vorst on the Soll side against haben, except when Haben is
                    // Aufwand; then soll is posted against f_vorst.
                    case 1:
                        ref_String_vorst = f_vorst;
                        if (ref_String_vorst == "")
                        {
                            BookingService.check(13);
                            intKennBuch = 9;
                            return false;
                        }
                        ref_String_skonto = f_lSkonto;
                        if (ref_String_skonto == "")
                        {
                            BookingService.check(15);
                            intKennBuch = 9;
                            return false;
                        }
                        if (ref_String_gruppeSollNeu == "Aufwand" || ref_String_kontengruppeSoll == "Anlagenkonto/Bestandskonto")
                        {
                            ref_int_buchsatznummer = BookingService.buchungErstellen(ref_String_buchungsnummerNeu, datum, anzahl, kg_l_st, text, ref_String_vorst, haben, ref_String_mwstBetrag, "");
                        }
                        if (ref_String_gruppeSollNeu == "Ertrag")
                        {
                            ref_int_buchsatznummer = BookingService.buchungErstellen(ref_String_buchungsnummerNeu, datum, anzahl, kg_l_st, text, ref_String_vorst, haben, ref_String_mwstBetrag, "");
                        }
                        if (ref_String_gruppeHabenNeu == "Aufwand")
                        {
                            ref_int_buchsatznummer = BookingService.buchungErstellen(ref_String_buchungsnummerNeu, datum, anzahl, kg_l_st, text, soll, ref_String_vorst, ref_String_mwstBetrag, "");
                        }
                        if (ref_String_gruppeHabenNeu == "Ertrag" || ref_String_kontengruppeHaben == "Anlagenkonto/Bestandskonto")
                        {
                            ref_int_buchsatznummer = BookingService.buchungErstellen(ref_String_buchungsnummerNeu, datum, anzahl, kg_l_st, text, ref_String_vorst, haben, ref_String_mwstBetrag, "");
                        }
                        ref_String_buchungsnummerNeu = neueBuchung();
                        text = "Skonto " + text;
                        // The Skonto account goes on the Haben side for Soll Aufwand/Anlagenkonto
                        // and for Haben Ertrag, and on the Soll side for Soll Ertrag and for Haben
                        // Aufwand/Anlagenkonto.
                        if (ref_String_gruppeSollNeu == "Aufwand" || ref_String_kontengruppeSoll == "Anlagenkonto/Bestandskonto")
                        {
                            ref_int_buchsatznummer = BookingService.buchungErstellen(ref_String_buchungsnummerNeu, datum, anzahl, kg_l_st, text, soll, ref_String_skonto, ref_String_skontoBetrag, "");
                        }
                        if (ref_String_gruppeSollNeu == "Ertrag")
                        {
                            ref_int_buchsatznummer = BookingService.buchungErstellen(ref_String_buchungsnummerNeu, datum, anzahl, kg_l_st, text, ref_String_skonto, haben, ref_String_skontoBetrag, "");
                        }
                        if (ref_String_gruppeHabenNeu == "Ertrag")
                        {
                            ref_int_buchsatznummer = BookingService.buchungErstellen(ref_String_buchungsnummerNeu, datum, anzahl, kg_l_st, text, soll, ref_String_skonto, ref_String_skontoBetrag, "");
                        }
                        if (ref_String_gruppeHabenNeu == "Aufwand" || ref_String_kontengruppeHaben == "Anlagenkonto/Bestandskonto")
                        {
                            ref_int_buchsatznummer = BookingService.buchungErstellen(ref_String_buchungsnummerNeu, datum, anzahl, kg_l_st, text, ref_String_skonto, haben, ref_String_skontoBetrag, "");
                        }
                        break;
                    case 2:
                        // Case 2 clears the three Skonto inputs and returns false without the
                        // refresh; the main entry posted above stays.
                        this.txtSkonto.Text = "";
                        this.txtSkontoBetrag.Text = "";
                        this.txtMWST_Skonto.Text = "";
                        return false;
                }
                // ref_int_buchsatznummer holds what the last buchungErstellen call returned, and
                // one past it goes to setGrid and setzenKopfBu. If no VAT or Skonto entry was
                // posted, it is still the main entry's value.
                setGrid(ref_int_buchsatznummer + 1);
                loeschen();
                setzenKopfBu(Convert.ToInt32(ref_int_buchsatznummer + 1));
                neueBuchung();
            }
            // Supplier route: the main entry amount is recomputed from txtBrutto. Brutto 119,
            // Skonto amount 3 and txtMWST_Skonto 0.48 give 115.52. f_lSkonto and f_vorst are used
            // here without the empty checks of the normal route.
            if (ref_String_kontonummer2Soll == "Lieferantenkonto")
            {
                ref_string_vorSkTemp = this.txtBrutto.Text;
                ref_int_bruttoBetrag = System.Convert.ToDouble(ref_string_vorSkTemp);
                ref_int_nettoBetrag = ref_int_bruttoBetrag - ref_int_skontoBetragNetto - ref_int_mwst;
                ref_String_betrag = Convert.ToString(ref_int_nettoBetrag);
                ref_int_buchsatznummer = BookingService.buchungErstellen(buchungsnummer, datum, anzahl, kg_l_st, text, soll, haben, ref_String_betrag, mwst);
                ref_String_buchungsnummerNeu = neueBuchung();
                // The prefixes stack, so the VAT entry's text becomes "MWST skonto " plus the
                // original text.
                text = "skonto " + text;
                ref_String_vorst = f_lSkonto;

                // Both follow-up entries put soll on the Soll side: first against f_lSkonto with
                // the Skonto amount, then against f_vorst with the txtMWST_Skonto text.
                ref_int_buchsatznummer = BookingService.buchungErstellen(ref_String_buchungsnummerNeu, datum, anzahl, kg_l_st, text, soll, ref_String_vorst, ref_String_skontoBetrag, "");
                ref_String_buchungsnummerNeu = neueBuchung();
                text = "MWST " + text;
                ref_String_vorst = f_vorst;
                ref_int_buchsatznummer = BookingService.buchungErstellen(ref_String_buchungsnummerNeu, datum, anzahl, kg_l_st, text, soll, ref_String_vorst, ref_String_mwstSkonto, "");

                setGrid(ref_int_buchsatznummer + 1);
                loeschen();
                setzenKopfBu(Convert.ToInt32(ref_int_buchsatznummer + 1));
                neueBuchung();
            }
            // Customer route: the same net computation as the supplier route, but f_kSkonto and
            // then f_mwst go on the Soll side against haben. If the supplier route already ran,
            // its text prefixes carry on into these entries.
            if (ref_String_kontonummer2Haben == "Kundenkonto")
            {
                ref_string_vorSkTemp = this.txtBrutto.Text;
                ref_int_bruttoBetrag = System.Convert.ToDouble(ref_string_vorSkTemp);
                ref_int_nettoBetrag = ref_int_bruttoBetrag - ref_int_skontoBetragNetto - ref_int_mwst;
                ref_String_betrag = Convert.ToString(ref_int_nettoBetrag);
                ref_int_buchsatznummer = BookingService.buchungErstellen(buchungsnummer, datum, anzahl, kg_l_st, text, soll, haben, ref_String_betrag, mwst);
                ref_String_buchungsnummerNeu = neueBuchung();
                text = "skonto " + text;
                ref_String_skonto = f_kSkonto;
                ref_int_buchsatznummer = BookingService.buchungErstellen(ref_String_buchungsnummerNeu, datum, anzahl, kg_l_st, text, ref_String_skonto, haben, ref_String_skontoBetrag, "");
                ref_String_buchungsnummerNeu = neueBuchung();
                text = "MWST " + text;
                ref_String_skonto = f_mwst;
                ref_int_buchsatznummer = BookingService.buchungErstellen(ref_String_buchungsnummerNeu, datum, anzahl, kg_l_st, text, ref_String_skonto, haben, ref_String_mwstSkonto, "");

                setGrid(ref_int_buchsatznummer + 1);
                loeschen();
                setzenKopfBu(Convert.ToInt32(ref_int_buchsatznummer + 1));
                neueBuchung();
            }




            // Reached after any route that completes; the failing cases return false earlier.
            return true;
        }

        /// <summary>
        /// Posts the main entry and mirrors it on the Mitbuch account. The Kontenart at each
        /// account's index decides the side: an Aufwand or Ertrag Soll account gives the Mitbuch
        /// account against soll, and an Aufwand or Ertrag Haben account gives haben against the
        /// Mitbuch account. Both mirror entries share one number, so Soll Aufwand with Haben Ertrag
        /// posts two, and neither type posts none. Always returns true.
        /// </summary>
        public Boolean auslesenMitbuchKost()
        {
            int ref_int_buchsatznummer;
            String ref_kostenstelle_mitbuch;
            String ref_String_buchungsnummerNeu;
            int zaehler;
            String ref_String_gruppeSoll1 =  null;
            String ref_String_gruppeHaben1 =  null;

            ref_String_buchungsnummerNeu = null;
            ref_kostenstelle_mitbuch = null;
            // The Mitbuch account is passed as typed, without s_h_umwandeln.
            ref_kostenstelle_mitbuch = this.txtMitbuchKost.Text;

            soll = this.cmbSoll.Text;

            soll = BookingService.s_h_umwandeln(soll);
            zaehler = Convert.ToInt32(AccountService.suchenDatensatz(soll)); 
            ref_String_gruppeSoll1 = AccountService.holenKontenart(zaehler);

            haben = this.cmbHaben.Text;

            haben = BookingService.s_h_umwandeln(haben);
            zaehler = Convert.ToInt32(AccountService.suchenDatensatz(haben));
            ref_String_gruppeHaben1 = AccountService.holenKontenart(zaehler);

            // The main entry uses the form-level betrag and mwst fields, not the text boxes.
            ref_int_buchsatznummer = BookingService.buchungErstellen(buchungsnummer, datum, anzahl, kg_l_st, text, soll, haben, betrag, mwst);

            // The mirror entries reuse the betrag and mwst fields, so they carry the same amount
            // as the main entry.
            ref_String_buchungsnummerNeu = neueBuchung();

            if (ref_String_gruppeSoll1 == "Aufwand")
            {
                ref_int_buchsatznummer = BookingService.buchungErstellen(ref_String_buchungsnummerNeu, datum, anzahl, kg_l_st, text, ref_kostenstelle_mitbuch, soll, betrag, mwst);
            }
            if (ref_String_gruppeSoll1 == "Ertrag")
            {
                ref_int_buchsatznummer = BookingService.buchungErstellen(ref_String_buchungsnummerNeu, datum, anzahl, kg_l_st, text, ref_kostenstelle_mitbuch, soll, betrag, mwst);
            }
            if (ref_String_gruppeHaben1 == "Ertrag")
            {
                ref_int_buchsatznummer = BookingService.buchungErstellen(ref_String_buchungsnummerNeu, datum, anzahl, kg_l_st, text, haben, ref_kostenstelle_mitbuch, betrag, mwst);
            }
            if (ref_String_gruppeHaben1 == "Aufwand")
            {
                ref_int_buchsatznummer = BookingService.buchungErstellen(ref_String_buchungsnummerNeu, datum, anzahl, kg_l_st, text, haben, ref_kostenstelle_mitbuch, betrag, mwst);
            }
            // With no mirror entry posted, the refresh uses the value returned for the main entry.
            setGrid(ref_int_buchsatznummer + 1);
            loeschen();
            setzenKopfBu(Convert.ToInt32(ref_int_buchsatznummer + 1));
            neueBuchung();
            // Clears the Mitbuch box and lstKost after the refresh, so the next booking starts
            // without a Mitbuch account.
            this.txtMitbuchKost.Text = "";
            this.lstKost.Items.Clear();
            return true;
        }
        /// <summary>
        /// Posts the net amount, a separate VAT entry and a mirror of the net on the Mitbuch
        /// account. verkauf_kauf, called with false, decides whether haben is replaced by f_mwst
        /// (0) or soll by f_vorst (1). The converted original accounts stay in ref_soll_mwst and
        /// ref_haben_mwst, while the shared field keeps the VAT account after the method returns.
        /// </summary>
        public Boolean auslesenMWSTMitbuch()
        {
            int ref_int_buchsatznummer;
            String ref_mwst_mitbuch;
            String ref_soll_mwst;
            String ref_haben_mwst;
            String ref_netto_mwst;
            String ref_buchungsnummerNeu;
            String text_textSave;
            int zaehler;
            String ref_gruppeSoll =  null;
            String ref_gruppeHaben =  null;
            String ref_kostenstelle_mitbuch =  null;

            ref_gruppeSoll = null;
            ref_netto_mwst = null;
            ref_haben_mwst = null;
            ref_soll_mwst = null;
            ref_gruppeHaben = null;
            ref_gruppeSoll = null;
            ref_mwst_mitbuch = null;
            ref_buchungsnummerNeu = null;

            // Keeps the unprefixed text for the main and mirror entries; only the VAT entry
            // carries the "mwst " prefix.
            text_textSave = text;
            ref_kostenstelle_mitbuch = this.txtMitbuchKost.Text;
            soll = this.cmbSoll.Text;

            ref_soll_mwst = BookingService.s_h_umwandeln(soll);
            soll = ref_soll_mwst;
            zaehler = Convert.ToInt32(AccountService.suchenDatensatz(ref_soll_mwst));
            ref_gruppeSoll = AccountService.holenKontenart(zaehler);

            haben = this.cmbHaben.Text;
            ref_haben_mwst = BookingService.s_h_umwandeln(haben);
            haben = ref_haben_mwst;
            zaehler = Convert.ToInt32(AccountService.suchenDatensatz(ref_haben_mwst));
            ref_gruppeHaben = AccountService.holenKontenart(zaehler);

            ref_netto_mwst = this.txtNetto.Text;


            // The main entry posts txtNetto rather than the betrag field.
            ref_int_buchsatznummer = BookingService.buchungErstellen(buchungsnummer, datum, anzahl, kg_l_st, text_textSave, ref_soll_mwst, ref_haben_mwst, ref_netto_mwst, mwst);

            ref_buchungsnummerNeu = neueBuchung();
            text = "mwst " + text;

            int sonstiges;

            int switch_on;
            sonstiges = BookingService.verkauf_kauf(ref_soll_mwst, ref_haben_mwst, false);
            switch_on = sonstiges;
            switch (switch_on)
            {
                case 0:
                    // verkauf
                    haben = f_mwst;
                    // Code 12 when f_mwst is empty, code 13 below when f_vorst is empty; both set
                    // intKennBuch to 9 after the main entry is already posted.
                    if (haben == "")
                    {
                        BookingService.check(12);
                        intKennBuch = 9;
                        return false;
                    }
                    break;
                case 1:
                    // kauf
                    soll = f_vorst;
                    if (soll == "")
                    {
                        BookingService.check(13);
                        intKennBuch = 9;
                        return false;
                    }
                    break;
                // Case 2 returns true with only the main entry posted and without the refresh. A
                // value outside 0 to 2 falls through with both accounts unchanged.
                case 2:
                    intKennBuch = 9;
                    return true;
            }




            // The VAT amount is the raw txtMWSTBetrag text; these entries pass empty anzahl,
            // kg_l_st and rate.
            ref_mwst_mitbuch = this.txtMWSTBetrag.Text;

            if (ref_gruppeSoll == "Aufwand")
            {
                // Trace: after case 0 (haben = f_mwst) with Soll Aufwand, this posts soll against
                // f_mwst; after case 1 (soll = f_vorst), f_vorst against the original Haben.
                ref_int_buchsatznummer = BookingService.buchungErstellen(ref_buchungsnummerNeu, datum, "", "", text, soll, haben, ref_mwst_mitbuch, "");
            }
            if (ref_gruppeSoll == "Ertrag")
            {
                // After case 0 this posts f_mwst against the original Haben account.
                ref_int_buchsatznummer = BookingService.buchungErstellen(ref_buchungsnummerNeu, datum, "", "", text, haben, ref_haben_mwst, ref_mwst_mitbuch, "");
            }
            // The Haben-type tests use the original Soll on the Soll side: Aufwand pairs it with
            // soll, which is f_vorst after case 1, and Ertrag pairs it with haben, which is f_mwst
            // after case 0.
            if (ref_gruppeHaben == "Aufwand")
            {
                ref_int_buchsatznummer = BookingService.buchungErstellen(ref_buchungsnummerNeu, datum, "", "", text, ref_soll_mwst, soll, ref_mwst_mitbuch, "");
            }
            if (ref_gruppeHaben == "Ertrag")
            {
                ref_int_buchsatznummer = BookingService.buchungErstellen(ref_buchungsnummerNeu, datum, "", "", text, ref_soll_mwst, haben, ref_mwst_mitbuch, "");
            }
            // The mirror entries use the original accounts, the saved text, the net amount and
            // mwst: the Mitbuch account against an Aufwand or Ertrag Soll, or an Aufwand or Ertrag
            // Haben against the Mitbuch account.
            ref_buchungsnummerNeu = neueBuchung();
            if (ref_gruppeSoll == "Aufwand")
            {
                ref_int_buchsatznummer = BookingService.buchungErstellen(ref_buchungsnummerNeu, datum, anzahl, kg_l_st, text_textSave, ref_kostenstelle_mitbuch, ref_soll_mwst, ref_netto_mwst, mwst);
            }
            if (ref_gruppeSoll == "Ertrag")
            {
                ref_int_buchsatznummer = BookingService.buchungErstellen(ref_buchungsnummerNeu, datum, anzahl, kg_l_st, text_textSave, ref_kostenstelle_mitbuch, ref_soll_mwst, ref_netto_mwst, mwst);
            }
            if (ref_gruppeHaben == "Ertrag")
            {
                ref_int_buchsatznummer = BookingService.buchungErstellen(ref_buchungsnummerNeu, datum, anzahl, kg_l_st, text_textSave, ref_haben_mwst, ref_kostenstelle_mitbuch, ref_netto_mwst, mwst);
            }
            if (ref_gruppeHaben == "Aufwand")
            {
                ref_int_buchsatznummer = BookingService.buchungErstellen(ref_buchungsnummerNeu, datum, anzahl, kg_l_st, text_textSave, ref_haben_mwst, ref_kostenstelle_mitbuch, ref_netto_mwst, mwst);
            }
            setGrid(ref_int_buchsatznummer + 1);
            loeschen();
            setzenKopfBu(Convert.ToInt32(ref_int_buchsatznummer + 1));
            neueBuchung();
            return true;
        }

        /// <summary>
        /// Posts the main entry, a Skonto entry and a mirror of the gross amount on the Mitbuch
        /// account. It does not read cmbSoll or cmbHaben, so the soll, haben and text fields must
        /// already hold the converted accounts. verkauf_kauf replaces soll with f_kSkonto (0) or
        /// haben with f_lSkonto (1) for the Skonto entry.
        /// </summary>
        public Boolean auslesenSkontoMitbuch()
        {
            int ref_int_buchsatznummer;
            String ref_kostenstelle_mitbuch;
            String ref_skonto_mitbuch;
            String ref_skontoBetrag;
            String ref_brutto_mitbuch;
            String ref_buchungsnummerNeu;
            String temp_tempSoll;
            String temp_tempHaben;
            String text_textSave;
            int test_int;
            int zaehlerSollHaben;

            ref_skontoBetrag = null;
            ref_brutto_mitbuch = null;
            ref_buchungsnummerNeu = null;
            temp_tempSoll = null;
            temp_tempHaben = null;
            text_textSave = null;
            ref_kostenstelle_mitbuch = null;
            ref_skonto_mitbuch = null;


            ref_kostenstelle_mitbuch = this.txtMitbuchKost.Text;
            ref_skonto_mitbuch = this.txtSkonto.Text;
            ref_skontoBetrag = this.txtSkontoBetrag.Text;
            ref_brutto_mitbuch = this.txtBrutto.Text;
            // These copies keep the original accounts for the mirror entry, because the switch
            // overwrites one of the shared fields.
            temp_tempSoll = soll;
            temp_tempHaben = haben;
            text_textSave = text;

            // The main entry posts the betrag field, not a text box value.
            ref_int_buchsatznummer = BookingService.buchungErstellen(buchungsnummer, datum, anzahl, kg_l_st, text, soll, haben, betrag, mwst);

            ref_buchungsnummerNeu = neueBuchung();

            text = "skonto " + text;
            zaehlerSollHaben = BookingService.verkauf_kauf(soll, haben, true);
            test_int = zaehlerSollHaben;
            switch (test_int)
            {
                case 0:
                    // Code 14 when f_kSkonto is empty, code 15 below when f_lSkonto is empty; the
                    // main entry is already posted at that point.
                    soll = f_kSkonto;
                    if (soll == "")
                    {
                        BookingService.check(14);
                        intKennBuch = 9;
                        return false;
                    }
                    break;
                case 1:
                    haben = f_lSkonto;
                    if (haben == "")
                    {
                        BookingService.check(15);
                        intKennBuch = 9;
                        return false;
                    }
                    break;
                // Case 2 returns false after the main entry, with no refresh and intKennBuch left
                // as it was.
                case 2:
                    return false;
            }



            // Read again from the boxes; the Skonto entry posts the raw txtSkontoBetrag text
            // together with mwst.
            ref_skontoBetrag = this.txtSkontoBetrag.Text;
            ref_brutto_mitbuch = this.txtBrutto.Text;


            // After case 0 this posts f_kSkonto against haben; after case 1, soll against
            // f_lSkonto; for any other value, the unchanged pair.
            ref_int_buchsatznummer = BookingService.buchungErstellen(ref_buchungsnummerNeu, datum, anzahl, kg_l_st, text, soll, haben, ref_skontoBetrag, mwst);

            ref_buchungsnummerNeu = neueBuchung();
            // Mirror of txtBrutto with the saved text: for case 1 the Mitbuch account against the
            // original Soll, for case 0 the original Haben against the Mitbuch account.
            if (zaehlerSollHaben == 1)
            {
                ref_int_buchsatznummer = BookingService.buchungErstellen(ref_buchungsnummerNeu, datum, anzahl, kg_l_st, text_textSave, ref_kostenstelle_mitbuch, temp_tempSoll, ref_brutto_mitbuch, mwst);
            }
            if (zaehlerSollHaben == 0)
            {
                ref_int_buchsatznummer = BookingService.buchungErstellen(ref_buchungsnummerNeu, datum, anzahl, kg_l_st, text_textSave, temp_tempHaben, ref_kostenstelle_mitbuch, ref_brutto_mitbuch, mwst);
            }



            // For a verkauf_kauf value outside 0 and 1, neither mirror is posted, and the Skonto
            // entry's returned value drives the refresh.
            setGrid(ref_int_buchsatznummer + 1);
            loeschen();
            setzenKopfBu(Convert.ToInt32(ref_int_buchsatznummer + 1));
            neueBuchung();

            return true;
        }


        /// <summary>
        /// Follows the routes of auslesenNeuSkontoMWST and adds an entry on the Mitbuch account in
        /// both cases of the normal route. The route is picked by the groups from the index lookup
        /// (ref_gruppeSoll1, ref_gruppeHaben1). The scan fills the types (ref_gruppeSoll,
        /// ref_gruppeHaben) and a second group (ref_gruppeSoll2, ref_gruppeHaben2), used only in
        /// the sale case. Returns false on an empty account field or when verkauf_kauf returns 2.
        /// </summary>
        public Boolean auslesenSkontoMWStMitbuch()
        {
            int ref_int_buchsatznummer;
            String ref_buchungsnummerNeu;
            String ref_kostenstelleMitbuch;
            String ref_skontoMitBuchung;
            String ref_skontoBetrag;
            String ref_bruttoMitbuch;
            String ref_betragMitbuch;
            String ref_gruppeSoll;
            String ref_soll_verkaufKauf;
            String ref_haben_verkaufKauf;
            String ref_gruppeHaben;
            String ref_mwstMitbuch;
            String ref_nettoWert;
            String ref_mwstBetrag;
            String ref_skontoWert;
            String ref_text;
            String ref_konto1;
            String ref_konto2;
            int ref_int_vkkauf;
            int zaehlerNeu;
            int zaehler;
            int sonstiges;
            String ref_gruppeSoll1;
            String ref_gruppeSoll2;
            String ref_gruppeHaben1;
            String ref_gruppeHaben2;

            ref_gruppeSoll1 = null;
            ref_gruppeSoll2 = null;
            ref_gruppeHaben1 = null;
            ref_gruppeHaben2 = null;
            ref_mwstMitbuch = null;
            ref_nettoWert = null;
            ref_kostenstelleMitbuch = null;
            ref_gruppeSoll = null;
            ref_soll_verkaufKauf = null;
            ref_haben_verkaufKauf = null;
            ref_gruppeHaben = null;
            ref_skontoMitBuchung = null;
            ref_skontoBetrag = null;
            ref_bruttoMitbuch = null;
            ref_betragMitbuch = null;
            ref_mwstBetrag = null;
            ref_skontoWert = null;
            ref_text = null;
            ref_buchungsnummerNeu = null;
            ref_konto1 = null;
            ref_konto2 = null;


            // The Mitbuch account is passed as typed, without s_h_umwandeln.
            ref_kostenstelleMitbuch = this.txtMitbuchKost.Text;

            soll = this.cmbSoll.Text;

            soll = BookingService.s_h_umwandeln(soll);
            zaehler = Convert.ToInt32(AccountService.suchenDatensatz(soll));
            ref_gruppeSoll1 = AccountService.holenKontengruppe(zaehler);

            haben = this.cmbHaben.Text;

            haben = BookingService.s_h_umwandeln(haben);
            zaehler = Convert.ToInt32(AccountService.suchenDatensatz(haben));
            ref_gruppeHaben1 = AccountService.holenKontengruppe(zaehler);

            ref_skontoMitBuchung = this.txtSkonto.Text;
            ref_nettoWert = this.txtNetto.Text;
            // ref_bruttoMitbuch holds the txtMWSTBetrag text; after a double round trip it becomes
            // ref_mwstBetrag, the amount of the normal-route VAT entries.
            ref_bruttoMitbuch = this.txtMWSTBetrag.Text;
            ref_betragMitbuch = this.txtBetrag_3.Text;
            ref_mwstMitbuch = this.txtMWST_Skonto.Text;

            // These parses throw FormatException on empty or non-numeric text, before anything is
            // posted.
            double ref_betrag_mitbuch = System.Convert.ToDouble(ref_betragMitbuch);

            double ref_netto_mwstMitbuch = System.Convert.ToDouble(ref_nettoWert);

            double zahllastInsg = System.Convert.ToDouble(ref_mwstMitbuch);

            double ref_mwstGesElwstNeu = System.Convert.ToDouble(ref_bruttoMitbuch);

            ref_mwstBetrag = System.Convert.ToString(ref_mwstGesElwstNeu);

            ref_skontoBetrag = this.txtSkontoBetrag.Text;

            double ref_netto_skontoBe = System.Convert.ToDouble(ref_skontoBetrag);

            // Net minus Skonto amount: 500 and 15 give 485. This is the main entry amount on the
            // normal route and the amount of the Mitbuch entry in both of its cases.
            double ref_skontoNetto = ref_netto_mwstMitbuch - ref_netto_skontoBe;

            ref_skontoWert = System.Convert.ToString(ref_skontoNetto);

            ref_text = AccountService.oeffnenDatei(dateiKonten);
            zaehlerNeu = Convert.ToInt32(AccountService.stringTeilenSaetze(ref_text));

            zaehler = 0;

            // Same scan as in auslesenNeuSkontoMWST: every record is checked, and the last match
            // wins.
            while (zaehler < zaehlerNeu)
            {
                ref_soll_verkaufKauf = AccountService.holenKontonummer(zaehler);
                if (ref_soll_verkaufKauf == soll)
                {
                    ref_gruppeSoll2 = AccountService.holenKontengruppe(zaehler);

                    ref_gruppeSoll = AccountService.holenKontenart(zaehler);
                }
                ref_haben_verkaufKauf = AccountService.holenKontonummer(zaehler);
                if (ref_haben_verkaufKauf == haben)
                {
                    ref_gruppeHaben2 = AccountService.holenKontengruppe(zaehler);

                    ref_gruppeHaben = AccountService.holenKontenart(zaehler);
                }
                zaehler++;
            }



            ref_buchungsnummerNeu = neueBuchung();

            if (ref_gruppeSoll1 != "Lieferantenkonto" && ref_gruppeHaben1 != "Kundenkonto")
            {
                // The main entry is posted before verkauf_kauf is called, so the returns below
                // leave it in place.
                ref_int_buchsatznummer = BookingService.buchungErstellen(buchungsnummer, datum, anzahl, kg_l_st, text, soll, haben, ref_skontoWert, mwst);

                ref_buchungsnummerNeu = neueBuchung();
                text = "Mwst " + text;

                sonstiges = BookingService.verkauf_kauf(soll, haben, true);
                ref_int_vkkauf = sonstiges;
                switch (ref_int_vkkauf)
                {
                    case 0:
                        // verkauf
                        ref_konto1 = f_kSkonto;
                        if (ref_konto1 == "")
                        {
                            BookingService.check(14);
                            intKennBuch = 9;
                            return false;
                        }

                        ref_konto2 = f_mwst;
                        if (ref_konto2 == "")
                        {
                            BookingService.check(12);
                            intKennBuch = 9;
                            return false;
                        }
                        // The VAT entries use the same type tests and sides as case 0 of
                        // auslesenNeuSkontoMWST, with an empty rate.
                        if (ref_gruppeHaben == "Ertrag" || ref_gruppeHaben2 == "Anlagenkonto/Bestandskonto")
                        {
                            ref_int_buchsatznummer = BookingService.buchungErstellen(ref_buchungsnummerNeu, datum, anzahl, kg_l_st, text, soll, ref_konto2, ref_mwstBetrag, "");
                        }
                        if (ref_gruppeHaben == "Aufwand")
                        {
                            ref_int_buchsatznummer = BookingService.buchungErstellen(ref_buchungsnummerNeu, datum, anzahl, kg_l_st, text, soll, ref_konto2, ref_mwstBetrag, "");
                        }
                        if (ref_gruppeSoll == "Ertrag" || ref_gruppeSoll2 == "Anlagenkonto/Bestandskonto")
                        {
                            ref_int_buchsatznummer = BookingService.buchungErstellen(ref_buchungsnummerNeu, datum, anzahl, kg_l_st, text, ref_konto2, haben, ref_mwstBetrag, "");
                        }
                        if (ref_gruppeSoll == "Aufwand")
                        {
                            ref_int_buchsatznummer = BookingService.buchungErstellen(ref_buchungsnummerNeu, datum, anzahl, kg_l_st, text, soll, ref_konto2, ref_mwstBetrag, "");
                        }
                        ref_buchungsnummerNeu = neueBuchung();
                        text = "Skonto " + text;

                        // The Skonto sides differ from auslesenNeuSkontoMWST: a Haben match posts
                        // haben against f_kSkonto, and a Soll match posts f_kSkonto against soll.
                        if (ref_gruppeHaben == "Ertrag" || ref_gruppeHaben2 == "Anlagenkonto/Bestandskonto")
                        {
                            ref_int_buchsatznummer = BookingService.buchungErstellen(ref_buchungsnummerNeu, datum, anzahl, kg_l_st, text, haben, ref_konto1, ref_skontoBetrag, "");
                        }
                        if (ref_gruppeSoll == "Ertrag" || ref_gruppeSoll2 == "Anlagenkonto/Bestandskonto")
                        {
                            ref_int_buchsatznummer = BookingService.buchungErstellen(ref_buchungsnummerNeu, datum, anzahl, kg_l_st, text, ref_konto1, soll, ref_skontoBetrag, "");
                        }
                        // The Mitbuch entry is posted in every sale case, with the Mitbuch account
                        // against soll for the reduced net and mwst; its text carries the "Skonto
                        // Mwst " prefixes.
                        ref_buchungsnummerNeu = neueBuchung();
                        ref_int_buchsatznummer = BookingService.buchungErstellen(ref_buchungsnummerNeu, datum, anzahl, kg_l_st, text, ref_kostenstelleMitbuch, soll, ref_skontoWert, mwst);
                        break;
                    case 1:
                        // kauf
                        ref_konto1 = f_vorst;
                        if (ref_konto1 == "")
                        {
                            BookingService.check(13);
                            intKennBuch = 9;
                            return false;
                        }
                        ref_konto2 = f_lSkonto;
                        if (ref_konto2 == "")
                        {
                            BookingService.check(15);
                            intKennBuch = 9;
                            return false;
                        }

                        // The purchase branch posts fixed entries with no account-type checks, and
                        // unlike the sale branch it passes mwst on the VAT and discount
                        // entries.
                        ref_int_buchsatznummer = BookingService.buchungErstellen(ref_buchungsnummerNeu, datum, anzahl, kg_l_st, text, ref_konto1, haben, ref_mwstBetrag, mwst);
                        ref_buchungsnummerNeu = neueBuchung();
                        text = "Skonto " + text;
                        // The purchase Skonto entry puts f_lSkonto on the Soll side against soll,
                        // and the Mitbuch entry after it mirrors the sale case.
                        ref_int_buchsatznummer = BookingService.buchungErstellen(ref_buchungsnummerNeu, datum, anzahl, kg_l_st, text, ref_konto2, soll, ref_skontoBetrag, mwst);
                        ref_buchungsnummerNeu = neueBuchung();
                        ref_int_buchsatznummer = BookingService.buchungErstellen(ref_buchungsnummerNeu, datum, anzahl, kg_l_st, text, ref_kostenstelleMitbuch, soll, ref_skontoWert, mwst);
                        break;
                    // Case 2 returns false with only the main entry posted; values outside 0 to 2
                    // fall through to the refresh after the main entry.
                    case 2:
                        return false;
                }


                setGrid(ref_int_buchsatznummer + 1);
                loeschen();
                setzenKopfBu(Convert.ToInt32(ref_int_buchsatznummer + 1));
                neueBuchung();
            }

            // Supplier route: f_lSkonto and f_vorst are used without empty checks. Both follow-up
            // entries put soll on the Soll side and pass mwst, and the VAT entry posts the
            // txtMWST_Skonto text.
            if (ref_gruppeSoll1 == "Lieferantenkonto")
            {
                // The supplier path posts the raw txtBetrag_3 value, not the gross-minus-discount
                // net used in auslesenNeuSkontoMWST.
                ref_int_buchsatznummer = BookingService.buchungErstellen(buchungsnummer, datum, anzahl, kg_l_st, text, soll, haben, ref_betragMitbuch, mwst);

                ref_buchungsnummerNeu = neueBuchung();
                text = "skonto " + text;
                ref_konto2 = f_lSkonto;


                ref_int_buchsatznummer = BookingService.buchungErstellen(ref_buchungsnummerNeu, datum, anzahl, kg_l_st, text, soll, ref_konto2, ref_skontoBetrag, mwst);

                ref_buchungsnummerNeu = neueBuchung();
                text = "MWST " + text;
                ref_konto2 = f_vorst;

                ref_int_buchsatznummer = BookingService.buchungErstellen(ref_buchungsnummerNeu, datum, anzahl, kg_l_st, text, soll, ref_konto2, ref_mwstMitbuch, mwst);

                setGrid(ref_int_buchsatznummer + 1);
                loeschen();
                setzenKopfBu(Convert.ToInt32(ref_int_buchsatznummer + 1));
                neueBuchung();
            }
            // Customer route: the raw txtBetrag_3 value again, then f_kSkonto and f_mwst on the
            // Soll side against haben. As a separate if, it also runs after the supplier route
            // when both groups match, and it continues that route's text prefixes.
            if (ref_gruppeHaben1 == "Kundenkonto")
            {
                ref_int_buchsatznummer = BookingService.buchungErstellen(buchungsnummer, datum, anzahl, kg_l_st, text, soll, haben, ref_betragMitbuch, mwst);

                ref_buchungsnummerNeu = neueBuchung();
                text = "skonto " + text;
                ref_konto1 = f_kSkonto;

                ref_int_buchsatznummer = BookingService.buchungErstellen(ref_buchungsnummerNeu, datum, anzahl, kg_l_st, text, ref_konto1, haben, ref_skontoBetrag, mwst);

                ref_buchungsnummerNeu = neueBuchung();
                text = "MWST " + text;
                ref_konto1 = f_mwst;

                ref_int_buchsatznummer = BookingService.buchungErstellen(ref_buchungsnummerNeu, datum, anzahl, kg_l_st, text, ref_konto1, haben, ref_mwstMitbuch, mwst);

                setGrid(ref_int_buchsatznummer + 1);
                loeschen();
                setzenKopfBu(Convert.ToInt32(ref_int_buchsatznummer + 1));
                neueBuchung();
            }
            return true;
        }



        /// <summary>
        /// Splits one booking into a wirtsch and an ideell entry. A filled txtSoll_ideell or
        /// txtHaben_ideell names the ideell partner on that side. check_ob_korr on the converted
        /// Soll or Haben account yields check, and 0 or 1 decides whether the entered accounts get
        /// the wirtsch or the ideell amount. The grid is refreshed and the ideell boxes are cleared
        /// even when nothing was posted.
        /// </summary>
        public void auslesenTrennenNeu()
        {
            int ref_int_buchsatznummer;

            String ref_String_sollIdeell;
            String ref_String_habenIdeell;
            String ref_String_betragIdeell;
            String ref_String_korrKApostenI;
            String ref_String_korrKApostenW;
            String ref_String_korrKPosten_tempW;
            String ref_String_betragW;
            String ref_String_sollWirt;
            String ref_String_mwst;
            String ref_text;
            int check;
            String ref_String_habenNeu;
            int zaehlerNeu;
            String text_alt;

            // Starts at 0, so when nothing is posted the refresh below receives 1.
            ref_int_buchsatznummer = 0;
            check = 0;
            ref_String_sollIdeell = null;
            ref_String_habenIdeell = null;
            ref_String_betragIdeell = null;
            ref_String_korrKApostenI = null;
            ref_String_korrKApostenW = null;
            ref_String_korrKPosten_tempW = null;
            ref_String_betragW = null;
            ref_String_sollWirt = null;
            // ref_String_mwst stays null, so no split entry carries a VAT rate.
            ref_String_mwst = null;
            ref_String_habenNeu = null;
            // text_alt keeps the unprefixed text, so most labels are built from it instead of
            // stacking.
            text_alt = text;


            ref_String_sollIdeell = this.txtSoll_ideell.Text;
            ref_String_habenIdeell = this.txtHaben_ideell.Text;
            ref_String_korrKApostenI = this.txtKorrK_I.Text;
            ref_String_korrKApostenW = this.txtKorrK_W.Text;
            ref_String_betragIdeell = this.txtBetrag_ideell.Text;
            ref_String_betragW = this.txtBetrag_w.Text;
            // Only Soll and Haben go through s_h_umwandeln; the ideell accounts from the text
            // boxes are passed as typed.
            ref_String_sollWirt = this.cmbSoll.Text;
            ref_String_sollWirt = BookingService.s_h_umwandeln(ref_String_sollWirt);

            ref_text = AccountService.oeffnenDatei(dateiKonten);
            zaehlerNeu = Convert.ToInt32(AccountService.stringTeilenSaetze(ref_text));

            // x == "" == false reads as (x == "") == false, that is, x is not empty. When both
            // ideell boxes are filled, the Haben check below overwrites this result.
            if (ref_String_sollIdeell == "" == false)
            {
                check = Convert.ToInt32(AccountService.check_ob_korr(zaehlerNeu, ref_String_sollWirt));
            }

            ref_String_habenNeu = this.cmbHaben.Text;

            ref_String_habenNeu = BookingService.s_h_umwandeln(ref_String_habenNeu);

            if (ref_String_habenIdeell == "" == false)
            {
                check = Convert.ToInt32(AccountService.check_ob_korr(zaehlerNeu, ref_String_habenNeu));
            }

            // A check value other than 0 or 1 posts nothing, and so does 0 with both ideell boxes
            // empty. ref_int_buchsatznummer then stays 0, and setGrid and setzenKopfBu receive 1.
            switch (check)
            {
                case 0:
                    // Example: Soll A, ideell Soll B, Haben C, wirtsch amount 80 and ideell amount
                    // 20 post A against C for 80 labelled "wirtsch ", then B against C for 20
                    // labelled "ideell ".
                    if (ref_String_sollIdeell == "" == false)
                    {
                        //wirt vs ideell
                        text = "wirtsch " + text_alt;
                        ref_int_buchsatznummer = BookingService.buchungErstellen(buchungsnummer, datum, anzahl, kg_l_st, text, ref_String_sollWirt, ref_String_habenNeu, ref_String_betragW, ref_String_mwst);
                        ref_String_korrKPosten_tempW = neueBuchung();
                        text = "ideell " + text_alt;
                        ref_int_buchsatznummer = BookingService.buchungErstellen(ref_String_korrKPosten_tempW, datum, anzahl, kg_l_st, text, ref_String_sollIdeell, ref_String_habenNeu, ref_String_betragIdeell, ref_String_mwst);
                    }
                    // This block takes text as it stands: the original text if the Soll block did
                    // not run, otherwise that block's "ideell " text, which then gets a second
                    // "ideell ". If both blocks run, two entries are posted under buchungsnummer.
                    if (ref_String_habenIdeell == "" == false)
                    {
                        //wirt vs ideell
                        ref_int_buchsatznummer = BookingService.buchungErstellen(buchungsnummer, datum, anzahl, kg_l_st, text, ref_String_sollWirt, ref_String_habenNeu, ref_String_betragW, ref_String_mwst);
                        ref_String_korrKPosten_tempW = neueBuchung();
                        text = "ideell " + text;
                        ref_int_buchsatznummer = BookingService.buchungErstellen(ref_String_korrKPosten_tempW, datum, anzahl, kg_l_st, text, ref_String_sollWirt, ref_String_habenIdeell, ref_String_betragIdeell, ref_String_mwst);
                    }
                    break;
                case 1:
                    // Case 1 swaps the amounts: the entered accounts get the ideell amount
                    // labelled "ideell ", and the ideell partner gets the wirtsch amount labelled
                    // "wirtsch ".
                    if (ref_String_sollIdeell == "" == false)
                    {
                        text = "ideell " + text_alt;
                        //ideell vs wirt
                        // The entered Soll is the ideell account here; the ideell box holds its
                        // business partner.
                        ref_int_buchsatznummer = BookingService.buchungErstellen(buchungsnummer, datum, anzahl, kg_l_st, text, ref_String_sollWirt, ref_String_habenNeu, ref_String_betragIdeell, ref_String_mwst);
                        ref_String_korrKPosten_tempW = neueBuchung();
                        text = "wirtsch " + text_alt;
                        ref_int_buchsatznummer = BookingService.buchungErstellen(ref_String_korrKPosten_tempW, datum, anzahl, kg_l_st, text, ref_String_sollIdeell, ref_String_habenNeu, ref_String_betragW, ref_String_mwst);
                    }
                    if (ref_String_habenIdeell == "" == false)
                    {
                        // On the Haben side, sollWirt is posted against habenNeu for the ideell
                        // amount, then against the ideell Haben account for the wirtsch amount
                        // under a new number.
                        text = "ideell " + text_alt;
                        //ideell vs wirt
                        ref_int_buchsatznummer = BookingService.buchungErstellen(buchungsnummer, datum, anzahl, kg_l_st, text, ref_String_sollWirt, ref_String_habenNeu, ref_String_betragIdeell, ref_String_mwst);
                        text = "wirtsch " + text_alt;
                        ref_String_korrKPosten_tempW = neueBuchung();
                        ref_int_buchsatznummer = BookingService.buchungErstellen(ref_String_korrKPosten_tempW, datum, anzahl, kg_l_st, text, ref_String_sollWirt, ref_String_habenIdeell, ref_String_betragW, ref_String_mwst);
                    }

                    break;
            }

            // Only the two ideell account boxes are cleared here, after setGrid and before
            // loeschen.
            setGrid(ref_int_buchsatznummer + 1);
            this.txtHaben_ideell.Text = "";
            this.txtSoll_ideell.Text = "";
            loeschen();

            setzenKopfBu(Convert.ToInt32(ref_int_buchsatznummer + 1));
            neueBuchung();
        }
    }
}
