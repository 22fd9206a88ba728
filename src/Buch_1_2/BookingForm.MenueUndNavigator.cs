/*
 * Drives the booking form's menus and navigator toolbar: starting, changing, deleting, searching
 * and stepping through booking records, confirming an entry with OK, and opening the account,
 * fixed-booking and Hfg views. The int field intKennBuch is the shared mode flag. It is 0 while a
 * new booking is typed, 1 while changing, 9 while browsing a loaded record, and takes other values
 * from auslBes or lstKost that cmdOKBu_Click dispatches to a matching auslesen method. Record data
 * moves the same way in most handlers: BookingService reads dateiBuchen into one string,
 * stringTeilenSaetzeBu counts its records, suchenDatensatzBu maps a booking number to a row index
 * and einlesenBu loads that row into the fields. Once a record is loaded, most field TextChanged
 * handlers ask modAendernBu and write the stored value back when it returns false.
 */
using System;
using System.Windows.Forms;

namespace Buch_1_2
{
    public partial class BookingForm : Form
    {
        /// <summary>
        /// Exit handler. Buchen_3_FormClosed updates the import file with the current position when
        /// an import is still in progress.
        /// </summary>
        private void beendenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Switches the form to new-entry mode; it does the same as toolStripButtonNeu_Click except
        /// that boolNSp is left as it is.
        /// </summary>
        private void neuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string anzDs;
            string z = null;
            string alleDs = null;
            anzDs = null;
            int iAnzDs;

            // Mode 0 makes the field TextChanged handlers that test for a non-zero mode skip their
            // revert check, so the fields can be typed into without the stored values being
            // written back.
            intKennBuch = 0;

            loeschen();
            // With boolEinlesen set, the write of the new number below passes
            // txtBuchungsnummer_3_TextChanged without the warning, and that handler resets the
            // flag to false.
            boolEinlesen = true;

            int buchNr = BookingService.buchungsnummerErzeugen();

            z = Convert.ToString(buchNr);
            txtBuchungsnummer_3.Text = z;

            // The record count fills both navigator boxes, so a file with 12 records shows "12" in
            // the box and "von {12}" in the label.
            alleDs = BookingService.oeffnenDateiBu(dateiBuchen);
            iAnzDs = BookingService.stringTeilenSaetzeBu(alleDs);
            anzDs = Convert.ToString(iAnzDs);

            toolStripTextBoxNr.Text = anzDs;
            toolStripLabel1.Text = "von {" + anzDs + "}";
        }

        /// <summary>
        /// Enters change mode for the booking whose number is in txtBuchungsnummer_3.
        /// </summary>
        private void ändernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool kennMelldg;
            string buchNr;
            string z = null;

            intKennBuch = 1;

