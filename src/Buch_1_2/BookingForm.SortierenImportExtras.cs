/*
 * Handles searching the frequent-bookings grid grdHf, stepping through an import file into the
 * new-booking fields, exporting the journal, sorting gridBuchen and grdHf, summing selected
 * amounts, and moving a grdHf row by cut and insert. State is shared across clicks in fields:
 * anfangSuHfg carries the search position, and satzImp, anzDatensaetzeImp and kennImport track the
 * import record shown and whether it is booked. kopRHfg and rHfg are filled by the copy command
 * and read by the two insert commands, so copying must come first. Record counts from the split
 * functions are one higher than the number of usable records, so loops stop at count - 1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Buch_1_2
{
    public partial class BookingForm : Form
    {
        private static string[,] hfgB_Buchung = new string[50, 7];
        /// <summary>
        /// Holds the seven cell values of the grdHf row cut by toolStripMenuItemKopieren_Click,
        /// with "" for a cell whose value cannot be read. The row-insert handlers write these
        /// values into the new position.
        /// </summary>
        private static string[] kopRHfg = new string[7];    
        /// <summary>
        /// Holds a snapshot of grdHf taken right after the cut row is removed: up to 50 rows of 7
        /// cells. The insert handlers rebuild the rows below the insert point from this snapshot,
        /// not from the grid.
        /// </summary>
        private static string[,] rHfg = new string[50, 7];

        private static string[,] festeBu_1 = new string[30, 12];
        private static string[,] festeBu_2 = new string[30, 12];
        private static string[,] festeBu_3 = new string[30, 12];

        /* Panel Jour */
        /// <summary>
        /// Print line of the journal: first the nine column titles, then the values of the booking
        /// being printed, in the order of spalte.
        /// </summary>
        private static string[] spJou = new string[9];

        private static float[] spalte = new float[9];
        private static string f_mwst = "";
        private static string f_vorst = "";
        private static string f_kSkonto = "";
        private static string f_lSkonto = "";

        /// <summary>
        /// Looks for a cell whose text equals txtHfgSu exactly, starting at row anfangSuHfg. In
        /// each row the columns are tried in the order Anzahl, KG_L_St, Text, Soll, Haben, Betrag,
        /// MWSt. The first hit is selected and ends the search, and the next click continues from
        /// the following row.
        /// </summary>
        private void cmbHfgSu_Click(System.Object sender, EventArgs e)
        {
            /* Suchfunktion */

            int maxPos = 0;
            int i;
            bool kennFund;
            /* Wert: Anzahl */
            string strWert;
            string strBuchSae = null;
            int intFall = 0;

            kennFund = false;
            strWert = txtHfgSu.Text;
            // When intKennHfg is 13 to 16, the file is opened through Hfg_Buchungen_ohne. Any
            // other value uses Hfg_Buchung_Betr_2's file. In both cases reading, splitting and the
            // getters in the loop go through Hfg_Buchung_Betr_2.
            if (intKennHfg > 12 && intKennHfg < 17)
            {
                intFall = 1;
            }
            switch (intFall)
            {
                case 0:
                    datei = Hfg_Buchung_Betr_2.oeffnenSystemHfg();
                    // .oeffnenDateiHfg is Function
                    strBuchSae = Hfg_Buchung_Betr_2.oeffnenDateiHfg(datei);
                    // On this marker text the file is not split. maxPos stays 0, the loop does not
                    // run, and check(63) reports that nothing was found.
                    if (strBuchSae != "keine mtl-Buchung")
                    {
                        maxPos = Hfg_Buchung_Betr_2.stringTeilenSaetzeHfg(strBuchSae);
                    }

                    break;
                case 1:
                    datei = Hfg_Buchungen_ohne.oeffnenSystemHfg();
                    // .oeffnenDateiHfg is Function
                    strBuchSae = Hfg_Buchung_Betr_2.oeffnenDateiHfg(datei);
                    if (strBuchSae != "keine vtl-Buchung")
                    {
                        maxPos = Hfg_Buchung_Betr_2.stringTeilenSaetzeHfg(strBuchSae);
                    }

                    break;
            }
            // The split count is one more than the number of records. For example, maxPos 5
            // searches rows anfangSuHfg to 3. If anfangSuHfg is already past the last row, nothing
            // is searched and the not-found message appears.
            for (i = anfangSuHfg; i < maxPos - 1; i++)
            {
                /* Anzahl */
                text = Hfg_Buchung_Betr_2.holenAnz(i);
                if (text == strWert)
                {
                    // The second argument is the grdHf column index, in the same 0 to 6 order as
                    // the fields checked in this loop.
                    selectSuchHfg(i, 0);
                    kennFund = true;
                    break;
                }
                /* KG_L_St */
                text = Hfg_Buchung_Betr_2.holenKg_L_St(i);
                if (text == strWert)
                {
                    selectSuchHfg(i, 1);
                    kennFund = true;
                    break;
                }
                /* Text */
                text = Hfg_Buchung_Betr_2.holenText(i);
                if (text == strWert)
                {
                    selectSuchHfg(i, 2);
                    kennFund = true;
                    break;
                }
                /* Soll */
                text = Hfg_Buchung_Betr_2.holenSoll(i);
                if (text == strWert)
                {
                    selectSuchHfg(i, 3);
                    kennFund = true;
                    break;
                }
                /* Haben */
                text = Hfg_Buchung_Betr_2.holenHaben(i);
                if (text == strWert)
                {
                    selectSuchHfg(i, 4);
                    kennFund = true;
                    break;
                }
                /* Betrag */
                text = Hfg_Buchung_Betr_2.holenBetrag(i);
                if (text == strWert)
                {
                    selectSuchHfg(i, 5);
                    kennFund = true;
                    break;
                }
                /* MWSt */
                text = Hfg_Buchung_Betr_2.holenMwst(i);
                if (text == strWert)
                {
                    selectSuchHfg(i, 6);
                    kennFund = true;
                    break;
                }
            }
            if (!kennFund)
            {
                BookingService.check(63);
            }
        }

        /// <summary>
        /// Markiert den Fund der Suche in grdHf; die nächste Suche beginnt in der Zeile danach.
        /// </summary>
        private void selectSuchHfg(int zeile, int spalte)
        {
            grdHf.ClearSelection();
            grdHf.CurrentCell = grdHf.Rows[zeile].Cells[spalte];
            grdHf.Rows[zeile].Cells[spalte].Selected = true;
            // If the hit is in row 3, the next search starts at row 4. The same row is therefore
            // not matched again, even in a later column.
            anfangSuHfg = zeile + 1;
        }

        /// <summary>
        /// Lädt den Satz n der Importdatei in die Felder der neuen Buchung: Datum, Text und Betrag.
        /// </summary>
        private void impDat(int n)
        {
            // Valid indices run from 0 to anzDatensaetzeImp - 2. With a split count of 4, that is
            // records 0 to 2. An index outside this range leaves the three fields unchanged.
            if (n < 0 || n > anzDatensaetzeImp - 2)
            {
                return;
            }
            txtDatum_3.Text = importDaten.holenDatum(n);
            txtText_3.Text = importDaten.holenText(n);
            txtBetrag_3.Text = importDaten.holenBetrag(n);
        }

        /// <summary>
        /// Das Journal für expKonto: jede Zelle "Zeile_Spalte_Text!", jede Zeile endet mit "~". Die
        /// ersten drei Spalten sind die Schlüssel Buchungsnummer, Soll und Haben.
        /// </summary>
        private string setExpFelder()
        {
            int i, j;
            string[] zeile;
            // Row 0 holds the nine column titles in the same order as the values written for each
            // booking.
            string export = "0_0_BNr!0_1_Soll!0_2_Haben!0_3_Datum!0_4_Menge!0_5_St/kg/l!0_6_Text!0_7_Betrag!0_8_MWST!~";
            // Reads and splits the booking file dateiBuchen again on every export, so the export
            // reflects the file, not the grid.
            int anzahl = BookingService.stringTeilenSaetzeBu(BookingService.oeffnenDateiBu(dateiBuchen));

            // Data rows are numbered i + 1 so they follow header row 0. If the first booking has
            // number 12, its first cell is written as "1_0_12!".
            for (i = 0; i < anzahl - 1; i++)
            {
                zeile = new string[] { BookingService.holenBuchungsnummer(i), BookingService.holenSoll(i), BookingService.holenHaben(i),
                    BookingService.holenDatum(i), BookingService.holenAnzahl(i), BookingService.holenKgStL(i), BookingService.holenText(i),
                    BookingService.holenBetrag(i), BookingService.holenMWST(i) };
                for (j = 0; j < zeile.Length; j++)
                {
                    export = export + (i + 1) + "_" + j + "_" + zeile[j] + "!";
                }
                export = export + "~";
            }
            return export;
        }

        /// <summary>
        /// Sortiert gridBuchen nach der Spalte: 0 Buchungsnummer und 7 Betrag als Zahl, 1 als Datum;
        /// richtung 0 aufwärts, 1 abwärts.
        /// </summary>
        private void sortierenBuchungen(int spalte, int richtung)
        {
            // A richtung of 1 sorts descending; any other value sorts ascending.
            gridBuchen.Sort(new ZeilenVergleich(spalte, richtung == 1));
        }

        /// <summary>
        /// Sortiert die häufigen Buchungen in grdHf nach dem Betrag: 1 aufwärts, 0 abwärts.
        /// </summary>
        private void sortierenHfg(int wert)
        {
            // Column 5 is the Betrag column of grdHf. A wert of 0 sorts descending; any other
            // value sorts ascending.
            grdHf.Sort(new ZeilenVergleich(5, wert == 0));
        }

        /// <summary>
        /// Vergleicht zwei Zeilen eines Grids in einer Spalte; Zahlen und Datumsangaben nach ihrem
        /// Wert, leere Zellen zuerst.
        /// </summary>
        private class ZeilenVergleich : System.Collections.IComparer
        {
            private int spalte;
            private bool abwaerts;

            public ZeilenVergleich(int spalte, bool abwaerts)
            {
                this.spalte = spalte;
                this.abwaerts = abwaerts;
            }

            public int Compare(object x, object y)
            {
                // DataGridView.Sort passes DataGridViewRow objects, so both arguments are cast to
                // rows and compared by the cell in column spalte.
                int erg = Wert(((DataGridViewRow)x).Cells[spalte].Value).CompareTo(Wert(((DataGridViewRow)y).Cells[spalte].Value));
                // Negating the result reverses the order for descending sorts. Equal values stay
                // 0.
                return abwaerts ? -erg : erg;
            }

            /// <summary>
            /// Converts a cell to a sortable number. Text in the form dd.MM.yyyy becomes its
            /// DateTime ticks. Other text is parsed as a number in the current culture, so "12,50"
            /// gives 12.5 under a German culture. Empty or unparsable text gives Double.MinValue,
            /// which puts it first when ascending and last when descending. Date ticks are far
            /// larger than ordinary amounts, so in a mixed column dates sort after numbers.
            /// </summary>
            private static double Wert(object zelle)
            {
                double zahl;
                DateTime tag;
                string text = Convert.ToString(zelle).Trim();
                if (DateTime.TryParseExact(text, "dd.MM.yyyy", null, System.Globalization.DateTimeStyles.None, out tag))
                {
                    return tag.Ticks;
                }
                if (Double.TryParse(text, out zahl))
                {
                    return zahl;
                }
                return Double.MinValue;
            }
        }

        /// <summary>
        /// Kontextmenü "Summe ermitteln": die Summe der Beträge der markierten Zeilen im Feld Summe.
        /// </summary>
        private void summeToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            double summe = 0;
            List<int> zeilen = new List<int>();
            // SelectedCells lists every selected cell, often several per row. Each row index is
            // collected once, so a row's amount is added only once.
            foreach (DataGridViewCell zelle in gridBuchen.SelectedCells)
            {
                if (zeilen.Contains(zelle.RowIndex) == false)
                {
                    zeilen.Add(zelle.RowIndex);
                }
            }
            // With more than 99 distinct rows, check(66) is shown and no sum is computed.
            if (zeilen.Count > 99)
            {
                BookingService.check(66);
                return;
            }
            foreach (int zeile in zeilen)
            {
                summe = summe + Convert.ToDouble(gridBuchen.Rows[zeile].Cells[7].Value);
            }
            // The result is formatted with two decimals and the culture's separator. For example,
            // 12.5 + 7.25 gives 19.75.
            txtSumme.Text = String.Format("{0:0.00}", summe);
            panelSumme.Visible = true;
            panelSumme.BringToFront();
        }

        /// <summary>
        /// Disposes the designer's components container, if one was created. It is called from
        /// Dispose(true).
        /// </summary>
        private void komponentenFreigeben()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        private void printPreviewBeleg_Load(Object sender, EventArgs e)
        {
        }

        private void importToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            import fA = null;
            // Each click opens a new non-modal import window.
            fA = new import();
            fA.Show();
        }

        private void importBuchenToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            string strCheck = null;

            string strDatei = null;
            strDatei = null;
            // kennImport true means the shown import record has not been booked yet. The
            // next-record handler checks this flag before moving on.
            kennImport = true;
            toolStrip2.Visible = true;
            // The form is cleared and a new booking is started before impDat fills date, text and
            // amount.
            loeschen();
            neueBuchung();
            dateiImp = importDaten.oeffnenSystemBu();
            // .oeffnenDateiDat is Function
            strDatei = importDaten.oeffnenDateiDat(dateiImp);
            // .stringTeilenSaetzeDat is Function
            anzDatensaetzeImp = importDaten.stringTeilenSaetzeDat(strDatei);
            // The label shows the number of records, which is the split count minus one. For
            // example, a count of 4 shows 3.
            strCheck = (anzDatensaetzeImp - 1).ToString();
            toolStripLabel2.Text = strCheck;
            // The text box counts from 1 while satzImp counts from 0, so record 0 is shown as "1".
            toolStripTextBox1.Text = "1";
            satzImp = 0;
            impDat(satzImp);
        }

        private void toolStripButton3_Click(Object sender, EventArgs e)
        {
            DialogResult intAus = default(DialogResult);
            bool wahr = true;
            string strCheck = null;
            // If the shown record is not booked, answering Yes reloads the same record and stays
            // on it. No moves on to the next record.
            if (kennImport == wahr)
            {
                intAus = MessageBox.Show("Der letzte Eintrag wurde nicht gebucht, letzten Eintrag buchen?", "Meldung", MessageBoxButtons.YesNo);
                if (intAus == DialogResult.Yes)
                {
                    strCheck = (satzImp + 1).ToString();
                    toolStripTextBox1.Text = strCheck;
                    impDat(satzImp);
                    return;
                }
            }
            // The record about to be shown starts out as not booked.
            kennImport = true;
            satzImp = satzImp + 1;
            // With a split count of 4, satzImp goes 0, 1, 2 (shown as 1 to 3). The next click
            // raises it to 3, fails this test and offers to empty the file, while satzImp stays
            // past the end.
            if (satzImp < anzDatensaetzeImp - 1)
            {
                strCheck = (satzImp + 1).ToString();
                toolStripTextBox1.Text = strCheck;
                impDat(satzImp);
            }
            else
            {
                intAus = MessageBox.Show("Alle Einträge in Import abgearbeitet! Kann die Importdatei geleert werden?", "Meldung", MessageBoxButtons.YesNoCancel);
            }
            // intAus can only be Yes here from the end-of-file question, because the earlier Yes
            // answer returns first.
            if (intAus == DialogResult.Yes)
            {
                // The import file is emptied and the navigation toolbar is hidden.
                importDaten.impDateiLeeren(dateiImp, anzDatensaetzeImp);
                // .impDateiLeeren is Sub
                toolStrip2.Visible = false;
            }
        }

        private void toolStripButton4_Click(Object sender, EventArgs e)
        {
            string strCheck = null;
            // Jumps to the last record, index anzDatensaetzeImp - 2, shown to the user as
            // anzDatensaetzeImp - 1.
            strCheck = (anzDatensaetzeImp - 1).ToString();
            toolStripTextBox1.Text = strCheck;
            impDat(anzDatensaetzeImp - 2);
            satzImp = anzDatensaetzeImp - 2;
        }

        private void toolStripButton2_Click(Object sender, EventArgs e)
        {
            string strCheck = null;
            satzImp = satzImp - 1;
            // Stepping back from record 0 leaves satzImp at -1 and shows check(65). The next
            // forward click then returns to record 0.
            if (satzImp > -1)
            {
                strCheck = (satzImp + 1).ToString();
                toolStripTextBox1.Text = strCheck;
                impDat(satzImp);
            }
            else
            {
                BookingService.check(65);
            }
        }

        private void toolStripButton1_Click(Object sender, EventArgs e)
        {
            // Jumps to the first record, index 0, shown as 1.
            toolStripTextBox1.Text = "1";
            impDat(0);
            satzImp = 0;
        }

        private void toolStripLabel2_Click(Object sender, EventArgs e)
        {
        }

        private void importdateiLöschenToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            string strCheck = null;
            DialogResult intAus;
            // Only Yes empties the file. The file is read and split again first so that
            // impDateiLeeren gets the current record count.
            intAus = MessageBox.Show("Wollen Sie die Importdatei wirklich komplett löschen?", "Meldung", MessageBoxButtons.YesNoCancel);
            if (intAus == DialogResult.Yes)
            {
                dateiImp = importDaten.oeffnenSystemBu();
                // .oeffnenDateiDat is Function
                strCheck = importDaten.oeffnenDateiDat(dateiImp);
                // .stringTeilenSaetzeDat is Function
                anzDatensaetzeImp = importDaten.stringTeilenSaetzeDat(strCheck);
                importDaten.impDateiLeeren(dateiImp, anzDatensaetzeImp);
                // .impDateiLeeren is Sub
                toolStrip2.Visible = false;
            }
        }

        private void toolStripContainer3_TopToolStripPanel_Click(Object sender, EventArgs e)
        {
        }

        private void Buchen_3_FormClosed(Object sender, FormClosedEventArgs e)
        {
            bool wahr = true;
            // This runs when the form is closed on a record of the import, the last one (index
            // anzDatensaetzeImp - 2) included. If the shown record was booked, satzImp is passed.
            if ((kennImport == false) && (satzImp <= anzDatensaetzeImp - 2))
            {
                importDaten.impDateiAendern(dateiImp, satzImp, anzDatensaetzeImp);
            }
            // When the shown record is not booked, the index before it is passed. Closing unbooked
            // on index 2 passes 1. If satzImp is past the last record, neither call runs.
            if ((kennImport == wahr) && (satzImp <= anzDatensaetzeImp - 2))
            {
                importDaten.impDateiAendern(dateiImp, satzImp - 1, anzDatensaetzeImp);
            }
        }

        private void contextBuchen_Opening(Object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void cmdSumme_Click(Object sender, EventArgs e)
        {
            // Hides the sum panel that summeToolStripMenuItem_Click opened.
            panelSumme.Visible = false;
        }

        private void exportierenJournalToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            string strDatei = null;
            /* Infleder Werte expKonto */
            strDatei = setExpFelder();
            bool exportOk = expKonto.expK(strDatei, "Journal", 3);
        }

        private void rechnerToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            Rechner oRechner = null;
            // Each click opens a new non-modal Rechner window.
            oRechner = new Rechner();
            oRechner.Text = "Rechner";
            oRechner.Show();
        }

        private void inRechnerÜbertragenToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            Rechner oRechner;
            string strZ = null;
            oRechner = null;
            strZ = txtSumme.Text;
            // The current sum text is stored before the new Rechner is created and shown.
            DatenRechner.setZwischensumme(strZ);
            oRechner = new Rechner();
            oRechner.Text = "Rechner";
            oRechner.Show();
        }

        private void kopierenToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            // Copies the text selected in txtSumme to the clipboard.
            txtSumme.Copy();
        }

        private void toolStripMenuItem1_Click(Object sender, EventArgs e)
        {
            Help.ShowHelp(this, "Hilfe_Buch.chm");
        }

        private void gridBuchen_ColumnHeaderMouseClick(Object sender, DataGridViewCellMouseEventArgs e)
        {
            int intSp = gridBuchen.CurrentCell.ColumnIndex;
        }

        private void gridBuchen_RowHeaderMouseClick(Object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void contextMenuStripSpalteBuNr_Opening(Object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /* Alle Funktionen mit Zeilen- und Rowheadern */

        private void Abwärtssortieren_Click(Object sender, EventArgs e)
        {
            // The six sort handlers call sortierenBuchungen with column 0 (booking number), 1
            // (date) or 7 (amount). A second argument of 1 sorts descending and 0 sorts ascending.
            sortierenBuchungen(0, 1);
        }

        private void Aufwärtssortieren_Click(Object sender, EventArgs e)
        {
            sortierenBuchungen(0, 0);
        }

        private void datum_aufwaerts_sortieren_Click(Object sender, EventArgs e)
        {
            sortierenBuchungen(1, 0);
        }

        private void abwaerts_sortieren_datum_Click(Object sender, EventArgs e)
        {
            sortierenBuchungen(1, 1);
        }

        private void Aufwaerts_Sorteiern_Click(Object sender, EventArgs e)
        {
            sortierenBuchungen(7, 0);
        }

        private void abwaerts_sortieren_Click(Object sender, EventArgs e)
        {
            sortierenBuchungen(7, 1);
        }

        private void grdHf_ColumnHeaderMouseClick(Object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void neuSortierenToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            string strBuchSae = null;
            /* wird ein erstetsmal gESTARTET */
            setLblHfgBU();
            /* lstFestBu erst mal unsichtbar */
            lstFestBu.Visible = false;
            /* Text Umwandeln */
            cmdHf.Text = "neue Sortierung speichern";
            // intKennHfg 17 is set before loading. Like 18 in the other handler, it lies outside
            // 13 to 16, so a later search in cmbHfgSu_Click reads the Hfg_Buchung_Betr_2 file.
            intKennHfg = 17;
            datei = Hfg_Buchung_Betr_2.oeffnenSystemHfg();
            // .oeffnenDateiHfg is Function
            strBuchSae = Hfg_Buchung_Betr_2.oeffnenDateiHfg(datei);
            // .stringTeilenSaetzeHfg is Function
            int anzBu = Hfg_Buchung_Betr_2.stringTeilenSaetzeHfg(strBuchSae);
            // .einlesenGrid is Function
            einlesenGrid(anzBu);
        }

        private void neuSortierenToolStripMenuItem1_Click(Object sender, EventArgs e)
        {
            string strBuchSae = null;
            // Buchungen_ohne
            /* wird ein erstetsmal gESTARTET */
            setLblHfgBU();
            /* lstFestBu erst mal unsichtbar */
            lstFestBu.Visible = false;
            /* Text Umwandeln */
            cmdHf.Text = "neue Sortierung speichern";
            // Loads the list through Hfg_Buchungen_ohne into the grid using einlesenGrid_ohne
            // instead of einlesenGrid.
            intKennHfg = 18;
            datei = Hfg_Buchungen_ohne.oeffnenSystemHfg();
            // .oeffnenDateiHfg is Function
            strBuchSae = Hfg_Buchungen_ohne.oeffnenDateiHfg(datei);
            // .stringTeilenSaetzeHfg is Function
            int anzBu = Hfg_Buchungen_ohne.stringTeilenSaetzeHfg(strBuchSae);
            // .einlesenGrid is Function
            einlesenGrid_ohne(anzBu);
        }

        private void aufwaerts_sortieren_hfg_Betr_Click(Object sender, EventArgs e)
        {
            /*  auf- und absteigen-sortieren geht vom Grid    grdHf aus */
            int wert = 1;
            // A wert of 1 sorts grdHf ascending by Betrag.
            sortierenHfg(wert);
        }

        private void abwaerts_sortieren_Hfg_Betr_Click(Object sender, EventArgs e)
        {
            // A wert of 0 sorts grdHf descending by Betrag.
            int wert = 0;
            /*  auf- und absteigen-sortieren geht vom Grid    grdHf aus */
            sortierenHfg(wert);
        }

        private void grdHf_RowHeaderMouseDoubleClick(Object sender, DataGridViewCellMouseEventArgs e)
        {
            MessageBox.Show("RowHeader");
            int intZ = grdHf.CurrentRow.Index;
        }

        private void contextMenuStrip_hfgBuchungen_Opening(Object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Cuts the current grdHf row. Its cells go into kopRHfg, the row is removed, and the
        /// remaining filled rows are copied into rHfg for a later insert above or below.
        /// </summary>
        private void toolStripMenuItemKopieren_Click(Object sender, EventArgs e)
        {
            int j = 0;
            int i;
            string strCheck = null;
            int anzGrdZ;

            /* Kopieren in den Array  kopRHfg */
            int intZ = grdHf.CurrentRow.Index;
            for (i = 0; i <= 7 - 1; i++)
            {
                try
                {
                    // A null cell value throws on ToString, so the cell is stored as "".
                    kopRHfg[i] = grdHf.Rows[intZ].Cells[i].Value.ToString();
                }
                catch (Exception)
                {
                    kopRHfg[i] = "";
                }
            }
            // Removing the row shifts every later row up by one, and the snapshot below reflects
            // that.
            grdHf.Rows.Remove(grdHf.CurrentRow);
            i = 0;
            // Counts leading rows whose Text cell (column 2) has a value. The loop ends only
            // through the catch, when Value is null or the index runs out, because strCheck is
            // reset to "" each pass. With four filled rows followed by the empty new-row line, i
            // ends at 4.
            do
            {
                try
                {
                    strCheck = grdHf.Rows[i].Cells[2].Value.ToString();
                    i += 1;
                }
                catch (Exception)
                {
                    break;
                }
                strCheck = "";
            }
            while (!(strCheck == null));
            /* Einlesen in den Array rHfg */
            anzGrdZ = i;
            // Rows 0 to anzGrdZ - 1 are copied. rHfg holds at most 50 rows.
            for (i = 0; i <= anzGrdZ - 1; i++)
            {
                for (j = 0; j <= 7 - 1; j++)
                {
                    try
                    {
                        rHfg[i, j] = grdHf.Rows[i].Cells[j].Value.ToString();

                    }
                    catch (Exception)
                    {
                        rHfg[i, j] = "";
                    }
                }
            }
        }

        /// <summary>
        /// Inserts the cut row directly above the current row, using kopRHfg and rHfg from the last
        /// copy.
        /// </summary>
        private void toolStripMenuItemZeileOben_Click(Object sender, EventArgs e)
        {
            int i, j, k, intZ;
            string strCheck = null;
            int anzZeilen;

            i = 0;
            intZ = grdHf.CurrentRow.Index;
            // Nothing can go above row 0, so only a message is shown.
            if (intZ == 0)
            {
                MessageBox.Show("Geht nicht!");
            }
            else
            {
                do
                {
                    try
                    {
                        strCheck = grdHf.Rows[i].Cells[2].Value.ToString();
                        i += 1;
                    }
                    catch (Exception)
                    {
                        break;
                    }
                    strCheck = "";
                }
                while (!(strCheck == null));
                // One extra row is added so that the filled rows can shift down by one.
                grdHf.Rows.Add(1);
                anzZeilen = i;
                j = intZ;
                // Rows from intZ onward are rewritten from the snapshot, starting at snapshot row
                // intZ - 1, and then row intZ is overwritten with the cut row. With snapshot r0 to
                // r3 and intZ 2, the result is r0, r1, cut row, r2, r3.
                for (i = intZ - 1; i < anzZeilen; i++)
                {
                    grdHf.Rows[j].Cells[0].Value = rHfg[i, 0];
                    grdHf.Rows[j].Cells[1].Value = rHfg[i, 1];
                    grdHf.Rows[j].Cells[2].Value = rHfg[i, 2];
                    grdHf.Rows[j].Cells[3].Value = rHfg[i, 3];
                    grdHf.Rows[j].Cells[4].Value = rHfg[i, 4];
                    grdHf.Rows[j].Cells[5].Value = rHfg[i, 5];
                    grdHf.Rows[j].Cells[6].Value = rHfg[i, 6];
                    //  Eins hinzufuegen
                    j = j + 1;
                }
                for (k = 0; k <= 7 - 1; k++)
                {
                    grdHf.Rows[intZ].Cells[k].Value = kopRHfg[k];
                }
            }
        }

        /// <summary>
        /// Inserts the cut row directly below the current row, using kopRHfg and rHfg from the last
        /// copy.
        /// </summary>
        private void toolStripMenuItemZeileUnt_Click(Object sender, EventArgs e)
        {
            int i, j, k, intZ;
            string strCheck = null;
            int anzZeilen;

            i = 0;
            intZ = grdHf.CurrentRow.Index;
            do
            {
                try
                {
                    strCheck = grdHf.Rows[i].Cells[2].Value.ToString();
                    i += 1;
                }
                catch (Exception)
                {

                    break;
                }
                strCheck = "";
            }
            while (!(strCheck == null));
            // i - 1 is the last filled row, and nothing can be inserted below it.
            if (intZ == (i - 1))
            {
                MessageBox.Show("Geht nicht!");
            }
            else
            {
                grdHf.Rows.Add(1);
                anzZeilen = i;
                // Rows from intZ + 2 onward receive snapshot rows from intZ + 1, and then row intZ
                // + 1 gets the cut row. With snapshot r0 to r3 and intZ 1, the result is r0, r1,
                // cut row, r2, r3.
                j = intZ + 2;
                for (i = intZ + 1; i < anzZeilen; i++)
                {
                    grdHf.Rows[j].Cells[0].Value = rHfg[i, 0];
                    grdHf.Rows[j].Cells[1].Value = rHfg[i, 1];
                    grdHf.Rows[j].Cells[2].Value = rHfg[i, 2];
                    grdHf.Rows[j].Cells[3].Value = rHfg[i, 3];
                    grdHf.Rows[j].Cells[4].Value = rHfg[i, 4];
                    grdHf.Rows[j].Cells[5].Value = rHfg[i, 5];
                    grdHf.Rows[j].Cells[6].Value = rHfg[i, 6];
                    //  Eins hinzufuegen
                    j = j + 1;
                }
                for (k = 0; k <= 7 - 1; k++)
                {
                    grdHf.Rows[intZ + 1].Cells[k].Value = kopRHfg[k];
                }
            }
        }

        private void ersteFesteBuchungToolStripMenuItem3_Click(Object sender, EventArgs e)
        {
            // The three fixed-booking entries set intKennHfg to 3, 4 or 5 and kennAeT to true,
            // then call setFesteBu with 1, 2 or 3.
            intKennHfg = 3;
            kennAeT = true;
            setFesteBu(1);
        }

        private void zweiteFesteBuchungToolStripMenuItem3_Click(Object sender, EventArgs e)
        {
            intKennHfg = 4;
            kennAeT = true;
            setFesteBu(2);
        }

        private void dritteFesteBuchungToolStripMenuItem3_Click(Object sender, EventArgs e)
        {
            intKennHfg = 5;
            kennAeT = true;
            setFesteBu(3);
        }

        private void festeBuchungenToolStripMenuItem_Click(Object sender, EventArgs e)
        {
        }

        private void auswählenToolStripMenuItem1_Click(Object sender, EventArgs e)
        {
        }
        protected override void Dispose(bool disposing)
        {
            // disposing is true when called through Dispose(), which also frees components. A
            // finalizer call passes false and only reaches the base class.
            if (disposing)
            {
                try
                {
                    komponentenFreigeben();
                }
                finally
                {
                    // base.Dispose is in the finally block, so the form is disposed even if komponentenFreigeben()
                    // throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

    }
}
