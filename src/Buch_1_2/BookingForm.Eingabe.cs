/*
 * Reads, checks and writes bookings for the booking form. auslesenBu handles new entries and
 * auslesenAendBu handles edits: each copies the input controls into the form fields and returns
 * true at the first rejected value, false when every check passes. Both first load the accounts
 * file so each account's unit can be looked up. auslesenNeuOhne, auslesenNeuMWST and
 * auslesenNeuSkonto then write one or more records from those fields, rebuild the grid, clear the
 * inputs and start the next booking number. txtAeSetBu and txtAeloeschBu swap a second set of edit
 * boxes in and out, and modAendernBu uses boolEinlesenSatz and intKennBuch to decide whether to
 * ask before switching.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Buch_1_2
{
    public partial class BookingForm : System.Windows.Forms.Form
    {

        /// <summary>
        /// Checks the new-entry inputs in a fixed order and stores each accepted value in its form
        /// field. It returns true as soon as one check rejects the input, usually with focus moved
        /// to the offending control, and false only when all checks pass. A rejected booking number
        /// sets intKennBuch to 9; most other rejections set it to 0.
        /// </summary>
        public bool auslesenBu()//     Eingabe prüfen
        {
            bool boolAuslesBuchung;

            bool bool_Obj; //fürs prüfen
            bool bool_Obj2;    //fürs prüfen
            string str_Kgsoll, str_Kghaben;  //fürs prüfen
            int intZaehlerSatz, i;


            string strKonten = null;// ist die Gesamtesdatei
            str_Kghaben = null;
            str_Kgsoll = null;

            // The accounts file is read and split into records before anything else, because the
            // unit lookups further down index into those records using intZaehlerSatz.
            strKonten = AccountService.oeffnenDatei(dateiKonten);// öffnet die Datei wo die Konten stehen
            intZaehlerSatz = AccountService.stringTeilenSaetze(strKonten);//speichert die zeilen in das Feld der Sätze


            buchungsnummer = txtBuchungsnummer_3.Text;

            // An empty booking number goes to check(54). Only a false result stops the method; a
            // true result lets the check go on with the empty number.
            if (buchungsnummer == "")
            {
                bool_Obj = BookingService.check(54);
                if (!bool_Obj)
                {
                    intKennBuch = 9;
                    boolAuslesBuchung = true;
                    return true;
                }
            }

            // When checkBuchungsnummer reports true, check(2) decides whether to continue. With
            // intKennBuch equal to 20 that question is skipped.
            bool_Obj = BookingService.checkBuchungsnummer(buchungsnummer);
            if ((intKennBuch != 20) && (bool_Obj == true))
            {
                bool_Obj = BookingService.check(2);
                if (!bool_Obj)
                {
                    intKennBuch = 9;
                    boolAuslesBuchung = true;
                    return true;
                }
            }
            datum = txtDatum_3.Text;
            // Empty date, text, accounts and amount all follow the same pattern: check(n) is
            // called, and only a false answer stops the method, so a true answer accepts the empty
            // value.
            if (datum == "")
            {
                bool_Obj = BookingService.check(3);
                if (!bool_Obj)
                {
                    txtDatum_3.Focus();
                    intKennBuch = 0;
                    boolAuslesBuchung = true;
                    return true;
                }
            }
            // A true result from checkTrennzeichen counts as a rejection with code 16. The same
            // test is applied to the date, the unit and the text.
            bool_Obj = BookingService.checkTrennzeichen(datum);
            if (bool_Obj == true)
            {
                BookingService.check(16);
                txtDatum_3.Focus();
                intKennBuch = 0;
                boolAuslesBuchung = true;
                return true;
            }

            //daten überprüfen und Ausgabe an txtAnzahl, txtKgB
            anzahl = txtAnzahl_4.Text;
            // The quantity is the only value tested with checkZahl. On failure the box is emptied
            // before focus returns to it.
            bool_Obj = BookingService.checkZahl(anzahl);
            if (bool_Obj == false)
            {
                BookingService.check(22);
                txtAnzahl_4.Text = "";
                txtAnzahl_4.Focus();
                intKennBuch = 0;
                boolAuslesBuchung = true;
                return true;
            }
            kg_l_st = txtKg_4.Text;
            bool_Obj = BookingService.checkTrennzeichen(kg_l_st);
            if (bool_Obj == true)
            {
                BookingService.check(16);
                txtKg_4.Focus();
                intKennBuch = 0;
                boolAuslesBuchung = true;
                return true;
            }
            // A unit without a quantity is rejected here. The reverse case, a quantity without a
            // unit, can only be judged later, once the accounts' own units are known.
            if (anzahl == "" && kg_l_st != "")
            {
                BookingService.check(62);
                txtAnzahl_4.Focus();
                intKennBuch = 0;
                boolAuslesBuchung = true;
                return true;
            }
            text = txtText_3.Text;
            if (text == "")
            {
                bool_Obj = BookingService.check(4);
                if (!bool_Obj)
                {
                    txtText_3.Focus();
                    intKennBuch = 0;
                    boolAuslesBuchung = true;
                    return true;
                }
            }
            bool_Obj = BookingService.checkTrennzeichen(text);
            if (bool_Obj == true)
            {
                BookingService.check(16);
                txtText_3.Focus();
                intKennBuch = 0;
                boolAuslesBuchung = true;
                return true;
            }

            soll = cmbSoll.Text;
            if (soll == "")
            {
                bool_Obj = BookingService.check(5);
                if (!bool_Obj)
                {
                    cmbSoll.Focus();
                    intKennBuch = 0;
                    boolAuslesBuchung = true;
                    return true;
                }
            }
            // The debit entry goes through s_h_umwandeln before checkKonto and the unit lookup, so
            // the soll field holds the converted value rather than the raw combo box text. A true
            // result from checkKonto rejects it.
            soll = BookingService.s_h_umwandeln(soll);
            bool_Obj2 = BookingService.checkKonto(soll);
            if (bool_Obj2 == true)
            {
                BookingService.check(29);
                cmbSoll.Focus();
                intKennBuch = 0;
                boolAuslesBuchung = true;
                return true;
            }
            haben = cmbHaben.Text;
            if (haben == "")
            {
                bool_Obj = BookingService.check(6);
                if (!bool_Obj)
                {
                    cmbHaben.Focus();
                    intKennBuch = 0;
                    boolAuslesBuchung = true;
                    return true;
                }
            }
            haben = BookingService.s_h_umwandeln(haben);
            bool_Obj2 = BookingService.checkKonto(haben);
            if (bool_Obj2 == true)
            {
                BookingService.check(30);
                cmbHaben.Focus();
                intKennBuch = 0;
                boolAuslesBuchung = true;
                return true;
            }
            // Both accounts' units are looked up in the records loaded at the start. An empty
            // string means the account has no unit.
            i = AccountService.suchenIndexKonto(intZaehlerSatz, soll);
            str_Kgsoll = AccountService.holenKg_l_st(i);
            i = AccountService.suchenIndexKonto(intZaehlerSatz, haben);
            str_Kghaben = AccountService.holenKg_l_st(i);
            // If the unit box is empty, the credit account's unit is written into it; the debit
            // account's unit is used only when the credit account has none. Either way the method
            // stops so the quantity can be checked. Example: unit box empty, soll has no unit and
            // haben has unit U, so txtKg_4 becomes U and code 61 is raised.
            if (kg_l_st == "" && (str_Kghaben != ""))
            {
                txtKg_4.Text = str_Kghaben;
                txtAnzahl_4.Focus();
                BookingService.check(61);
                boolAuslesBuchung = true;
                return true;
            }
            if (kg_l_st == "" && (str_Kgsoll != ""))
            {
                txtKg_4.Text = str_Kgsoll;
                txtAnzahl_4.Focus();
                BookingService.check(60);
                boolAuslesBuchung = true;
                return true;
            }
            // This test is only reached with a unit entered, and it rejects that unit when neither
            // account has one.
            if ((str_Kghaben == "" && str_Kgsoll == "") && kg_l_st != "")
            {
                BookingService.check(58);
                txtKg_4.Focus();
                boolAuslesBuchung = true;
                return true;
            }
            if (str_Kghaben == "" && str_Kgsoll == "" && kg_l_st != "")
            {
                BookingService.check(59);
                txtKg_4.Focus();
                boolAuslesBuchung = true;
                return true;
            }
            // An account that has a unit requires a quantity, and both sides use code 60.
            if (str_Kgsoll != "" && anzahl == "")
            {
                BookingService.check(60);
                txtAnzahl_4.Focus();
                boolAuslesBuchung = true;
                return true;                
            }
            if (str_Kghaben != "" && anzahl == "")
            {
                BookingService.check(60);
                txtAnzahl_4.Focus();
                boolAuslesBuchung = true;
                return true;
            }
            // Reaching this test with a quantity but no unit means neither account has a unit,
            // because the fill-in branches above would have stopped otherwise. That case is
            // rejected with 64.
            if (anzahl != "" && kg_l_st == "")
            {
                BookingService.check(64);
                txtAnzahl_4.Focus();
                boolAuslesBuchung = true;
                return true;
            }


            // umw_Pkt_Komma runs before the empty test and checkBetrag, so both see the converted
            // amount. A true result from checkBetrag rejects it with 55.
            betrag = txtBetrag_3.Text;
            betrag = BookingService.umw_Pkt_Komma(betrag);
            if (betrag == "")
            {
                bool_Obj = BookingService.check(7);
                if (!bool_Obj)
                {
                    intKennBuch = 0;
                    boolAuslesBuchung = true;
                    return true;
                }
            }
            bool_Obj = BookingService.checkBetrag(betrag);
            if (bool_Obj == true)
            {
                BookingService.check(55);
                txtBetrag_3.Focus();
                intKennBuch = 0;
                boolAuslesBuchung = true;
                return true;
            }
            // The VAT rate is converted like the amount. The result of checkBetrag does not stop
            // the booking here.
            mwst = txtMwst_3.Text;
            mwst = BookingService.umw_Pkt_Komma(mwst);
            bool_Obj = BookingService.checkBetrag(mwst);
            boolAuslesBuchung = false;
            return false;
        }

        /// <summary>
        /// Loads record e from BookingService into the form fields and shows it in the input
        /// controls. boolEinlesenSatz is set to true again before every control assignment and
        /// drops to false only after the last one. modAendernBu clears the flag whenever it finds
        /// it set and asks nothing in that case.
        /// </summary>
        public void einlesenBu(int e)
        {
            buchungsnummer = BookingService.holenBuchungsnummer(e);
            datum = BookingService.holenDatum(e);
            anzahl = BookingService.holenAnzahl(e);
            kg_l_st = BookingService.holenKgStL(e);
            text = BookingService.holenText(e);
            soll = BookingService.holenSoll(e);
            haben = BookingService.holenHaben(e);
            betrag = BookingService.holenBetrag(e);
            mwst = BookingService.holenMWST(e);

            boolEinlesen = true;

            boolEinlesenSatz = true;
            txtBuchungsnummer_3.Text = buchungsnummer;
            boolEinlesenSatz = true;
            txtDatum_3.Text = datum;
            boolEinlesenSatz = true;
            txtAnzahl_4.Text = anzahl;
            boolEinlesenSatz = true;
            txtKg_4.Text = kg_l_st;
            boolEinlesenSatz = true;
            txtText_3.Text = text;
            boolEinlesenSatz = true;
            cmbSoll.Text = soll;
            boolEinlesenSatz = true;
            cmbHaben.Text = haben;

            boolEinlesenSatz = true;
            txtBetrag_3.Text = betrag;
            boolEinlesenSatz = true;
            txtMwst_3.Text = mwst;
            boolEinlesenSatz = false;
        }

        /// <summary>
        /// Leaves edit mode and undoes txtAeSetBu box for box. Each edit box is hidden, emptied and
        /// shrunk to 0×0 while its normal box is shown again, and both account combo boxes return
        /// to white.
        /// </summary>
        public void txtAeloeschBu()
        {
            txtDatumAe_3.Visible = false;
            txtDatumAe_3.Text = "";
            txtDatum_3.Visible = true;
            txtDatumAe_3.Size = new System.Drawing.Size(0, 0);

            txtAnzahlAe_3.Visible = false;
            txtAnzahlAe_3.Text = "";
            txtAnzahl_4.Visible = true;
            txtAnzahlAe_3.Size = new System.Drawing.Size(0, 0);

            txtKgAe_3.Visible = false;
            txtKgAe_3.Text = "";
            txtKg_4.Visible = true;
            txtKgAe_3.Size = new System.Drawing.Size(0, 0);

            txtTextAe_3.Visible = false;
            txtTextAe_3.Text = "";
            txtText_3.Visible = true;
            txtTextAe_3.Size = new System.Drawing.Size(0, 0);

            txtBetragAe_3.Visible = false;
            txtBetragAe_3.Text = "";
            txtBetrag_3.Visible = true;
            txtBetragAe_3.Size = new System.Drawing.Size(0, 0);

            txtMWSTAe_3.Visible = false;
            txtMWSTAe_3.Text = "";
            txtMwst_3.Visible = true;
            txtMWSTAe_3.Size = new System.Drawing.Size(0, 0);
            
            cmbHaben.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            cmbSoll.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
        }

        /// <summary>
        /// Resets intKennBuch to 0 and empties every input box, every result box and lstKost. Only
        /// controls are touched, so the form fields such as buchungsnummer keep the values already
        /// read from them.
        /// </summary>
        public void loeschen()
        {
            intKennBuch = 0;

            txtBuchungsnummer_3.Text = "";
            txtDatum_3.Text = "";
            txtAnzahl_4.Text = "";
            txtKg_4.Text = "";
            txtText_3.Text = "";
            cmbSoll.Text = "";
            cmbHaben.Text = "";
            txtBetrag_3.Text = "";
            txtMwst_3.Text = "";

            txtNetto.Text = "";
            txtSkonto.Text = "";
            txtMWSTBetrag.Text = "";
            txtSkontoBetrag.Text = "";
            txtMWST_Skonto.Text = "";
            txtBrutto.Text = "";
            txtMitbuchKost.Text = "";
            lstKost.Items.Clear();
        }

        /// <summary>
        /// Decides whether a change to a shown record starts edit mode. While boolEinlesenSatz is
        /// set, the flag is just cleared and true returned. Otherwise, unless intKennBuch is
        /// already 1, a Yes/No box asks the user. No sets intKennBuch to 9 and returns false; Yes
        /// sets it to 1 and switches to the edit boxes.
        /// </summary>
        public bool modAendernBu()
        {
            if (!boolEinlesenSatz)
            {
                if (intKennBuch != 1)
                {
                    DialogResult result1 = MessageBox.Show("Wollen Sie den Datensatz ändern", "Datensatz ändern", MessageBoxButtons.YesNo);
                    if (result1 == DialogResult.Yes)
                    {
                        intKennBuch = 1;
                    }
                    if (result1 == DialogResult.No)
                    {
                        intKennBuch = 9;
                        return false;//  Exit Function
                    }
                }
                // This also runs when intKennBuch was already 1, so each such call refills the
                // edit boxes from the normal boxes.
                if (intKennBuch == 1)
                {
                    txtAeSetBu();
                    boolEinlesenSatz = true;
                }
            }
            if (boolEinlesenSatz == true)
            {
                this.boolEinlesenSatz = false;
            }
            return true;
        }

        /// <summary>
        /// Copies each normal box's text into its edit twin, hides the normal box and shows the
        /// twin at a fixed size: 68×20, or 842×20 for the text. The account combo boxes stay in use
        /// but turn light yellow (255,255,128) to mark edit mode.
        /// </summary>
        public void txtAeSetBu() //Änderungsdaten sichtbar machen
        {
            txtDatumAe_3.Visible = true;
            txtDatumAe_3.Text = txtDatum_3.Text;
            txtDatum_3.Visible = false;
            txtDatumAe_3.Size = new System.Drawing.Size(68, 20);

            txtAnzahlAe_3.Visible = true;
            txtAnzahlAe_3.Text = txtAnzahl_4.Text;
            txtAnzahl_4.Visible = false;
            txtAnzahlAe_3.Size = new System.Drawing.Size(68, 20);

            txtKgAe_3.Visible = true;
            txtKgAe_3.Text = txtKg_4.Text;
            txtKg_4.Visible = false;
            txtKgAe_3.Size = new System.Drawing.Size(68, 20);

            txtTextAe_3.Visible = true;
            txtTextAe_3.Text = txtText_3.Text;
            txtText_3.Visible = false;
            txtTextAe_3.Size = new System.Drawing.Size(842, 20);

            txtBetragAe_3.Visible = true;
            txtBetragAe_3.Text = txtBetrag_3.Text;
            txtBetrag_3.Visible = false;
            txtBetragAe_3.Size = new System.Drawing.Size(68, 20);

            txtMWSTAe_3.Visible = true;
            txtMWSTAe_3.Text = txtMwst_3.Text;
            txtMwst_3.Visible = false;
            txtMWSTAe_3.Size = new System.Drawing.Size(68, 20);
            
            cmbHaben.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            cmbSoll.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
        }

        /// <summary>
        /// Edit-mode counterpart of auslesenBu with the same return rule: true at the first
        /// rejection, false when all checks pass. It runs a smaller set of checks. There is no
        /// booking number test, no checkZahl, no checkKonto and no checkBetrag on the amount, but a
        /// text of "0" is treated like an empty text.
        /// </summary>
        public bool auslesenAendBu()//     Änderung Eingabe prüfen
        {
            bool boolAeBuchung;
            bool bool_Obj; //fürs prüfen
            string str_Kgsoll, str_Kghaben;  
            int intZaehlerSatz, i;
            string strKonten = null;
            str_Kghaben = null;
            str_Kgsoll = null;

            // boolNSp is set before any check runs, so it stays true even when the method returns
            // early.
            boolNSp = true;

            strKonten = AccountService.oeffnenDatei(dateiKonten);// öffnet die Datei wo die Konten stehen
            intZaehlerSatz = AccountService.stringTeilenSaetze(strKonten);//speichert die zeilen in das Feld der Sätze

            buchungsnummer = txtBuchungsnummer_3.Text;
            // Each value is copied from its edit box into the normal box before it is tested, so a
            // rejected value has already overwritten the normal box.
            txtDatum_3.Text = txtDatumAe_3.Text;
            datum = txtDatumAe_3.Text;
            if (datum == "")
            {
                bool_Obj = BookingService.check(3);
                if (!bool_Obj)
                {
                    txtDatumAe_3.Focus();
                    boolAeBuchung = true;
                    return true;
                }
            }
            bool_Obj = BookingService.checkTrennzeichen(datum);
            if (bool_Obj == true)
            {
                BookingService.check(16);
                txtDatumAe_3.Focus();
                boolAeBuchung = true;
                return true;
            }
            //daten überprüfen und Ausgabe an txtAnzahl, 

            txtAnzahl_4.Text = txtAnzahlAe_3.Text;
            anzahl = txtAnzahlAe_3.Text;
            txtKg_4.Text = txtKgAe_3.Text;
            kg_l_st = txtKgAe_3.Text;
            bool_Obj = BookingService.checkTrennzeichen(kg_l_st);
            if (bool_Obj == true)
            {
                BookingService.check(16);
                txtKgAe_3.Focus();
                boolAeBuchung = true;
                return true;
            }
            if (anzahl == "" && kg_l_st != "")
            {
                BookingService.check(62);
                txtAnzahl_4.Focus();
                intKennBuch = 0;
                boolAeBuchung = true;
                return true;
            }

            txtText_3.Text = txtTextAe_3.Text;
            text = txtTextAe_3.Text;
            if (text == "")
            {
                bool_Obj = BookingService.check(4);
                if (!bool_Obj)
                {
                    txtTextAe_3.Focus();
                    boolAeBuchung = true;
                    return true;
                }
            }
            // Besides an empty text, the single character "0" is also sent to check(4).
            if (text == "0")
            {
                bool_Obj = BookingService.check(4);
                if (!bool_Obj)
                {
                    txtTextAe_3.Focus();
                    boolAeBuchung = true;
                    return true;
                }
            }
            bool_Obj = BookingService.checkTrennzeichen(text);
            if (bool_Obj == true)
            {
                BookingService.check(16);
                txtTextAe_3.Focus();
                boolAeBuchung = true;
                return true;
            }

            soll = cmbSoll.Text;
            if (soll == "")
            {
                bool_Obj = BookingService.check(5);
                if (!bool_Obj)
                {
                    cmbSoll.Focus();
                    boolAeBuchung = true;
                    return true;
                }
            }
            // Account entries are converted with s_h_umwandeln but not passed to checkKonto here.
            soll = BookingService.s_h_umwandeln(soll);
            haben = cmbHaben.Text;
            if (haben == "")
            {
                bool_Obj = BookingService.check(6);
                if (!bool_Obj)
                {
                    cmbHaben.Focus();
                    boolAeBuchung = true;
                    return true;
                }
            }
            haben = BookingService.s_h_umwandeln(haben);

            i = AccountService.suchenIndexKonto(intZaehlerSatz, soll);
            str_Kgsoll = AccountService.holenKg_l_st(i);
            i = AccountService.suchenIndexKonto(intZaehlerSatz, haben);
            str_Kghaben = AccountService.holenKg_l_st(i);
            // The unit fill-in and quantity rules match auslesenBu, except that a quantity without
            // any unit is not rejected here.
            if (kg_l_st == "" && (str_Kghaben != ""))
            {
                txtKg_4.Text = str_Kghaben;
                txtAnzahl_4.Focus();
                BookingService.check(61);
                boolAeBuchung = true;
                return true;
            }
            if (kg_l_st == "" && (str_Kgsoll != ""))
            {
                txtKg_4.Text = str_Kgsoll;
                txtAnzahl_4.Focus();
                BookingService.check(60);
                boolAeBuchung = true;
                return true;
            }
            if ((str_Kghaben == "" && str_Kgsoll == "") && kg_l_st != "")
            {
                BookingService.check(58);
                txtKg_4.Focus();
                boolAeBuchung = true;
                return true;
            }
            if (str_Kghaben == "" && str_Kgsoll == "" && kg_l_st != "")
            {
                BookingService.check(59);
                txtKg_4.Focus();
                boolAeBuchung = true;
                return true;
            }
            if (str_Kgsoll != "" && anzahl == "")
            {
                BookingService.check(60);
                txtAnzahl_4.Focus();
                boolAeBuchung = true;
                return true;
            }
            if (str_Kghaben != "" && anzahl == "")
            {
                BookingService.check(60);
                txtAnzahl_4.Focus();
                boolAeBuchung = true;
                return true;
            }


            txtBetrag_3.Text = txtBetragAe_3.Text;
            betrag = txtBetragAe_3.Text;
            betrag = BookingService.umw_Pkt_Komma(betrag);
            if (betrag == "")
            {
                bool_Obj = BookingService.check(7);
                if (!bool_Obj)
                {
                    txtBetragAe_3.Focus();
                    boolAeBuchung = true;
                    return true;
                }
            }

            // The VAT rate is converted but not checked in edit mode.
            txtMwst_3.Text = txtMWSTAe_3.Text;
            mwst = txtMwst_3.Text;
            mwst = BookingService.umw_Pkt_Komma(mwst);

            boolAeBuchung = false;
            return false;//  Exit the function if there is no error
        }

        //  Grid setzen
        public void setGrid(int e)
        {
            // Rebuilds gridBuchen from the stored records, newest first. The loop runs from index
            // e - 2 down to 0, so setGrid(5) shows records 3, 2, 1 and 0.
            int i;
            int t = e;
            gridBuchen.Rows.Clear();

            for (i = e - 2; i >= 0; i--)
            {
                // Each record overwrites the form fields buchungsnummer through mwst, ending with
                // record 0. Any booking built from those fields must therefore be written before
                // setGrid is called.
                buchungsnummer = BookingService.holenBuchungsnummer(i);
                datum = BookingService.holenDatum(i);
                anzahl = BookingService.holenAnzahl(i);
                kg_l_st = BookingService.holenKgStL(i);
                text = BookingService.holenText(i);
                soll = BookingService.holenSoll(i);
                haben = BookingService.holenHaben(i);                
                betrag = BookingService.holenBetrag(i);
                mwst = BookingService.holenMWST(i);

                setZeileGrid(buchungsnummer, datum, anzahl, kg_l_st, text, soll, haben, betrag, mwst);
            }
       
        }

        /// <summary>
        /// Adds one row to gridBuchen whose nine cells follow the parameter order, booking number
        /// first and VAT rate last. The grid's columns must be in the same order.
        /// </summary>
        public void setZeileGrid(System.String buNr, System.String dat, System.String anz, System.String einheit,      System.String buchungstext,       System.String sollKonto,      System.String habenKonto,     System.String betragWert, System.String mwstWert)
        {
            object[] obj;
            obj = new object[] { buNr, dat, anz, einheit, buchungstext, sollKonto, habenKonto, betragWert, mwstWert };
            this.gridBuchen.Rows.Add(obj);
            
        }

        /// <summary>
        /// Same pattern for grdHf: seven cells, spalte0 to spalte6, in that order.
        /// </summary>
        public void setZeileHfg(string spalte0, string spalte1, string spalte2, string spalte3, string spalte4, string spalte5, string spalte6)
        {
            object[] obj = new object[] { spalte0, spalte1, spalte2, spalte3, spalte4, spalte5, spalte6 };
            this.grdHf.Rows.Add(obj);
            
        }

        /// <summary>
        /// Turns the filled result boxes and kennTeilen into one case number. With kennTeilen false
        /// and a tax amount, the base is 2, plus 2 for a discount amount and plus 4 for a cost
        /// entry, so all three give 8. Otherwise a discount gives 3, or 7 with cost. Cost alone
        /// gives 5, or 15/16 with kennTeilen depending on the rate. kennTeilen alone gives 10 or
        /// 12, and nothing filled gives 0.
        /// </summary>
        public int auslBes()
        {
            int e;

            string kost;            
            string brutto;
            string netto;
            string mwst;
            string skonto;
            string mwstbetrag;
            string skontobetrag;            
            
            brutto = txtBrutto.Text;
            netto = txtNetto.Text;
            // This local mwst hides the form field of the same name and holds the rate box text.
            // Only the kennTeilen branches read it.
            mwst = txtMwst_3.Text;
            skonto = txtSkonto.Text;
            mwstbetrag = txtMWSTBetrag.Text;
            skontobetrag = txtSkontoBetrag.Text;
            kost = txtMitbuchKost.Text;
            // A tax amount counts only when kennTeilen is false. With kennTeilen true it is
            // ignored and the later branches decide.
            if (kennTeilen == false && mwstbetrag != "") 
            {
                if (skontobetrag != "") 
                {
                    if (kost != "") 
                    {
                        e = 8;
                    }
                    else 
                    {
                        e = 4;
                    }
                }
                else if (kost != "") 
                {
                    e = 6;
                }
                else 
                {
                    e = 2;
                }
            }
            else if (skontobetrag != "") 
            {
                if (kost != "") 
                {
                    e = 7;
                }
                else 
                {
                    e = 3;
                }
            }
            else if (kost != "") 
            {
                if (kennTeilen == true) 
                {
                    if (mwst != "") 
                    {
                        e = 16;
                    }
                    else 
                    {
                        e = 15;
                    }
                }
                else 
                {
                    e = 5;
                }
            }
            else if (kennTeilen == true) 
            {
                if (mwst != "") 
                {
                    e = 12;
                }
                else 
                {
                    e = 10;
                }
            }
            else 
            {
                e = 0;
            }
            return e;
        }

        /// <summary>
        /// Beginnt eine neue Buchung: Modus 0 und die nächste freie Buchungsnummer im Feld
        /// Buchungsnummer. Gibt diese Nummer zurück, unter der die Folgebuchungen gebucht werden.
        /// </summary>
        public string neueBuchung()
        {
            string nummer = Convert.ToString(BookingService.buchungsnummerErzeugen());
            intKennBuch = 0;
            kennKorr = 0;
            boolEinlesen = true;
            txtBuchungsnummer_3.Text = nummer;
            return nummer;
        }

        /// <summary>
        /// Zeigt im Navigator die letzte Buchung: anzahl ist die Zahl aus stringTeilenSaetzeBu, die
        /// letzte Buchung steht also an anzahl - 2.
        /// </summary>
        public void setzenKopfBu(int anzahl)
        {
            // With anzahl 5, the number of the record at index 3 is shown, and the label reads
            // "von {N}", braces included, where N is that number.
            string nummer = BookingService.holenBuchungsnummer(anzahl - 2);
            anzDatensaetzeBu = anzahl;
            toolStripTextBoxNr.Text = nummer;
            toolStripLabel1.Text = "von {" + nummer + "}";
        }

        /// <summary>
        /// Writes the booking held in the form fields, which auslesenBu must have filled, as a
        /// single record. It then rebuilds the grid, clears the inputs, updates the navigator and
        /// starts the next booking. neueBuchung must come after loeschen, because loeschen would
        /// otherwise empty the new booking number again.
        /// </summary>
        public void auslesenNeuOhne() //    neue Buchung ohne MWST oder Skonto 
        {
            int zaehlerNeu;

            zaehlerNeu = BookingService.buchungErstellen(buchungsnummer, datum, anzahl, kg_l_st, text, soll, haben, betrag, mwst);
            // Passing zaehlerNeu + 1 makes setGrid and setzenKopfBu both start from index
            // zaehlerNeu - 1.
            setGrid(zaehlerNeu + 1);
            
            loeschen();
            setzenKopfBu(zaehlerNeu + 1);
            neueBuchung();
        }

        /// <summary>
        /// Splits a booking into a net record and a tax record under a second number. The net
        /// record takes its amount from txtNetto instead of betrag. The tax record takes
        /// txtMWSTBetrag and has an empty quantity, unit and rate. It returns false only when the
        /// tax account it needs is empty; every other exit returns true.
        /// </summary>
        public bool auslesenNeuMWST()//   neue Buchung mit MWST
        {
            int zaehlerNeu;
            bool rtnFunction;
            string neuBuchungsnummerMWST = null;
            string sollAnfang = null, habenAnfang = null, strAnzAbgelehnt = null;
            int nr;

            string kontoArt, sollGruppe, habenArt, habenGruppe;

            sollAnfang = soll;
            habenAnfang = haben;

            // Kind and group of both accounts come from the accounts records found by
            // suchenDatensatz for each converted number.
            soll = BookingService.s_h_umwandeln(soll);
            nr = AccountService.suchenDatensatz(soll);
            kontoArt = AccountService.holenKontenart(nr);
            sollGruppe = AccountService.holenKontengruppe(nr);
            haben = BookingService.s_h_umwandeln(haben);
            nr = AccountService.suchenDatensatz(haben);
            habenArt = AccountService.holenKontenart(nr);
            habenGruppe = AccountService.holenKontengruppe(nr);

            // sollAnfang and habenAnfang are taken again after the conversion, so they hold
            // converted numbers. They keep the original accounts once soll or haben is replaced by
            // a tax account below.
            sollAnfang = soll;
            habenAnfang = haben;
            //'auf MWST-Fall prüfen 
            if (kontoArt == "Aufwand" || kontoArt == "Ertrag" || habenArt == "Aufwand" || habenArt == "Ertrag" || sollGruppe == "Anlagenkonto/Bestandskonto" || habenGruppe == "Anlagenkonto/Bestandskonto")
            {
                //action ist true also passt alles
            }
            else
            {
                // Neither account is of kind Aufwand or Ertrag or in group
                // Anlagenkonto/Bestandskonto. Nothing is booked and the method returns true.
                BookingService.check(8);
                rtnFunction = true;//& exit function
                return true;
            }
            
            //summen einer Buchung/ 'Buchung speichern
            strAnzAbgelehnt = txtNetto.Text;
            // The net amount from txtNetto, not betrag, goes into the first record.
            zaehlerNeu = BookingService.buchungErstellen(buchungsnummer, datum, anzahl, kg_l_st, text, soll, haben, strAnzAbgelehnt, mwst);

            // neueBuchung creates the number for the tax record. It also resets intKennBuch and
            // kennKorr to 0 and shows the number in txtBuchungsnummer_3.
            neuBuchungsnummerMWST = neueBuchung();

            text = "mwst " + text;


            // verkauf_kauf picks the side to replace. Result 0 puts f_mwst into haben, 1 puts
            // f_vorst into soll, and 2 ends the method after the net record has already been
            // written. Any other result leaves both accounts unchanged. An empty tax account sets
            // intKennBuch to 9 and returns false, also after the net record.
            switch (BookingService.verkauf_kauf(soll, haben, false))
            {
                case 0:
                    haben = f_mwst;
                    if (haben == "")
                    {
                        BookingService.check(12);
                        intKennBuch = 9;
                        rtnFunction = false;
                        return false;
                    }
                    break;
                case 1:
                    soll = f_vorst;
                    if (soll == "")
                    {
                        BookingService.check(13);
                        intKennBuch = 9;
                        rtnFunction = false;
                        return false;
                    }
                    break;
                case 2:
                    intKennBuch = 9;
                    rtnFunction = true;// 'exit function
                    return true;
            }

            strAnzAbgelehnt = txtMWSTBetrag.Text;

            // One tax record is written for each condition that matches, all under the same new
            // number. Example: a debit account of kind Aufwand with result 1 debits f_vorst
            // against habenAnfang for the txtMWSTBetrag amount.
            if (kontoArt == "Aufwand" || sollGruppe == "Anlagenkonto/Bestandskonto")
            {
                zaehlerNeu = BookingService.buchungErstellen(neuBuchungsnummerMWST, datum, "", "", text, soll, habenAnfang, strAnzAbgelehnt, "");
            }
            if (kontoArt == "Ertrag")
            {
                zaehlerNeu = BookingService.buchungErstellen(neuBuchungsnummerMWST, datum, "", "", text, haben, habenAnfang, strAnzAbgelehnt, "");
            }
            if (habenArt == "Aufwand")
            {
                zaehlerNeu = BookingService.buchungErstellen(neuBuchungsnummerMWST, datum, "", "", text, sollAnfang, soll, strAnzAbgelehnt, "");
            }

            if (habenArt == "Ertrag" || habenGruppe == "Anlagenkonto/Bestandskonto")
            {
                zaehlerNeu = BookingService.buchungErstellen(neuBuchungsnummerMWST, datum, "", "", text, sollAnfang, haben, strAnzAbgelehnt, "");
            }
            //neue Buchung
            setGrid(zaehlerNeu + 1);
            
            // zaehlerNeu comes from the last tax record written, or from the net record if no
            // condition matched.
            loeschen();
            setzenKopfBu(zaehlerNeu + 1);
            neueBuchung();

            rtnFunction = true;
            return true;

        }

        /// <summary>
        /// Writes the full booking first, then a discount record under a new number with the amount
        /// from txtSkontoBetrag. It returns false when verkauf_kauf gives 2 or the needed discount
        /// account is empty; in both cases the first record is already written. Otherwise it
        /// returns true.
        /// </summary>
        public bool auslesenNeuSkonto()//   als erstes die txtBox auslesen
        {
            int zaehlerNeu, intZaehlerSatz, i;
            bool rtnFunction;
            string strAnzAbgelehnt = null, sollAnfang = null, habenAnfang = null, neuBuchungsnummerSkonto = null;
            string nV_strKontonummer = null;

            string sollArt, habenArt, sollGruppe, habenGruppe;

            string strKonten = null;

            sollArt = null;
            habenArt = null;
            habenGruppe = null;
            sollGruppe = null;

            sollAnfang = soll;
            habenAnfang = haben;            

            strKonten = AccountService.oeffnenDatei(dateiKonten);
            intZaehlerSatz = AccountService.stringTeilenSaetze(strKonten);

            // Scans every account record for the debit and credit numbers. A number that is not
            // found leaves its kind and group null, so no discount condition below matches it. If
            // a number appears more than once, the last record wins.
            for (i = 0; i < intZaehlerSatz; i++)
            {
                nV_strKontonummer = AccountService.holenKontonummer(i);
                if (nV_strKontonummer == soll)
                {
                    sollGruppe = AccountService.holenKontengruppe(i);
                    sollArt = AccountService.holenKontenart(i);
                }
                if (nV_strKontonummer == haben)
                {
                    habenGruppe = AccountService.holenKontengruppe(i);
                    habenArt = AccountService.holenKontenart(i);
                }
            }

            
            strAnzAbgelehnt = txtSkonto.Text;

            // summen bilden
            zaehlerNeu = BookingService.buchungErstellen(buchungsnummer, datum, anzahl, kg_l_st, text, soll, haben, betrag, mwst);//  bisher also buchung wie auslesenNeuOhne()
            neuBuchungsnummerSkonto = neueBuchung();
            text = "skonto " + text;
            
            // verkauf_kauf is called with true here, unlike in the tax case. Result 0 puts
            // f_kSkonto into soll and 1 puts f_lSkonto into haben.
            switch (BookingService.verkauf_kauf(soll, haben, true))
            {
                case 0:
                    soll = f_kSkonto;
                    if (soll =="")
                    {
                        BookingService.check(14);
                        intKennBuch = 9;
                        rtnFunction = false;
                        return false;
                    }
                    break;
                case 1:
                    haben = f_lSkonto;
                    if (haben == "")
                    {
                        BookingService.check(15);
                        intKennBuch = 9;
                        rtnFunction = false;
                        return false;
                    }
                    break;
                case 2:
                    rtnFunction = false;
                    return false;

            }
            
            strAnzAbgelehnt = txtSkontoBetrag.Text;

            // As in the MWST booking, overlapping conditions can write more than one discount
            // booking; the quantity, unit and VAT rate of the original booking are repeated.
            if (sollArt == "Ertrag")
            {
                // Example: a debit account of kind Ertrag with result 0 gives a discount record
                // that debits sollAnfang and credits f_kSkonto.
                zaehlerNeu = BookingService.buchungErstellen(neuBuchungsnummerSkonto, datum, anzahl, kg_l_st, text, sollAnfang, soll, strAnzAbgelehnt, mwst);
            }

            if (sollGruppe == "Anlagenkonto/Bestandskonto" || sollArt == "Aufwand")
            {
                zaehlerNeu = BookingService.buchungErstellen(neuBuchungsnummerSkonto, datum, anzahl, kg_l_st, text, sollAnfang, haben, strAnzAbgelehnt, mwst);
            }

            if (habenGruppe == "Anlagenkonto/Bestandskonto" || habenArt == "Ertrag")
            {
                zaehlerNeu = BookingService.buchungErstellen(neuBuchungsnummerSkonto, datum, anzahl, kg_l_st, text, soll, habenAnfang, strAnzAbgelehnt, mwst);
            }

            if (habenArt == "Aufwand")
            {
                zaehlerNeu = BookingService.buchungErstellen(neuBuchungsnummerSkonto, datum, anzahl, kg_l_st, text, haben, habenAnfang, strAnzAbgelehnt, mwst);
            }
            //neue Buchung
            setGrid(zaehlerNeu + 1);
            // zaehlerNeu comes from the last discount record written, or from the first booking if
            // no condition matched.
            loeschen();
            setzenKopfBu(zaehlerNeu + 1);
            neueBuchung();

            rtnFunction = true;
            return true;
        }



        
    }
}