            if (intKennBuch != 0)
            {
                z = txtBuchungsnummer_3.Text;
                // The row index is looked up before modAendernBu is asked, because a refused
                // change needs it to fetch the stored quantity.
                int zeilenNr = BookingService.suchenDatensatzBu(z);
                kennMelldg = modAendernBu();
                // On false the stored quantity goes back into txtAnzahl_3; mode 0 during the write
                // keeps the TextChanged handlers guarded by a non-zero mode from reacting, and
                // mode 9 afterwards leaves the form browsing rather than changing.
                if (kennMelldg == false)
                {
                    buchNr = BookingService.holenAnzahl(zeilenNr);
                    intKennBuch = 0;
                    txtAnzahl_3.Text = buchNr;
                    intKennBuch = 9;
                    kennMelldg = true;
                }
            }
        }

        /// <summary>
        /// Deletes the shown booking after confirmation, then returns the form to new-entry mode
        /// with the navigator on the full record count.
        /// </summary>
        private void löschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int anz;
            string buchungsNr, anzDS;
            int zeilenNr;
            string id = null;
            string zeiNr = null;
            string alleDS = null;
            buchungsNr = null;

            int neueZeilenNr, statZeilenNr;

            DialogResult erg = MessageBox.Show("Wollen Sie die Buchung wirklich löschen? Bei allen nachfolgenden Buchungen ändert sich die Buchungsnummer! Stornieren Sie ggf. die Buchung", "Meldung", MessageBoxButtons.YesNoCancel);

            // Only Yes deletes; No and Cancel fall through to the refresh below.
            if (erg == DialogResult.Yes)
            {
                id = txtBuchungsnummer_3.Text;
                // The row to delete is found from the booking number in the entry field, not from
                // the navigator box.
                zeilenNr = BookingService.suchenDatensatzBu(id);
                BookingService.loeschenDatensatzBu(zeilenNr);

                zeiNr = toolStripTextBoxNr.Text;
                // The navigator text is taken as the position before the delete, so the box must
                // hold a whole number here or Convert.ToInt32 throws FormatException.
                statZeilenNr = Convert.ToInt32(zeiNr);

                alleDS = BookingService.oeffnenDateiBu(dateiBuchen);
                // The file is read again after the delete so the count reflects it;
                // letztenDatensatzLoesch then receives that count minus one.
                anz = BookingService.stringTeilenSaetzeBu(alleDS);
                BookingService.letztenDatensatzLoesch(anz - 1);
                loeschen();

                // An empty file string means no records remain, so the navigator label, box and
                // grid rows are emptied.
                if (alleDS == "")
                {
                    anz = 0;
                    toolStripLabel1.Text = "von {0}";
                    toolStripTextBoxNr.Text = "";
                    setZeileGrid(buchungsnummer, datum, anzahl, kg_l_st, text, soll, haben, betrag, mwst);
                    gridBuchen.Rows.Clear();
                }
                else
                {
                    // When the fresh count differs from the old position, the row at the deleted
                    // index is loaded again; when they match, the row before it is loaded.
                    // Example: position 10 and a count of 10 load row zeilenNr − 1.
                    if (anz != statZeilenNr)
                    {
                        einlesenBu(zeilenNr);
                        neueZeilenNr = anz - 1;
                        zeiNr = neueZeilenNr.ToString();
                        toolStripLabel1.Text = "von {" + zeiNr + "}";
                        setGrid(anz + 1);
                    }
                    else if (anz != 0)
                    {
                        einlesenBu(zeilenNr - 1);
                        neueZeilenNr = anz - 1;
                        zeiNr = neueZeilenNr.ToString();
                        toolStripTextBoxNr.Text = zeiNr;
                        toolStripLabel1.Text = "von {" + zeiNr + "}";
                        setGrid(anz + 1);
                    }
                    else
                    {
                        MessageBox.Show("Kein Datensatz vorhanden");
                    }
                }
            }
            // This refresh runs whatever the dialog answer was: a new booking number is drawn,
            // dateiBuchen is reopened via oeffnenSystemBu, and anzDatensaetzeBu caches the count
            // that toolStripButtonSuchen_Click later uses.
            loeschen();

            int erg1 = BookingService.buchungsnummerErzeugen();
            buchungsNr = erg1.ToString();
            txtBuchungsnummer_3.Text = buchungsNr;

            dateiBuchen = BookingService.oeffnenSystemBu();
            alleDS = BookingService.oeffnenDateiBu(dateiBuchen);
            anz = BookingService.stringTeilenSaetzeBu(alleDS);
            anzDatensaetzeBu = anz;
            anzDS = Convert.ToString(anz);

            toolStripTextBoxNr.Text = anzDS;
            toolStripLabel1.Text = "von {" + anzDS + "}";
            setGrid(anz);

            // Mode 0 leaves the form ready for a new booking even right after a deletion.
            intKennBuch = 0;
        }

        private void Buchen_3_Load(object sender, EventArgs e)
        {
        }

        private void Buchen_3_Closed(object sender, EventArgs e)
        {
        }

        private void buchenToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads the first record, row 0, into the fields.
        /// </summary>
        private void toolStripButtonFirst_Click_1(object sender, EventArgs e)
        {
            string anz = null;
            txtAeloeschBu();
            // Start-Nr = 0
            einlesenBu(0);
            // The navigator box holds a booking number, not a position; the back and forward
            // buttons look it up again with suchenDatensatzBu.
            anz = BookingService.holenBuchungsnummer(0);
            toolStripTextBoxNr.Text = anz;

            string z = BookingService.oeffnenDateiBu(dateiBuchen);
            int anzaktuelleDS = BookingService.stringTeilenSaetzeBu(z);

            // The total label shows the booking number of row count − 2, which the navigator code
            // treats as the last record; with a count of 12 that is row 10.
            anz = BookingService.holenBuchungsnummer(anzaktuelleDS - 2);
            toolStripLabel1.Text = "von {" + anz + "}";

            // Mode 9 marks a loaded record, so later edits to its fields go through the
            // modAendernBu check in the TextChanged handlers.
            intKennBuch = 9;
            lstFlagFirst = false;
        }

        private void Buchungsnumer_3_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Confirms the current entry by running the auslesen method that matches the mode; in each
        /// checking method a return of true means the entry was refused.
        /// </summary>
        private void cmdOKBu_Click(object sender, EventArgs e)
        {
            bool JA = true;
            bool kennMelldg = false;
            string buchungsNr = null;
            int zeilenNr;
            string info = null;

            // zwischKennBuch keeps the mode as it was before auslBes may replace it.
            zwischKennBuch = intKennBuch;

            // Change mode is kept as it is; every other mode, including 9, is replaced by the
            // variant auslBes returns.
            if (intKennBuch != 1)
            {
                intKennBuch = auslBes();
            }
            switch (intKennBuch)
            {
                // New booking without extras: a refusal from auslesenBu ends the case, otherwise
                // auslesenNeuOhne handles the entry.
                case 0:
                    kennMelldg = auslesenBu();
                    if (kennMelldg == JA)
                    {
                        break;
                    }
                    auslesenNeuOhne();
                    break;

                case 1:
                    // A refused change keeps mode 1 so the corrected fields can be confirmed again
                    // with OK.
                    kennMelldg = auslesenAendBu();
                    if (kennMelldg == JA)
                    {
                        intKennBuch = 1;
                    }
                    else
                    {
                        // The change is stored under the row of the booking number in the entry
                        // field, using the buchungsnummer to mwst fields, then that row is
                        // reloaded and the grid redrawn from a fresh count.
                        buchungsNr = txtBuchungsnummer_3.Text;
                        zeilenNr = BookingService.suchenDatensatzBu(buchungsNr);
                        BookingService.BuchungAendernBu(zeilenNr, buchungsnummer, datum, anzahl, kg_l_st, text, soll, haben, betrag, mwst);
                        einlesenBu(zeilenNr);

                        info = BookingService.oeffnenDateiBu(dateiBuchen);
                        int anz = BookingService.stringTeilenSaetzeBu(info);
                        setGrid(anz);
                        txtAeloeschBu();
                        // Mode 9 and boolEinlesen false return the form to browsing the changed
                        // record.
                        intKennBuch = 9;
                        info = "Buchung mit der Nummer " + buchungsNr + " wurde erfolgreich geändert. ";
                        MessageBox.Show(info, "Meldung", MessageBoxButtons.OK);
                        boolEinlesen = false;
                    }
                    break;

                case 2:
                    // Here both auslesenBu and auslesenNeuMWST can refuse; either refusal resets
                    // the mode to 0, and when auslesenNeuMWST accepts, the mode stays 2.
                    kennMelldg = auslesenBu();
                    if (kennMelldg == JA)
                    {
                        intKennBuch = 0;
                    }
                    else
                    {
                        kennMelldg = auslesenNeuMWST();
                        if (kennMelldg == JA)
                        {
                            intKennBuch = 0;
                        }
                        else
                        {
                            break;
                        }
                    }
                    break;

                case 3:
                    // Cases 3 to 8 share one shape: auslesenBu checks the common fields, a refusal
                    // resets the mode to 0, and otherwise the variant's own auslesen method runs
                    // with the mode left as auslBes set it.
                    kennMelldg = auslesenBu();
                    if (kennMelldg == JA)
                    {
                        intKennBuch = 0;
                    }
                    else
                    {
                        auslesenNeuSkonto();
                    }
                    break;

                case 4:
                    kennMelldg = auslesenBu();
                    if (kennMelldg == JA)
                    {
                        intKennBuch = 0;
                    }
                    else
                    {
                        auslesenNeuSkontoMWST();
                    }
                    break;

                case 5:
                    kennMelldg = auslesenBu();
                    if (kennMelldg == JA)
                    {
                        intKennBuch = 0;
                    }
                    else
                    {
                        auslesenMitbuchKost();
                    }
                    break;

                case 6:
                    kennMelldg = auslesenBu();
                    if (kennMelldg == JA)
                    {
                        intKennBuch = 0;
                    }
                    else
                    {
                        auslesenMWSTMitbuch();
                    }
                    break;

                case 7:
                    kennMelldg = auslesenBu();
                    if (kennMelldg == JA)
                    {
                        intKennBuch = 0;
                    }
                    else
                    {
                        auslesenSkontoMitbuch();
                    }
                    break;

                case 8:
                    kennMelldg = auslesenBu();
                    if (kennMelldg == JA)
                    {
                        intKennBuch = 0;
                    }
                    else
                    {
                        auslesenSkontoMWStMitbuch();
                    }
                    break;

                // Modes 9, 11, 13 and 14 take no action on OK beyond the resets after the switch.
                case 9:
                    break;

                case 10:
                    // Cases 10, 12, 15 and 16 run the Trennen variants; after their auslesen
                    // method the correction fields are emptied and the correction panel cleared.
                    kennMelldg = auslesenBu();
                    if (kennMelldg == JA)
                    {
                        intKennBuch = 0;
                    }
                    else
                    {
                        auslesenTrennenNeu();
                        leerenKorrFelder();
                        panelKorrBuLoesch();
                        panelKorrBuLoesch();
                        leerenKorrFelder();
                    }
                    break;

                case 11:
                    break;

                case 12:
                    kennMelldg = auslesenBu();
                    if (kennMelldg == JA)
                    {
                        intKennBuch = 0;
                    }
                    else
                    {
                        auslesenTrennenNeuMWST();
                        leerenKorrFelder();
                        panelKorrBuLoesch();
                        leerenKorrFelder();
                        panelKorrBuLoesch();
                    }
                    break;

                case 13:
                    break;

                case 14:
                    break;

                case 15:
                    kennMelldg = auslesenBu();
                    if (kennMelldg == JA)
                    {
                        intKennBuch = 0;
                    }
                    else
                    {
                        auslesenTrennenMitbuchNeu();
                        leerenKorrFelder();
                        panelKorrBuLoesch();
                        leerenKorrFelder();
                        panelKorrBuLoesch();
                    }
                    break;

                case 16:
                    kennMelldg = auslesenBu();
                    if (kennMelldg == JA)
                    {
                        intKennBuch = 0;
                    }
                    else
                    {
                        auslesenTrennenMitbuchNeuMWST();
                        leerenKorrFelder();
                        panelKorrBuLoesch();
                        leerenKorrFelder();
                        panelKorrBuLoesch();
                    }
                    break;
            }
            // These resets run after every OK, whatever the mode: the correction panel is cleared
            // and boolNSp is reset. An import record stays pending while its booking was refused.
            panelKorrBuLoesch();
            boolNSp = false;
            if (kennMelldg == false)
                kennImport = false;
        }

        private void txtAnzahlAe_3_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtKgAe_3_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Steps one record back; in mode 0 it only calls BookingService.check(23) and leaves the
        /// fields unchanged.
        /// </summary>
        private void toolStripButtonVor_Click(object sender, EventArgs e)
        {
            string anz = null;
            int zeilenNr;
            string info, buchungsNr;
            buchungsNr = null;
            anz = null;
            info = null;

            if (intKennBuch == 0)
            {
                BookingService.check(23);
            }
            else
            {
                txtAeloeschBu();
                buchungsNr = toolStripTextBoxNr.Text;
                // The booking number in the navigator box is mapped to its row. Example: a number
                // found at row 6 loads row 5 and puts that row's booking number in the box.
                zeilenNr = BookingService.suchenDatensatzBu(buchungsNr);
                // Row 0 has no predecessor, so nothing is loaded and the box is set to "1".
                if (zeilenNr > 0)
                {
                    einlesenBu(zeilenNr - 1);
                    anz = BookingService.holenBuchungsnummer(zeilenNr - 1);
                    toolStripTextBoxNr.Text = anz;
                }
                else
                {
                    toolStripTextBoxNr.Text = "1";
                }

                info = BookingService.oeffnenDateiBu(dateiBuchen);
                int anzaktuelleDS = BookingService.stringTeilenSaetzeBu(info);

                anz = BookingService.holenBuchungsnummer(anzaktuelleDS - 2);
                toolStripLabel1.Text = "von {" + anz + "}";
                // After stepping, the form is in browsing mode with boolNSp cleared.
                intKennBuch = 9;
                lstFlagFirst = false;
                boolNSp = false;
            }
        }

        /// <summary>
        /// Steps one record forward; unlike the back button it has no mode-0 check.
        /// </summary>
        private void toolStripButtonNaechst_Click(object sender, EventArgs e)
        {
            string anz = null;
            int zeilenNr;
            string buchungsNr, info;
            int intAnz;
            buchungsNr = null;
            anz = null;
            txtAeloeschBu();
            buchungsNr = toolStripTextBoxNr.Text;
            zeilenNr = BookingService.suchenDatensatzBu(buchungsNr);

            info = BookingService.oeffnenDateiBu(dateiBuchen);
            intAnz = BookingService.stringTeilenSaetzeBu(info);
            // Row count − 2 is taken as the last record, so with a count of 12, rows 0 to 9 may
            // advance; at row 10 the box keeps the current number and nothing is loaded.
            if (zeilenNr < (intAnz - 2))
            {
                einlesenBu(zeilenNr + 1);

                anz = BookingService.holenBuchungsnummer(zeilenNr + 1);
                toolStripTextBoxNr.Text = anz;
            }
            else
            {
                toolStripTextBoxNr.Text = buchungsNr;
            }
            anz = BookingService.holenBuchungsnummer(intAnz - 2);
            toolStripLabel1.Text = "von {" + anz + "}";
            intKennBuch = 9;
            lstFlagFirst = false;
            boolNSp = false;
        }

        /// <summary>
        /// Jumps to the last record, row count − 2, and shows its booking number as both current
        /// and total.
        /// </summary>
        private void toolStripButtonEnd_Click(object sender, EventArgs e)
        {
            int anz;
            string buchungsNr, info, anzAe;
            buchungsNr = null;
            anzAe = null;
            txtAeloeschBu();

            info = BookingService.oeffnenDateiBu(dateiBuchen);
            anz = BookingService.stringTeilenSaetzeBu(info);
            einlesenBu(anz - 2);

            buchungsNr = BookingService.holenBuchungsnummer(anz - 2);
            int erg = anz - 1;
            anzAe = erg.ToString();

            toolStripTextBoxNr.Text = buchungsNr;
            toolStripLabel1.Text = "von {" + buchungsNr + "}";
            intKennBuch = 9;
            lstFlagFirst = false;
            boolNSp = false;
        }

        /// <summary>
        /// Same new-entry setup as neuToolStripMenuItem_Click, plus boolNSp cleared.
        /// </summary>
        private void toolStripButtonNeu_Click(object sender, EventArgs e)
        {
            string anzDs;
            string erg = null;
            string alleDs = null;
            anzDs = null;
            int anzahlDS;

            intKennBuch = 0;

            loeschen();
            boolEinlesen = true;

            int buchNr = BookingService.buchungsnummerErzeugen();

            erg = Convert.ToString(buchNr);
            txtBuchungsnummer_3.Text = erg;

            alleDs = BookingService.oeffnenDateiBu(dateiBuchen);
            anzahlDS = BookingService.stringTeilenSaetzeBu(alleDs);
            anzDs = Convert.ToString(anzahlDS);

            toolStripTextBoxNr.Text = anzDs;
            toolStripLabel1.Text = "von {" + anzDs + "}";
            boolNSp = false;
        }

        /// <summary>
        /// Toolbar delete; follows löschenToolStripMenuItem_Click but sets mode 9 before reloading
        /// a neighbouring row and passes its own row counts to setGrid.
        /// </summary>
        private void toolStripButtonLoesch_Click(object sender, EventArgs e)
        {
            int anz;
            string buchungsNr, anzAe;
            int zeilenNr;
            string id = null;
            string zeiNr = null;
            string alleDS = null;
            buchungsNr = null;

            int neuZielNr, statZeilenNr;

            DialogResult erg = MessageBox.Show("Wollen Sie die Buchung wirklich löschen? Bei allen nachfolgenden Buchungen ändert sich die Buchungsnummer! Stornieren Sie ggf. die Buchung", "Meldung", MessageBoxButtons.YesNoCancel);

            if (erg == DialogResult.Yes)
            {
                id = txtBuchungsnummer_3.Text;
                zeilenNr = BookingService.suchenDatensatzBu(id);
                BookingService.loeschenDatensatzBu(zeilenNr);

                zeiNr = toolStripTextBoxNr.Text;
                statZeilenNr = Convert.ToInt32(zeiNr);

                alleDS = BookingService.oeffnenDateiBu(dateiBuchen);
                anz = BookingService.stringTeilenSaetzeBu(alleDS);
                BookingService.letztenDatensatzLoesch(anz - 1);
                loeschen();
                intKennBuch = 9;
                if (alleDS == "")
                {
                    anz = 0;
                    toolStripLabel1.Text = "von {0}";
                    toolStripTextBoxNr.Text = "";
                    setZeileGrid(buchungsnummer, datum, anzahl, kg_l_st, text, soll, haben, betrag, mwst);
                    gridBuchen.Rows.Clear();
                }
                else
                {
                    if (anz != statZeilenNr)
                    {
                        einlesenBu(zeilenNr);

                        neuZielNr = anz - 1;
                        zeiNr = neuZielNr.ToString();
                        toolStripLabel1.Text = "von {" + zeiNr + "}";
                        setGrid(anz);
                    }
                    else if (anz != 0)
                    {
                        einlesenBu(zeilenNr - 1);
                        neuZielNr = anz - 1;
                        zeiNr = neuZielNr.ToString();
                        toolStripTextBoxNr.Text = zeiNr;
                        toolStripLabel1.Text = "von {" + zeiNr + "}";
                        setGrid(anz - 1);
                    }
                    else
                    {
                        MessageBox.Show("Kein Datensatz vorhanden");
                    }
                }
            }
            // As in the menu version, this refresh runs whatever the dialog answer was and ends in
            // mode 0 with anzDatensaetzeBu updated.
            loeschen();

            int erg1 = BookingService.buchungsnummerErzeugen();
            buchungsNr = erg1.ToString();
            txtBuchungsnummer_3.Text = buchungsNr;

            alleDS = BookingService.oeffnenDateiBu(dateiBuchen);
            anz = BookingService.stringTeilenSaetzeBu(alleDS);
            anzDatensaetzeBu = anz;
            anzAe = Convert.ToString(anz);

            toolStripTextBoxNr.Text = anzAe;
            toolStripLabel1.Text = "von {" + anzAe + "}";
            setGrid(anz);

            intKennBuch = 0;

            boolNSp = false;
        }

        /// <summary>
        /// Loads the record whose booking number is typed into the search box.
        /// </summary>
        private void toolStripButtonSuchen_Click(object sender, EventArgs e)
        {
            string anz = null;
            int zeilenNr;
            string info = null;
            txtAeloeschBu();
            info = toolStripTextBoxSuchen.Text;
            zeilenNr = BookingService.suchenDatensatzBu(info);
            // Mode 9 is set before einlesenBu, so the field TextChanged handlers see browsing mode
            // while the load fills them.
            intKennBuch = 9;
            einlesenBu(zeilenNr);
            anz = BookingService.holenBuchungsnummer(zeilenNr);
            toolStripTextBoxSuchen.Text = anz;
            toolStripTextBoxNr.Text = anz;

            // The total uses anzDatensaetzeBu, the count cached by the delete handlers, rather
            // than reading the file again.
            anz = BookingService.holenBuchungsnummer(anzDatensaetzeBu - 2);
            toolStripLabel1.Text = "von {" + anz + "}";
            lstFlagFirst = false;
            boolNSp = false;
            // The found number stays only in the navigator box; the search box ends empty.
            toolStripTextBoxSuchen.Text = "";
        }

        /// <summary>
        /// Blocks edits of the booking number outside mode 0 and lets writes prepared with
        /// boolEinlesen through.
        /// </summary>
        private void txtBuchungsnummer_3_TextChanged(object sender, EventArgs e)
        {
            bool JA = true;
            int ibuchungsLaenge;
            string buchungsNr = null;
            buchungsNr = txtBuchungsnummer_3.Text;
            ibuchungsLaenge = buchungsNr.Length;
            // Trace for a user edit in mode 9: the warning shows, boolEinlesen becomes true and
            // buchungsnummer is written back; that write re-enters this handler, which only resets
            // boolEinlesen, and the outer call then resets it again. In mode 0, or when the box is
            // empty, the text is accepted.
            if (boolEinlesen == false)
            {
                if ((intKennBuch > 0) && ibuchungsLaenge > 0)
                {
                    MessageBox.Show("Buchungsnummer kann nicht geändert werden, Sie können die Buchung ganz löschen", "Warnung", MessageBoxButtons.OK);
                    boolEinlesen = true;
                    txtBuchungsnummer_3.Text = buchungsnummer;
                }
                boolEinlesen = false;
            }
            // A write prepared with boolEinlesen true, as in the new-booking handlers, just
            // consumes the flag here.
            if (boolEinlesen == JA)
            {
                boolEinlesen = false;
            }
        }

        /// <summary>
        /// Reverts a date edit on a loaded record when modAendernBu returns false.
        /// </summary>
        private void txtDatum_3_TextChanged(object sender, EventArgs e)
        {
            bool erg;
            string bNr = null;
            string buNr = null;
            buNr = null;
            if (intKennBuch != 0)
            {
                bNr = txtBuchungsnummer_3.Text;
                int zeilenNr = BookingService.suchenDatensatzBu(bNr);
                // Unlike the quantity, txtKg_4 and text handlers, modAendernBu is asked before
                // boolNSp is tested, so it runs even when boolNSp is set.
                erg = modAendernBu();
                if (boolNSp == false && erg == false)
                {
                    buNr = BookingService.holenDatum(zeilenNr);
                    // Mode 0 during the write makes the re-entered handler skip its body; mode 9
                    // afterwards keeps the record in browsing mode.
                    intKennBuch = 0;
                    txtDatum_3.Text = buNr;
                    intKennBuch = 9;
                    erg = true;
                }
            }
        }

        /// <summary>
        /// Same revert pattern for the quantity field; with boolNSp set, both the check and the
        /// revert are skipped.
        /// </summary>
        private void txtAnzahl_4_TextChanged(object sender, EventArgs e)
        {
            bool erg;

            string gNr = null;
            string anzNr = null;
            anzNr = null;

            if (intKennBuch != 0)
            {
                gNr = txtBuchungsnummer_3.Text;
                int zeilenNr = BookingService.suchenDatensatzBu(gNr);

                if (boolNSp == false)
                {
                    erg = modAendernBu();
                    if (erg == false)
                    {
                        anzNr = BookingService.holenAnzahl(zeilenNr);
                        intKennBuch = 0;
                        txtAnzahl_4.Text = anzNr;
                        intKennBuch = 9;
                        erg = true;
                    }
                }
            }
        }

        /// <summary>
        /// Only modes 1 and 9 trigger the check, so in every other mode this field can be set
        /// without the stored value being written back.
        /// </summary>
        private void txtKg_4_TextChanged(object sender, EventArgs e)
        {
            bool erg;
            string gelesen = null;
            string anzNr = null;
            anzNr = null;
            if ((intKennBuch == 1) || (intKennBuch == 9))
            {
                gelesen = txtBuchungsnummer_3.Text;
                int zeilenNr = BookingService.suchenDatensatzBu(gelesen);
                if (boolNSp == false)
                {
                    erg = modAendernBu();
                    if (erg == false)
                    {
                        anzNr = BookingService.holenKgStL(zeilenNr);
                        intKennBuch = 0;
                        txtKg_4.Text = anzNr;
                        intKennBuch = 9;
                        erg = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same revert pattern for the booking text.
        /// </summary>
        private void txtText_3_TextChanged(object sender, EventArgs e)
        {
            bool erg;
            string gelesen = null;
            string anzNr = null;
            anzNr = null;
            if (intKennBuch != 0)
            {
                gelesen = txtBuchungsnummer_3.Text;
                int zeilenNr = BookingService.suchenDatensatzBu(gelesen);
                if (boolNSp == false)
                {
                    erg = modAendernBu();
                    if (erg == false)
                    {
                        anzNr = BookingService.holenText(zeilenNr);
                        intKennBuch = 0;
                        txtText_3.Text = anzNr;
                        intKennBuch = 9;
                        erg = true;
                    }
                }

            }
        }

        /// <summary>
        /// While kennTeilen is set, this handler checks the correction fields instead of reverting
        /// the MwSt field.
        /// </summary>
        private void txtMwst_3_TextChanged(object sender, EventArgs e)
        {
            bool JA = true;
            bool erg;
            string fesBuBru = null;
            string fesBuNet = null;
            string fesBuPro = null;
            string zeilenNr, anzNr;
            anzNr = null;
            zeilenNr = null;
            if (kennTeilen == JA)
            {
                fesBuBru = txtKorrrGesBetr.Text;
                fesBuNet = txtKorrNetto.Text;
                fesBuPro = txtKorrBrutto.Text;
                // A total amount in txtKorrrGesBetr with both txtKorrNetto and txtKorrBrutto empty
                // is rejected via BookingService.check(41); the total is cleared and focus moves
                // to txtKorrNetto.
                if (fesBuBru != "" && fesBuNet == "" && fesBuPro == "")
                {
                    BookingService.check(41);
                    txtKorrNetto.Focus();
                    txtKorrrGesBetr.Text = "";
                }
            }
            else
            {
                // Otherwise the usual revert: outside mode 0, a false modAendernBu restores the
                // stored MwSt value unless boolNSp is set.
                if (intKennBuch != 0)
                {
                    zeilenNr = txtBuchungsnummer_3.Text;
                    int erg1 = BookingService.suchenDatensatzBu(zeilenNr);
                    erg = modAendernBu();
                    if (boolNSp == false && erg == false)
                    {
                        anzNr = BookingService.holenMWST(erg1);
                        intKennBuch = 0;
                        txtMwst_3.Text = anzNr;
                        intKennBuch = 9;
                        erg = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same revert pattern for the amount, but mode 5, which OK hands to auslesenMitbuchKost,
        /// is excluded along with mode 0.
        /// </summary>
        private void txtBetrag_3_TextChanged(object sender, EventArgs e)
        {
            bool erg;

            string gelesen = null;
            string anzNr = null;
            anzNr = null;

            if (intKennBuch != 0 && intKennBuch != 5)
            {
                gelesen = txtBuchungsnummer_3.Text;
                int zeilenNr = BookingService.suchenDatensatzBu(gelesen);
                if (boolNSp == false)
                {
                    erg = modAendernBu();
                    if (erg == false)
                    {
                        anzNr = BookingService.holenBetrag(zeilenNr);
                        intKennBuch = 0;
                        txtBetrag_3.Text = anzNr;
                        intKennBuch = 9;
                        erg = true;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the chosen entry, converted by s_h_umwandeln, into txtMitbuchKost.
        /// </summary>
        private void lstKost_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool JA = true;
            string K_BL_HA = null;
            string erg = null;
            K_BL_HA = lstKost.SelectedItem.ToString();
            K_BL_HA = BookingService.s_h_umwandeln(K_BL_HA);
            txtMitbuchKost.Text = K_BL_HA;
            // While kennTeilen is set, the corresponding account from suchKorrKontoI is shown and
            // mode 15 routes the next OK to auslesenTrennenMitbuchNeu.
            if (kennTeilen == JA)
            {
                txtMitbuchKost_ideel.Visible = true;
                lblKorresponK.Visible = true;
                erg = AccountService.suchKorrKontoI(cmbSoll.Items.Count, K_BL_HA);
                txtMitbuchKost_ideel.Text = erg;
                intKennBuch = 15;
            }
        }

        /// <summary>
        /// Writes the end of the calendar selection as a short date in the current culture; the
        /// write fires txtDatum_3_TextChanged, so outside mode 0 it can be reverted like a typed
        /// date.
        /// </summary>
        private void monthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
        {
            string ausgabe = null;
            System.DateTime dt;
            dt = default(System.DateTime);
            dt = monthCalendar1.SelectionEnd;
            ausgabe = dt.ToShortDateString();
            txtDatum_3.Text = ausgabe;
        }

        private void cmbSoll_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cmbHaben_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Abandons the current entry, clears the correction state and returns to browsing the last
        /// record.
        /// </summary>
        private void cmdAbbrechen_Click(object sender, EventArgs e)
        {
            string anz;
            int anzAlleDS;
            string alleDS = null;
            anz = null;
            loeschen();
            loeschenKorr();
            grdHf.Visible = false;

            txtAeloeschBu();
            alleDS = BookingService.oeffnenDateiBu(dateiBuchen);
            anzAlleDS = BookingService.stringTeilenSaetzeBu(alleDS);
            intKennBuch = 9;
            // Mode 9 is set before loading row count − 2; the navigator then shows count − 1 as a
            // plain number, so 12 records load row 10 and display "11".
            einlesenBu(anzAlleDS - 2);

            int buchNr = anzAlleDS - 1;
            anz = buchNr.ToString();

            toolStripTextBoxNr.Text = anz;
            toolStripLabel1.Text = "von {" + anz + "}";

            boolNSp = false;
            panelKorrBuLoesch();
            leerenKorrFelder();
            // The import flag is cleared unconditionally here, unlike after OK, where it stays set
            // when the booking was refused.
            kennImport = false;
        }

        /// <summary>
        /// Verwirft beim Abbrechen einer Buchung das Teilen des Betrags.
        /// </summary>
        private void loeschenKorr()
        {
            panelKorrBuLoesch();
            leerenKorrFelder();
        }

        /// <summary>
        /// Each of the three helpers loads one fixed-booking slot, 1 to 3, through einlesenFesteBu.
        /// </summary>
        private void holenFesteBuchungen_1()
        {
            einlesenFesteBu(1);
        }

        private void holenFesteBuchungen_2()
        {
            einlesenFesteBu(2);
        }

        private void holenFesteBuchungen_3()
        {
            einlesenFesteBu(3);
        }

        /// <summary>
        /// Each click opens a new, non-modal account editor window; the same holds for the two menu
        /// items below.
        /// </summary>
        private void bearbeitenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AccountEditorForm konten = null;
            konten = new AccountEditorForm();
            konten.Text = "Konten";
            konten.Show();
        }

        private void informationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AccountGroupsForm kontengruppen = null;
            kontengruppen = new AccountGroupsForm();
            kontengruppen.Text = "Kontenplan Kontengruppen";
            kontengruppen.Show();
        }

        private void abrechnungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAbrechnung frmAb = null;
            frmAb = new frmAbrechnung();
            frmAb.Show();
        }

        /// <summary>
        /// Opens the Hfg grid in change mode; intKennHfg 0, 1 and 2 mark change, delete and select,
        /// each set alongside the matching cmdHf caption.
        /// </summary>
        private void ändernToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            string anzDs = null;
            setLblHfgBU();
            lstFestBu.Visible = false;
            cmdHf.Text = "ok ändern";
            intKennHfg = 0;
            // datei is reassigned from oeffnenSystemHfg, the Hfg file is read, and its record
            // count is passed to einlesenGrid.
            datei = Hfg_Buchung_Betr_2.oeffnenSystemHfg();
            anzDs = Hfg_Buchung_Betr_2.oeffnenDateiHfg(datei);
            int iAnzahl = Hfg_Buchung_Betr_2.stringTeilenSaetzeHfg(anzDs);
            einlesenGrid(iAnzahl);
        }

        /// <summary>
        /// Delete mode, intKennHfg 1; unlike change mode it also hides lstHfgBu.
        /// </summary>
        private void löschenToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            string anzDs = null;
            setLblHfgBU();
            lstFestBu.Visible = false;
            lstHfgBu.Visible = false;
            cmdHf.Text = "ok löschen";
            intKennHfg = 1;
            datei = Hfg_Buchung_Betr_2.oeffnenSystemHfg();
            anzDs = Hfg_Buchung_Betr_2.oeffnenDateiHfg(datei);
            int iAnzahl = Hfg_Buchung_Betr_2.stringTeilenSaetzeHfg(anzDs);
            einlesenGrid(iAnzahl);
        }

        /// <summary>
        /// Selecting a stored Hfg booking is only allowed in mode 0.
        /// </summary>
        private void auswählenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string anzDs = null;
            if (intKennBuch != 0)
            {
                MessageBox.Show("Sie müssen erst NEUE BUCHUNG angeben", "Warnung", MessageBoxButtons.OK);
            }
            else
            {
                setLblHfgBU();
                lstFestBu.Visible = false;
                lstHfgBu.Visible = false;
                cmdHf.Text = "ok";
                intKennHfg = 2;
                datei = Hfg_Buchung_Betr_2.oeffnenSystemHfg();
                anzDs = Hfg_Buchung_Betr_2.oeffnenDateiHfg(datei);
                int iAnzahl = Hfg_Buchung_Betr_2.stringTeilenSaetzeHfg(anzDs);
                einlesenGrid(iAnzahl);
            }
        }

        /// <summary>
        /// setFesteBu(1) returning true triggers loeschFesteBu; the second and third items do the
        /// same for slots 2 and 3.
        /// </summary>
        private void ersteFesteBuchungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool JA = true;
            bool kenn_Gelesen = setFesteBu(1);
            if (kenn_Gelesen == JA)
            {
                loeschFesteBu();
            }
        }

        private void zweiteFesteBuchungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool JA = true;
            bool kenn_Gelesen = setFesteBu(2);
            if (kenn_Gelesen == JA)
            {
                loeschFesteBu();
            }
        }

        private void dritteFesteBuchungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool JA = true;
            bool kenn_Gelesen = setFesteBu(3);
            if (kenn_Gelesen == JA)
            {
                loeschFesteBu();
            }
        }

        /// <summary>
        /// Shows fixed-booking slot 1 in grdFest in place of grdHf, with the Hfg search controls
        /// hidden.
        /// </summary>
        private void ersteFesteBuchungToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            setLblHfgBU();
            txtHfgSu.Visible = false;
            cmbHfgSu.Visible = false;
            lstHfgBu.Visible = false;

            setKontrFest();
            grdHf.Visible = false;
            grdFest.Visible = true;
            // boolHfgEinlesen is true only while the slot is loaded, marking those writes as
            // coming from the load.
            boolHfgEinlesen = true;
            holenFesteBuchungen_1();
            boolHfgEinlesen = false;
            // intKennHfg 6, 7 and 8 record which slot these three items opened.
            intKennHfg = 6;
        }

        private void zweiteFesteBuchungToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            setLblHfgBU();
            txtHfgSu.Visible = false;
            cmbHfgSu.Visible = false;
            lstHfgBu.Visible = false;

            setKontrFest();
            grdHf.Visible = false;
            grdFest.Visible = true;
            boolHfgEinlesen = true;
            holenFesteBuchungen_2();
            boolHfgEinlesen = false;
            intKennHfg = 7;
        }

        private void dritteFesteBuchungToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            setLblHfgBU();
            txtHfgSu.Visible = false;
            cmbHfgSu.Visible = false;
            lstHfgBu.Visible = false;

            setKontrFest();
            grdHf.Visible = false;
            grdFest.Visible = true;
            boolHfgEinlesen = true;
            holenFesteBuchungen_3();
            boolHfgEinlesen = false;
            intKennHfg = 8;
        }

        /// <summary>
        /// Uses fixed-booking slot 1 for a new booking; it needs mode 0 and a date, otherwise a
        /// warning or BookingService.check(3) is shown and nothing is loaded.
        /// </summary>
        private void ersteFesteBuchungToolStripMenuItem2_Click(object sender, EventArgs e)
        {

            string z = null;

            if (intKennBuch != 0)
            {
                MessageBox.Show("Sie müssen erst NEUE BUCHUNG angeben", "Warnung", MessageBoxButtons.OK);
            }
            else
            {
                z = txtDatum_3.Text;
                if (z == "")
                {
                    BookingService.check(3);
                }
                else
                {
                    setLblHfgBU();
                    txtHfgSu.Visible = false;
                    cmbHfgSu.Visible = false;
                    lstHfgBu.Visible = false;

                    setLblFesteBU();
                    setKontrFest();
                    grdHf.Visible = false;
                    grdFest.Visible = true;

                    panel1.Visible = false;

                    // Slot 1 hides txtFesteBu, while slots 2 and 3 show it.
                    txtFesteBu.Visible = false;
                    cmbFesteBu.Visible = false;
                    cmbAbrFesteBu.Visible = false;


                    boolHfgEinlesen = true;
                    holenFesteBuchungen_1();
                    boolHfgEinlesen = false;
                    // intKennHfg 9, 10 and 11 mark which slot was applied.
                    intKennHfg = 9;

                }
            }
        }

        /// <summary>
        /// Same checks and layout as the slot 1 handler, for slot 2 and with txtFesteBu shown.
        /// </summary>
        private void zweiteFesteBuchungToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            string z = null;

            if (intKennBuch != 0)
            {
                MessageBox.Show("Sie müssen erst NEUE BUCHUNG angeben", "Warnung", MessageBoxButtons.OK);
            }
            else
            {
                z = txtDatum_3.Text;
                if (z == "")
                {
                    BookingService.check(3);
                }
                else
                {
                    setLblHfgBU();
                    setLblFesteBU();
                    txtHfgSu.Visible = false;
                    cmbHfgSu.Visible = false;
                    lstHfgBu.Visible = false;

                    setKontrFest();
                    grdHf.Visible = false;
                    grdFest.Visible = true;

                    panel1.Visible = false;

                    txtFesteBu.Visible = true;
                    cmbFesteBu.Visible = false;
                    cmbAbrFesteBu.Visible = false;


                    boolHfgEinlesen = true;
                    holenFesteBuchungen_2();
                    boolHfgEinlesen = false;
                    intKennHfg = 10;

                }
            }
        }

        /// <summary>
        /// Slot 3 form of the same handler, ending with intKennHfg 11.
        /// </summary>
        private void dritteFesteBuchungToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            string z = null;

            if (intKennBuch != 0)
            {
                MessageBox.Show("Sie müssen erst NEUE BUCHUNG angeben", "Warnung", MessageBoxButtons.OK);
            }
            else
            {
                z = txtDatum_3.Text;
                if (z == "")
                {
                    BookingService.check(3);
                }
                else
                {
                    setLblHfgBU();
                    setLblFesteBU();
                    txtHfgSu.Visible = false;
                    cmbHfgSu.Visible = false;
                    lstHfgBu.Visible = false;

                    setKontrFest();
                    grdHf.Visible = false;
                    grdFest.Visible = true;

                    panel1.Visible = false;

                    txtFesteBu.Visible = true;
                    cmbFesteBu.Visible = false;
                    cmbAbrFesteBu.Visible = false;


                    boolHfgEinlesen = true;
                    holenFesteBuchungen_3();
                    boolHfgEinlesen = false;
                    intKennHfg = 11;

                }
            }
        }
    }
}
