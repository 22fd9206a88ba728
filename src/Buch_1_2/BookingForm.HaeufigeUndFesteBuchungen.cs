/*
 * Handles the parts of the booking form for frequent bookings, kept in two files (with and without
 * amount), and for three fixed bookings whose rows can be stored or booked in one go. It also
 * covers the reversal of a booking, journal printing, and the fields that open up once a Soll or
 * Haben account is chosen. A menu handler first loads a file into grdHf or grdFest and sets
 * intKennHfg; the ok buttons cmdHf and cmbFesteBu then act on that mode, and the cancel buttons
 * hide everything again. intKennBuch separates a new booking (0) from a loaded booking being
 * edited (9), and it gates every copy of a grid row into the entry fields. boolHfgEinlesen is
 * raised while code writes grdFest, so sums are recomputed only after user edits; zaehlBu carries
 * the print position from one page to the next.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;
namespace Buch_1_2
{
public partial class BookingForm : Form
{

    /// <summary>
    /// Cancel for the frequent-booking panel: it hides both grids and the fixed-booking title field
    /// and empties their grids and buffers. It puts intKennHfg back to 2, the select mode, and
    /// resets the search text, the search button caption and anfangSuHfg, as cmdHf_Click does after
    /// ok.
    /// </summary>
    private void cmbAbbrHfg_Click(object sender, EventArgs e)
    {

        this.loeschHfg();
        this.leerenHfgBu();
        this.leerenFesteBu();
        this.loeschFesteBu();

        intKennHfg = 2;

        this.txtHfgSu.Text = "";
        this.cmbHfgSu.Text = "Suchen";
        anfangSuHfg = 0;
        this.grdHf.Rows.Clear();
        
    }

    /// <summary>
    /// ok of the title field for a fixed booking. intKennHfg, set to 3, 4 or 5 by setFesteBu, picks
    /// fixed booking 1, 2 or 3. The title from txtFesteBu goes on the four menu items of that
    /// booking and is stored through schreibenNameFeBu.
    /// </summary>
    private void cmbFesteBu_Click(object sender, EventArgs e)
    {
        string enthalten = null;
        int int32;
        StreamWriter sw1, sw2, sw3;
        string fileFB_1 = null, zeileFB_1 = null;
        string fileFB_2 = null, zeileFB_2 = null;
        string fileFB_3 = null, zeileFB_3 = null;

        zeileFB_1 = null; zeileFB_2 = null; zeileFB_3 = null;
        fileFB_1 = null; fileFB_2 = null; fileFB_3 = null;
        sw1 = null; sw2 = null; sw3 = null;
        
        enthalten = txtFesteBu.Text;
        
        // Every file's content is read before any StreamWriter is created, because new
        // StreamWriter(path) overwrites the file. From that point the three strings are the only
        // copy of the entries until they are written back below.
        fileFB_1 = FesteBu_1_2.oeffnenSystemFB_1();
        zeileFB_1 = FesteBu_1_2.oeffnenDateiFB_1(fileFB_1);

        fileFB_2 = FesteBu_2_2.oeffnenSystemFB_2();
        zeileFB_2 = FesteBu_2_2.oeffnenDateiFB_2(fileFB_2);

        fileFB_3 = FesteBu_3_2.oeffnenSystemFB_3();
        zeileFB_3 = FesteBu_3_2.oeffnenDateiFB_3(fileFB_3);


        
     // All three files are opened and rewritten even though only one booking is addressed; the two
     // untouched ones get back the string read from them. With an intKennHfg outside 3 to 5, all
     // three keep their content.
     sw1 = new StreamWriter(fileFB_1);
        sw2 = new StreamWriter(fileFB_2);
        sw3 = new StreamWriter(fileFB_3);
        
        int32 = intKennHfg;

        // Example: setFesteBu(2) set intKennHfg to 4, so case 4 renames the second booking and,
        // for a new one, clears zeileFB_2.
        switch (int32)
        {
            case 3:

                ersteFesteBuchungToolStripMenuItem.Text = enthalten;
                ersteFesteBuchungToolStripMenuItem1.Text = enthalten;
                ersteFesteBuchungToolStripMenuItem2.Text = enthalten;
                ersteFesteBuchungToolStripMenuItem3.Text = enthalten;
                // When kennAeT is false the booking counts as new: its line becomes empty, so its
                // file loses its entries, and the empty grdFest is shown for input through
                // setLblFesteBU. When kennAeT is true only the title changes and the file gets its
                // old content back.
                if (kennAeT == false)
                {
                    zeileFB_1 = "";
                    setLblHfgBU();

                    // setLblHfgBU makes the account list and the search controls visible. They are
                    // hidden again because only grdFest and its title are needed here.
                    lstHfgBu.Visible = false;
                    txtHfgSu.Visible = false;
                    cmbHfgSu.Visible = false;
                    setLblFesteBU();
                }

                // The name is written through FesteBu_1_2 for every booking number; the first
                // argument picks the booking.
                FesteBu_1_2.schreibenNameFeBu(1, enthalten);

                break;
            case 4:

                zweiteFesteBuchungToolStripMenuItem.Text = enthalten;
                zweiteFesteBuchungToolStripMenuItem1.Text = enthalten;
                zweiteFesteBuchungToolStripMenuItem2.Text = enthalten;
                zweiteFesteBuchungToolStripMenuItem3.Text = enthalten;

                if (kennAeT == false)
                {
                    zeileFB_2 = "";
                    setLblHfgBU();
                    txtHfgSu.Visible = false;
                    cmbHfgSu.Visible = false;
                    lstHfgBu.Visible = false;

                    setLblFesteBU();
                }

                FesteBu_1_2.schreibenNameFeBu(2, enthalten);

                break;
            case 5:
                dritteFesteBuchungToolStripMenuItem.Text = enthalten;
                dritteFesteBuchungToolStripMenuItem1.Text = enthalten;
                dritteFesteBuchungToolStripMenuItem2.Text = enthalten;
                dritteFesteBuchungToolStripMenuItem3.Text = enthalten;

                if (kennAeT == false)
                {
                    zeileFB_3 = "";
                    setLblHfgBU();
                    txtHfgSu.Visible = false;
                    cmbHfgSu.Visible = false;
                    lstHfgBu.Visible = false;

                    setLblFesteBU();
                }

                FesteBu_1_2.schreibenNameFeBu(3, enthalten);

                break;
        }
        
        // Written after the switch, so the emptied line of a new booking replaces the file's old
        // content.
        sw1.WriteLine(zeileFB_1);
        sw2.WriteLine(zeileFB_2);
        sw3.WriteLine(zeileFB_3);


        // Close flushes each writer's buffer to its file.
        sw1.Close();
        sw2.Close();
        sw3.Close();

        // The title field is hidden, while grdFest stays visible for input if it was shown above.
        // Resetting kennAeT makes the next title dialog count as new again unless it is set before
        // ok.
        this.panel1.Visible = false;
       
        txtFesteBu.Visible = false;
        cmbFesteBu.Visible = false;
        labelFesteBu.Visible = false;

        boolHfgEinlesen = false;
        kennAeT = false;

    }

    /// <summary>
    /// Cancel of the title field: it hides the title field, grdFest and the control panel and
    /// resets kennAeT. No file or menu text is written.
    /// </summary>
    private void cmbAbrFesteBu_Click(object sender, EventArgs e)
    {
        this.loeschFesteBu();
    }

    /// <summary>
    /// Passes the full row count of grdFest. berBetragFest skips cells in column 5 whose text does
    /// not parse, so they add nothing to the sum.
    /// </summary>
    private void cmbKontrolle_Click(object sender, EventArgs e)
    {
        int von = grdFest.RowCount;
        bool KennKo = berBetragFest(von);
    }

    // inhalt Häufige Buchung in buchen übertragen
    private void grdHf_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
        int von, zeile_Max;
        int zeile = grdHf.CurrentRow.Index;

        // Rows from index 50 on are refused with message 17. Below that limit only the select
        // modes 2 and 16 copy the row into the booking fields, and only while intKennBuch is 0,
        // that is, while a new booking has been started.
        zeile_Max = 50;
        if (zeile >= zeile_Max)
        {
            BookingService.check(17);
        }
        else{
        
            if(intKennHfg == 2 || intKennHfg == 16){
                if(intKennBuch != 0)
                    MessageBox.Show("Sie müssen erst NEUE BUCHUNG angeben", "Warnung", MessageBoxButtons.OK);
                else{

                    von = grdHf.CurrentRow.Index;
                    var KennHF = auslesenGridAusw(von);
                }
            }
            else
                return;
         }
        // Reached after the row was copied, refused or past the limit. Any other mode returned
        // above, so a click while editing or deleting leaves the grid open.
        this.loeschHfg();
        this.leerenHfgBu();
    }

    // inhalt Häufige Buchung in buchen übertragen
    private void grdHf_CellClick(object sender, DataGridViewCellEventArgs e)
    {
        int von, zeile_Max;
        int zeile = grdHf.CurrentRow.Index;

        // Same checks and same effect as grdHf_CellContentClick, for a click anywhere in the cell
        // instead of only on its content.
        zeile_Max = 50;
        if (zeile >= zeile_Max)
        {
            BookingService.check(17);
        }
        else
        {

            if (intKennHfg == 2 || intKennHfg == 16)
            {
                if (intKennBuch != 0)
                    MessageBox.Show("Sie müssen erst NEUE BUCHUNG angeben", "Warnung", MessageBoxButtons.OK);
                else
                {

                    von = grdHf.CurrentRow.Index;
                    var KennHF = auslesenGridAusw(von);
                }
            }
            else
                return;
        }
        this.loeschHfg();
        this.leerenHfgBu();
    }

   private void grdFest_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {

   }

    private void grdFest_CellClick(object sender, DataGridViewCellEventArgs e)
    {
        int zeile_Max;
        int zeile = grdFest.CurrentRow.Index;

        // 30 is the row limit of a fixed booking, the same limit up to which auslesenFesteBu
        // reads. A click on row index 30 or more shows message 19 and hides the panels through
        // loeschHfg.
        zeile_Max = 30;
        if (zeile >= zeile_Max)
        {
            BookingService.check(19);
            this.loeschHfg();
        }
    }


    private void grdFest_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
        int col = 0, zeile = 0;

        // boolHfgEinlesen is true while code fills or rewrites grdFest (leerenFesteBu,
        // einlesenFesteBu, berZeile), so only user edits recompute a row. Without it, berZeile's
        // own write to column 5 would re-enter this handler while a part-amount cell is current.
        if (boolHfgEinlesen == false)
        {
            // If no row or cell is current, the exception is dropped and 0 stays. Column 0 then
            // makes berZeile return at once.
            try
            {
                zeile = this.grdFest.CurrentRow.Index;
            }
            catch (Exception err)
            {
            }
            try
            {
                col = this.grdFest.CurrentCell.ColumnIndex;
            }
            catch (Exception err)
            {
            }
            // Column 11 (MWST) never triggers a sum, and berZeile also ignores columns below 6.
            if (col < 11)
            {
                bool KennBerZ = berZeile(zeile, col);
            }
        }
    }


    

    private void txtKontrolle_TextChanged(object sender, EventArgs e)
    {

    }
    
    private void kontenToolStripMenuItem_Click(object sender, EventArgs e)
    {
}

    private void abschreibungenToolStripMenuItem_Click(object sender, EventArgs e)
    {
        Abschreibungen abschreib;

        abschreib = new Abschreibungen();
        abschreib.Text = "Zu- und Abschreibungen";
        // Without an expense account the window has closed itself in its constructor.
        if (!abschreib.IsDisposed)
        {
            abschreib.Show();
        }
    }

    private void gridBuchen_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
        string buchungsnummer = null;
        int datensatznummer;

        int zeile = gridBuchen.CurrentRow.Index;

        // Column 0 of the journal grid holds the booking number. It is looked up in the booking
        // file and that record is loaded into the entry fields.
        buchungsnummer = gridBuchen.Rows[zeile].Cells[0].Value.ToString();

        // intKennBuch 9 marks the loaded booking as being edited: the Soll and Haben TextChanged
        // handlers then check changes through modAendernBu instead of calling setKorr. It is set
        // before einlesenBu, so account text that loading puts into cmbSoll or cmbHaben is handled
        // in that mode.
        intKennBuch = 9;

        datensatznummer = BookingService.suchenDatensatzBu(buchungsnummer);
        einlesenBu(datensatznummer);

        toolStripTextBoxNr.Text = buchungsnummer;

        // lstFlagFirst false lets the next Soll change be checked by modAendernBu again;
        // cmbSoll_TextChanged sets it to true after putting the stored account back.
        lstFlagFirst = false;
        leerenHfgBu();
    }

    private void cmdKostenstelle_Click(object sender, EventArgs e)
    {
        int I;
        string SKeineZahl = null, sKonto = null, sKontengruppe = null;
        string inhalt = null;

        inhalt = AccountService.oeffnenDatei(dateiKonten);
        int I_max = AccountService.stringTeilenSaetze(inhalt);

        // The loop stops at I_max - 2, the same limit the account checks in this file use with
        // their counts. Each account of group Kostenstellenkonto is added as number, space and
        // name, e.g. "4711 Miete". The list and txtMitbuchKost appear only when at least one
        // account matches, and items are added to whatever lstKost already holds.
        for (I = 0; I < I_max - 1; I++)
        {
            sKontengruppe = AccountService.holenKontengruppe(I);
            if (sKontengruppe == "Kostenstellenkonto")
            {
                SKeineZahl = AccountService.holenKontonummer(I);
                sKonto = AccountService.holenKonto(I);

                this.lstKost.Items.Add(SKeineZahl + " " + sKonto);

                this.lstKost.Visible = true;
                this.txtMitbuchKost.Visible = true;
            }
        }

    }

    /// <summary>
    /// Same as cmdKostenstelle_Click for group Kostenträgerkonto; both fill the same lstKost.
    /// </summary>
    private void cmdKostentraeger_Click(object sender, EventArgs e)
    {
        int I;
        string SKeineZahl = null, sKonto = null, sKontengruppe = null;
        string inhalt = null;

        inhalt = AccountService.oeffnenDatei(dateiKonten);
        int I_max = AccountService.stringTeilenSaetze(inhalt);

        for (I = 0; I < I_max - 1; I++)
        {
            sKontengruppe = AccountService.holenKontengruppe(I);
            if (sKontengruppe == "Kostenträgerkonto")
            {
                SKeineZahl = AccountService.holenKontonummer(I);
                sKonto = AccountService.holenKonto(I);

                this.lstKost.Items.Add(SKeineZahl + " " + sKonto);

                this.lstKost.Visible = true;
                this.txtMitbuchKost.Visible = true;
            }
        }

    }

    private void cmdHf_Click(object sender, EventArgs e)
    {
        bool gut;
        int ZeilenNummer;
        System.Windows.Forms.DialogResult Antwort;

        // intKennHfg was set by the menu handler that opened the grid, and this ok button applies
        // that mode. 0, 12 and 17 save grdHf through auslesenGrid, and 13, 14 and 18 through
        // auslesenGrid_ohne. 2 and 16 copy the current row into a new booking, and 3 to 11 go to
        // auslesenFesteBu.
        switch (intKennHfg)
        {
            case 0: // Ändern
                gut = auslesenGrid();
                this.loeschHfg();
                break;
            case 1: //Löschen
                    
                // Delete removes the current row from grdHf first and then rewrites the whole file
                // from the remaining rows. On No, the file is not touched.
                Antwort = System.Windows.Forms.MessageBox.Show("Wollen Sie den Eintrag wirklich löschen? ", "Meldung", System.Windows.Forms.MessageBoxButtons.YesNo);
                if (Antwort == System.Windows.Forms.DialogResult.Yes)
                {
                    ZeilenNummer = grdHf.CurrentRow.Index;
                    this.grdHf.Rows.RemoveAt(ZeilenNummer);

                    gut = auslesenGrid();
                    this.loeschHfg();
                }
                break;
            case 2: //Auswählen
                if (intKennBuch != 0)
                    MessageBox.Show("Sie müssen erst NEUE BUCHUNG angeben", "Warnung", MessageBoxButtons.OK);
                else
                {
                    ZeilenNummer = grdHf.CurrentRow.Index;
                    gut = auslesenGridAusw(ZeilenNummer);

                    this.loeschHfg();
                } 
                break;

            // 3 to 5 store a new fixed booking 1 to 3, 6 to 8 store a changed one, and 9 to 11
            // book its rows. auslesenFesteBu derives both the booking number and the action from
            // the value passed in.
            case 3:

                gut = this.auslesenFesteBu(intKennHfg);

                break;

            case 4:

                gut = this.auslesenFesteBu(intKennHfg);

                break;

            case 5:

                gut = this.auslesenFesteBu(intKennHfg);

                break;
            case 6:

                gut = this.auslesenFesteBu(intKennHfg);

                break;
            case 7:

                gut = this.auslesenFesteBu(intKennHfg);

                break;
            case 8:

                gut = this.auslesenFesteBu(intKennHfg);

                break;
            case 9: // Wenn der Datenimport bereits ausgeführt wurde,

                gut = this.auslesenFesteBu(intKennHfg);
                kennImport = false;

                break;
            case 10: // Wenn der Datenimport bereits ausgeführt wurde,

                gut = this.auslesenFesteBu(intKennHfg);
                kennImport = false;

                break;
           case 11: // Wenn der Datenimport bereits ausgeführt wurde,

                gut = this.auslesenFesteBu(intKennHfg);
                kennImport = false;

                break;

            case 12: //neu
                gut = auslesenGrid();
                this.loeschHfg();
                break;

            case 13: //neu
                gut = auslesenGrid_ohne();
                this.loeschHfg();
                break;

            case 14: //ändern
                gut = auslesenGrid_ohne();
                this.loeschHfg();
                break;
            case 15: //Löschen

                Antwort = System.Windows.Forms.MessageBox.Show("Wollen Sie den Eintrag wirklich löschen? ", "Meldung", System.Windows.Forms.MessageBoxButtons.YesNo);
                if (Antwort == System.Windows.Forms.DialogResult.Yes)
                {
                    ZeilenNummer = grdHf.CurrentRow.Index;
                    this.grdHf.Rows.RemoveAt(ZeilenNummer);

                    gut = auslesenGrid_ohne();
                    this.loeschHfg();
                }
                break;
            case 16: //Auswählen
                if (intKennBuch != 0)
                    MessageBox.Show("Sie müssen erst NEUE BUCHUNG angeben", "Warnung", MessageBoxButtons.OK);
                else
                {
                    ZeilenNummer = grdHf.CurrentRow.Index;
                    gut = auslesenGridAusw(ZeilenNummer);

                    this.loeschHfg();
                    this.leerenHfgBu();
                } 
                break;
            case 17:
                gut = auslesenGrid();
                this.loeschHfg();
                break;
            case 18:
                gut = auslesenGrid_ohne();
                this.loeschHfg();
                break;
        }

        // Runs for every mode, also after an entry was refused, so the grids are hidden and the ok
        // caption and search state go back to their defaults.
        this.loeschHfg();
        this.txtHfgSu.Text = "";
        anfangSuHfg = 0;
        this.cmdHf.Text = "ok Häufige Buchungen";
        
    }


    private void panel1_Paint(object sender, PaintEventArgs e)
    {
    }

  
    private void contextHfgBu_Opening(object sender, CancelEventArgs e)
    {

    }

    private void Auswählen_Click(object sender, EventArgs e)
    {
        string enthalten = null;
        // Selecting needs intKennBuch 0, a started new booking, because the chosen row is written
        // into the entry fields.
        if (intKennBuch != 0)
            MessageBox.Show("Sie müssen erst NEUE BUCHUNG angeben", "Warnung", MessageBoxButtons.OK);
        else
        {
            this.setLblHfgBU();
            // setLblHfgBU shows both account lists; they are hidden here because selecting does
            // not edit cells.
            lstFestBu.Visible = false;
            lstHfgBu.Visible = false;

            cmdHf.Text = "ok";
            intKennHfg = 2;

            // Loads the frequent bookings with amount into grdHf in mode 2. A row is then taken
            // either by clicking it or by ok.
            datei = Hfg_Buchung_Betr_2.oeffnenSystemHfg();
            enthalten = Hfg_Buchung_Betr_2.oeffnenDateiHfg(datei);
            int dsNummer = Hfg_Buchung_Betr_2.stringTeilenSaetzeHfg(enthalten);
            einlesenGrid(dsNummer);

        }
    }

    private void ändernToolStripMenuItem3_Click(object sender, EventArgs e)
    {
        string enthalten = null;

        setLblHfgBU();
        lstFestBu.Visible = false;

        cmdHf.Text = "ok Ändern";
        // Mode 0 leaves lstHfgBu visible, so an account can be put into the current cell through
        // lstHfgBu_SelectedIndexChanged; the delete and select modes hide it.
        intKennHfg = 0;

        datei = Hfg_Buchung_Betr_2.oeffnenSystemHfg();
        enthalten = Hfg_Buchung_Betr_2.oeffnenDateiHfg(datei);
        int dsNummer = Hfg_Buchung_Betr_2.stringTeilenSaetzeHfg(enthalten);
        einlesenGrid(dsNummer);
    }

    private void löschenToolStripMenuItem2_Click(object sender, EventArgs e)
    {
        string enthalten = null;

        setLblHfgBU();
        lstFestBu.Visible = false;
        lstHfgBu.Visible = false;

        cmdHf.Text = "ok Löschen";
        // Mode 1: ok asks for confirmation, then deletes the current row and rewrites the file in
        // cmdHf_Click.
        intKennHfg = 1;

        datei = Hfg_Buchung_Betr_2.oeffnenSystemHfg();
        enthalten = Hfg_Buchung_Betr_2.oeffnenDateiHfg(datei);
        int dsNummer = Hfg_Buchung_Betr_2.stringTeilenSaetzeHfg(enthalten);
        einlesenGrid(dsNummer);
    }

    private void contextHfgBu_Click(object sender, EventArgs e)
    {

    }

    private void contextHfgBu_DoubleClick(object sender, EventArgs e)
    {
        string enthalten = null;

        setLblHfgBU();
        lstFestBu.Visible = false;

        // Opens the select mode like Auswählen_Click, but without the check on intKennBuch and
        // with lstHfgBu left visible. The check still happens when a row is clicked or ok is
        // pressed.
        intKennHfg = 2;

        datei = Hfg_Buchung_Betr_2.oeffnenSystemHfg();
        enthalten = Hfg_Buchung_Betr_2.oeffnenDateiHfg(datei);
        int dsNummer = Hfg_Buchung_Betr_2.stringTeilenSaetzeHfg(enthalten);
        einlesenGrid(dsNummer);

    }

    private void txtMwst_3_Leave(object sender, EventArgs e)
    {
        berechung_skMwst();
    }

    private void toolStripLabel1_Click(object sender, EventArgs e)
    {

    }

    private void stornierenToolStripMenuItem_Click(object sender, EventArgs e)
    {

        bool aendern = true;
        string inhalt;
        int nummer;
        string ausgabe, enthalten, stornoNummer, stornoText, gegenkonto;
        string storno = null;

        enthalten = null; ausgabe = null;
        stornoNummer = null; stornoText = null; gegenkonto = null;
        inhalt = null;
        storno = null;

        int BuNummer;
        bool kennung;

        // The reversal is only built after Yes; on No nothing changes.
        DialogResult Antwort = System.Windows.Forms.MessageBox.Show("Wollen Sie die Buchung wirklich stornieren? ", "Meldung", System.Windows.Forms.MessageBoxButtons.YesNo);
        if (Antwort == System.Windows.Forms.DialogResult.Yes)
        {
            // intKennBuch is 20 while auslesenBu runs and is put back to 0 right away when
            // auslesenBu returns true. It is 0 again in any case at the end.
            intKennBuch = 20;
            kennung = auslesenBu();

            if(kennung == aendern)
                intKennBuch = 0;

            // The reversal swaps the sides: the old Haben account becomes the Soll of the new
            // booking and the old Soll its Haben. Date, quantity, unit, amount and MWST stay the
            // same, so the two bookings cancel out. Example: Soll 1200, Haben 8400, amount 100
            // becomes Soll 8400, Haben 1200, amount 100.
            storno = haben;
            gegenkonto = soll;

            // The text names the reversed booking, e.g. text Miete of booking 17 gives "Miete
            // storno 17".
            stornoText = "" + text + " storno " + buchungsnummer;

            // The reversal gets its own number from buchungsnummerErzeugen. After loeschen, a
            // second call supplies the number shown in txtBuchungsnummer_3 for the next entry.
            BuNummer = BookingService.buchungsnummerErzeugen();
            stornoNummer = System.Convert.ToString(BuNummer);

            BookingService.buchungErstellen(stornoNummer, datum, anzahl, kg_l_st, stornoText, storno, gegenkonto, betrag, mwst);
            loeschen();

            nummer = BookingService.buchungsnummerErzeugen();
            ausgabe = ("" + nummer);
            this.txtBuchungsnummer_3.Text = ausgabe;

            // The booking file is read again after the reversal was written, so the record count,
            // the navigator text "von {n}" and the journal grid are refreshed.
            inhalt = BookingService.oeffnenDateiBu(dateiBuchen);
            nummer = BookingService.stringTeilenSaetzeBu(inhalt);
            anzDatensaetzeBu = nummer;

            enthalten = System.Convert.ToString(nummer);
            toolStripTextBoxNr.Text = enthalten;
            toolStripLabel1.Text = "von {" + enthalten + "}";
            this.setGrid(nummer);
            intKennBuch = 0;
        }
    }


    private void txtNetto_TextChanged(object sender, EventArgs e)
    {

    }

    private void txtNetto_Leave(object sender, EventArgs e)
    {
        // Moves the focus on to the MWST field; leaving that field runs berechung_skMwst through
        // txtMwst_3_Leave.
        txtMwst_3.Focus();
    }

    private void txtKg_4_DragOver(object sender, DragEventArgs e)
    {

    }

    private void toolTipSoll_Popup(object sender, PopupEventArgs e)
    {

    }

    private void cmbSoll_MouseHover(object sender, EventArgs e)
    {

    }

    private void cmbHaben_MouseHover(object sender, EventArgs e)
    {

    }

    private void neuToolStripMenuItem1_Click(object sender, EventArgs e)
    {
        string enthalten;

        this.setLblHfgBU();
        txtHfgSu.Visible = false;
        cmbHfgSu.Visible = false;
        lstFestBu.Visible = false;

        cmdHf.Text = "ok neu";
        intKennHfg = 12;

        datei = Hfg_Buchung_Betr_2.oeffnenSystemHfg();
        enthalten = Hfg_Buchung_Betr_2.oeffnenDateiHfg(datei);
        // When oeffnenDateiHfg returns the text "keine mtl-Buchung", the count stays 0.
        // einlesenGrid, which reads anzahl - 1 records, then adds none and leaves an empty grid to
        // type into.
        int dsNummer = 0;
        if (enthalten != "keine mtl-Buchung")
            dsNummer = Hfg_Buchung_Betr_2.stringTeilenSaetzeHfg(enthalten);
        einlesenGrid(dsNummer);
    }

    private void cmbSoll_TextChanged(object sender, EventArgs e)
    {
        string konto, nummer;
        bool kONormal;
        char[] split;
        int dsNummer;
        string inhalt, entfernen;
        string[] parts;

        inhalt = null; konto = null; split = null;
        parts = null; entfernen = null; nummer = null;

        inhalt = AccountService.oeffnenDatei(dateiKonten);

        dsNummer = AccountService.stringTeilenSaetze(inhalt);

        // Only the text before the first space is used as the account number, so a list entry like
        // "1200 Bank" gives "1200".
        konto = cmbSoll.Text;
        split = new char[] { ' ' };
        parts = konto.Split(split);
        konto = parts[0];

        int dsNummer1;
        dsNummer1 = AccountService.suchenDatensatz(konto);

        // The account counts as found when its index is below dsNummer - 1; otherwise the handler
        // does nothing more.
        if (dsNummer1 < dsNummer - 1)
        {
            // In edit mode (intKennBuch not 0 and not 5) a change is first checked with
            // modAendernBu. On false, lstFlagFirst is set so the next change skips the check, and
            // the stored Soll of the booking is put back.
            if (intKennBuch != 0 && intKennBuch != 5)
            {
                nummer = txtBuchungsnummer_3.Text;
                int ds;
                ds = BookingService.suchenDatensatzBu(nummer);

                if(lstFlagFirst == false)
                    kONormal = modAendernBu();
                else
                    kONormal = false;

                if (kONormal == false)
                {
                    lstFlagFirst = true;
                    soll = BookingService.holenSoll(ds);
                    // intKennBuch is 0 while cmbSoll.Text is assigned. If the text changes, this
                    // handler runs again nested, takes the new-booking path and calls setKorr for
                    // the restored account. Afterwards intKennBuch is set to 9.
                    intKennBuch = 0;
                    cmbSoll.Text = soll;
                    intKennBuch = 9;
                    kONormal = true;
                }
            }

            // kennKorr records which side was entered first: 1 here and 2 in cmbHaben_TextChanged,
            // whichever runs first while it is 0.
            if (kennKorr == 0) kennKorr = 1;

            if (konto != "")
            {
                // Only a new booking (intKennBuch 0) enables the dependent fields through setKorr;
                // dsNummer is passed as the account count to search in.
                if (intKennBuch == 0)
                    this.setKorr(konto, dsNummer);
            }
        }
    }

    private void cmbHaben_TextChanged(object sender, EventArgs e)
    {
        string inhalt = null, konto = null, nummer, auswahl;
        char[] split = null;
        bool kONormal;
        int dsNummer, dsNummer1;
        string[] parts = null;

        split = null;
        parts = null;
        nummer = null;
        inhalt = null;

        konto = cmbHaben.Text;

        inhalt = AccountService.oeffnenDatei(dateiKonten);

        dsNummer = AccountService.stringTeilenSaetze(inhalt);
        split = new char[] { ' ' };
        parts = konto.Split(split);
        konto = parts[0];

        dsNummer1 = AccountService.suchenDatensatz(konto);
        // The same limit as the Soll check, so the last account of the file counts as found.
        if (dsNummer1 < dsNummer - 1)
        {
            // In any mode other than 0 the Haben account needs a Soll account first. With an empty
            // cmbSoll, message 52 appears and the focus goes back to Soll.
            if (intKennBuch != 0)
            {
                auswahl = cmbSoll.Text;

                if (auswahl == "")
                {
                    BookingService.check(52);
                    this.cmbSoll.Focus();
                    return;
                }

                // Mode 5 skips the change check. Unlike the Soll side, modAendernBu runs on every
                // Haben change here, without lstFlagFirst.
                if(intKennBuch != 5)
                {
                    nummer = txtBuchungsnummer_3.Text;
                int ds;
                ds = BookingService.suchenDatensatzBu(nummer);

                kONormal = modAendernBu();

                if (kONormal == false)
                {
                    haben = BookingService.holenHaben(ds);
                    // As for Soll, intKennBuch is 0 during the assignment, so a nested run takes
                    // the new-booking path before 9 is set again.
                    intKennBuch = 0;
                    cmbHaben.Text = haben;
                    intKennBuch = 9;
                    kONormal = true;
                }
            }
        }
            if (kennKorr == 0) kennKorr = 2;

            if (konto != "")
            {
                if (intKennBuch == 0)
                    this.setKorr(konto, dsNummer);
            }
        }
    }

    private void übertragAufNächstesJahrToolStripMenuItem_Click(object sender, EventArgs e)
    {

        naechstesJahr naechstesJAhr;

        naechstesJAhr = new naechstesJahr();
        // The booking form closes after opening the carry-over window, also when setting it up
        // throws; the exception itself is dropped.
        try
        {
            naechstesJAhr.Text = "Übertrag auf das nächste Jahr";
            naechstesJAhr.Show();
        }
        catch (Exception err)
        {
            Close();
        }
        this.Close();
    }

    private void lstFestBu_SelectedIndexChanged(object sender, EventArgs e)
    {
        string auswahl = null;
        auswahl = lstFestBu.Text;
        auswahl = BookingService.s_h_umwandeln(auswahl);

        int zeile, col;

        Point punkt = this.grdFest.CurrentCellAddress;

        zeile = this.grdFest.CurrentRow.Index;
        col = this.grdFest.CurrentCell.ColumnIndex;

        // Writes the chosen entry, passed through s_h_umwandeln, into the current cell of grdFest,
        // whatever its column. A value put into columns 6 to 10 raises grdFest_CellValueChanged
        // and so recomputes the row's Betrag.
        this.grdFest.Rows[zeile].Cells[col].Value = auswahl;
    }

    private void lstHfgBu_SelectedIndexChanged(object sender, EventArgs e)
    {
        string auswahl = null;
        auswahl = lstHfgBu.Text;
        auswahl = BookingService.s_h_umwandeln(auswahl);

        int zeile, col;

        Point punkt = this.grdHf.CurrentCellAddress;

        zeile = this.grdHf.CurrentRow.Index;
        col = this.grdHf.CurrentCell.ColumnIndex;

        // Same as lstFestBu_SelectedIndexChanged for the current cell of grdHf.
        this.grdHf.Rows[zeile].Cells[col].Value = auswahl;

    }

    private void mitBetragToolStripMenuItem_Click(object sender, EventArgs e)
    {
       
    }

    private void neu_ohne_toolStripMenuItem2_Click(object sender, EventArgs e)
    {
        string enthalten;

        this.setLblHfgBU();
        txtHfgSu.Visible = false;
        cmbHfgSu.Visible = false;
        lstFestBu.Visible = false;

        cmdHf.Text = "ok neu";
        intKennHfg = 13;

        datei = Hfg_Buchungen_ohne.oeffnenSystemHfg();
        enthalten = Hfg_Buchungen_ohne.oeffnenDateiHfg(datei);
        int dsNummer = 0;
        // Same as neuToolStripMenuItem1_Click for the bookings without amount, with mode 13 and
        // the marker text "keine hfg-Buchung".
        if(enthalten != "keine hfg-Buchung")
            dsNummer = Hfg_Buchungen_ohne.stringTeilenSaetzeHfg(enthalten);
        einlesenGrid_ohne(dsNummer);

    }

    private void aendern_ohne_toolStripMenuItem2_Click(object sender, EventArgs e)
    {
        string enthalten = null;

        setLblHfgBU();
        lstFestBu.Visible = false;

        cmdHf.Text = "ok ändern";
        // Mode 14: ok rewrites the file without amounts from the edited grid.
        intKennHfg = 14;

        datei = Hfg_Buchungen_ohne.oeffnenSystemHfg();
        enthalten = Hfg_Buchungen_ohne.oeffnenDateiHfg(datei);
        int dsNummer = Hfg_Buchungen_ohne.stringTeilenSaetzeHfg(enthalten);
        einlesenGrid_ohne(dsNummer);

    }

    private void loeschen_ohne_toolStripMenuItem2_Click(object sender, EventArgs e)
    {
        string enthalten = null;

        setLblHfgBU();
        lstFestBu.Visible = false;
        lstHfgBu.Visible = false;


        cmdHf.Text = "ok löschen";
        // Mode 15: ok deletes the current row after confirmation and rewrites the file without
        // amounts.
        intKennHfg = 15;

        datei = Hfg_Buchungen_ohne.oeffnenSystemHfg();
        enthalten = Hfg_Buchungen_ohne.oeffnenDateiHfg(datei);
        int dsNummer = Hfg_Buchungen_ohne.stringTeilenSaetzeHfg(enthalten);
        einlesenGrid_ohne(dsNummer);
    }

    private void auswaehlen_ohne_toolStripMenuItem2_Click(object sender, EventArgs e)
    {
        string enthalten = null;

        if (intKennBuch != 0)
            MessageBox.Show("Sie müssen erst NEUE BUCHUNG angeben", "Warnung", MessageBoxButtons.OK);
        else
        {
            setLblHfgBU();
            lstFestBu.Visible = false;
            lstHfgBu.Visible = false;

            cmdHf.Text = "ok";
            // Mode 16 selects from the bookings without amount; cell clicks and ok then copy the
            // row as in mode 2.
            intKennHfg = 16;

            datei = Hfg_Buchungen_ohne.oeffnenSystemHfg();
            enthalten = Hfg_Buchungen_ohne.oeffnenDateiHfg(datei);
            int dsNummer = Hfg_Buchungen_ohne.stringTeilenSaetzeHfg(enthalten);
            einlesenGrid_ohne(dsNummer);
        }
    }

    private void journalToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // zaehlBu is the index of the next booking record to print. It must be 0 before Print,
        // because the PrintPage handler continues from it page by page.
        zaehlBu = 0;
        // Allows the user to select a printer and print.
        DialogResult result = printDialogJournal.ShowDialog();
        // If the result is OK then print the document. 

        printDialogJournal.AllowSomePages = true;
        printDialogJournal.ShowHelp = true;

        if (result == DialogResult.OK)
        {
            // Print raises PrintPage once per page until a handler leaves HasMorePages false.
            printDialogJournal.Document = this.docJournal;
            this.docJournal.Print();
        }
        
    }

    private void docJournal_PrintPage(object sender, PrintPageEventArgs e)
    {
        int j;
        float beginnOben;
        int i;
        Font printFont = null;
        int max_Zeile;
        string spalte1;
        Font printFont1;
        string colHier;
        string inhalt = null;

        colHier = null;
        printFont1 = null;
        spalte1 = null;

        // 9 columns per row; their x positions come from spalte, set up by defSpaltenDrJou.
        max_Zeile = 9;

        const int maxzeile = 70;

        int ds, kNE;
        float pagesRechnung = 0.0F;

        printFont = new Font("Arial", 10, FontStyle.Regular);

        pagesRechnung = e.MarginBounds.Height / printFont.GetHeight(e.Graphics);

        // The booking file is read on every page to get kNE; records zaehlBu to kNE - 2 are
        // printed, ds = kNE - 1 being the end.
        datei = BookingService.oeffnenSystemBu();
        inhalt = BookingService.oeffnenDateiBu(datei);
        kNE = BookingService.stringTeilenSaetzeBu(inhalt);


        e.HasMorePages = true;
        this.defSpaltenDrJou();
        this.setSpUeberschriftJou();

        // The column titles are printed at 20 in 10-point Arial on every page, and the rows start
        // 30 below them in 8-point Arial.
        beginnOben = 20;
        for (j = 0; j < max_Zeile; j++)
        {
            // spJou holds the column titles here. In the row loop below, setZeileDr refills
            // it with the values of record i.
            colHier = spJou[j];
            e.Graphics.DrawString(colHier, printFont, Brushes.Black, spalte[j], beginnOben);
        }

        printFont1 = new Font("Arial", 8, FontStyle.Regular);

        ds = kNE - 1;
        beginnOben = beginnOben + 30.0F;
        
        for (i = zaehlBu; i < ds; i++)
        {
            this.setZeileDr(i);
            for (j = 0; j < max_Zeile; j++)
            {
                spalte1 = spJou[j];
                e.Graphics.DrawString(spalte1, printFont1, Brushes.Black, spalte[j], beginnOben);
           }

            beginnOben = beginnOben + 15;
            // Each row moves down 15, and the page ends once the position passes 70 * 15 + 50 =
            // 1100. Rows start at 50, so the 71st row reaches 1115 and ends the page; 150 records
            // print as 71, 71 and 8.
            if (beginnOben > (maxzeile * 15 + 50))
            {

                e.HasMorePages = true;
                // zaehlBu keeps the next record for the following PrintPage call.
                zaehlBu = i + 1;
                return;
            }
            else
                e.HasMorePages = false;
            
        }

            // After the last record zaehlBu is past the end and HasMorePages false ends the job.
            // The next job starts over only because journalToolStripMenuItem_Click sets zaehlBu to
            // 0.
            zaehlBu = i + 1;

            e.HasMorePages = false;

        beginnOben = 0;

        
    }

    private void docJournal_PrintPage_1(object sender, PrintPageEventArgs e)
    {
        int j;
        float beginnOben;
        int i;
        Font printFont = null;
        int max_Zeile;
        string spalte1;
        Font printFont1;
        string colHier;
        string inhalt = null;

        colHier = null;
        printFont1 = null;
        spalte1 = null;

        max_Zeile = 9;

        const int maxzeile = 70;

        int ds, kNE;
        float pagesRechnung = 0.0F;

        printFont = new Font("Arial", 10, FontStyle.Regular);

        pagesRechnung = e.MarginBounds.Height / printFont.GetHeight(e.Graphics);

        // Same layout and paging as docJournal_PrintPage, but the record count comes from the file
        // at dateiBuchen instead of the path from oeffnenSystemBu.
        inhalt = BookingService.oeffnenDateiBu(dateiBuchen);
        kNE = BookingService.stringTeilenSaetzeBu(inhalt);


        e.HasMorePages = true;
        this.defSpaltenDrJou();
        this.setSpUeberschriftJou();

        beginnOben = 20;
        for (j = 0; j < max_Zeile; j++)
        {
            colHier = spJou[j];
            e.Graphics.DrawString(colHier, printFont, Brushes.Black, spalte[j], beginnOben);
        }

        printFont1 = new Font("Arial", 8, FontStyle.Regular);

        ds = kNE - 1;
        beginnOben = beginnOben + 30.0F;

        for (i = zaehlBu; i < ds; i++)
        {
            this.setZeileDr(i);
            for (j = 0; j < max_Zeile; j++)
            {
                spalte1 = spJou[j];
                e.Graphics.DrawString(spalte1, printFont1, Brushes.Black, spalte[j], beginnOben);
            }

            beginnOben = beginnOben + 15;
            if (beginnOben > (maxzeile * 15 + 50))
            {

                e.HasMorePages = true;
                zaehlBu = i + 1;
                return;
            }
            else
                e.HasMorePages = false;
        }

        zaehlBu = i + 1;

        e.HasMorePages = false;
    }

    private void auswählenToolStripMenuItem2_Click(object sender, EventArgs e)
    {

        string enthalten = null;

        if (intKennBuch != 0)
            MessageBox.Show("Sie müssen erst NEUE BUCHUNG angeben", "Warnung", MessageBoxButtons.OK);
        else
        {
            setLblHfgBU();
            lstFestBu.Visible = false;
            lstHfgBu.Visible = false;

            cmdHf.Text = "ok";
            // Same as auswaehlen_ohne_toolStripMenuItem2_Click for a second menu entry: mode 16
            // with the bookings without amount.
            intKennHfg = 16;

            datei = Hfg_Buchungen_ohne.oeffnenSystemHfg();
            enthalten = Hfg_Buchungen_ohne.oeffnenDateiHfg(datei);
            int dsNummer = Hfg_Buchungen_ohne.stringTeilenSaetzeHfg(enthalten);
            einlesenGrid_ohne(dsNummer);
        }
    }

    private void ändernToolStripMenuItem4_Click(object sender, EventArgs e)
    {
        string enthalten = null;

        setLblHfgBU();
        lstFestBu.Visible = false;

        cmdHf.Text = "ok ändern";
        // Same as aendern_ohne_toolStripMenuItem2_Click: mode 14 on the bookings without amount.
        intKennHfg = 14;

        datei = Hfg_Buchungen_ohne.oeffnenSystemHfg();
        enthalten = Hfg_Buchungen_ohne.oeffnenDateiHfg(datei);
        int dsNummer = Hfg_Buchungen_ohne.stringTeilenSaetzeHfg(enthalten);
        einlesenGrid_ohne(dsNummer);
    }

    private void löschenToolStripMenuItem3_Click(object sender, EventArgs e)
    {
        string enthalten = null;

        setLblHfgBU();
        lstFestBu.Visible = false;
        lstHfgBu.Visible = false;


        cmdHf.Text = "ok löschen";
        // Same as loeschen_ohne_toolStripMenuItem2_Click: mode 15 on the bookings without amount.
        intKennHfg = 15;

        datei = Hfg_Buchungen_ohne.oeffnenSystemHfg();
        enthalten = Hfg_Buchungen_ohne.oeffnenDateiHfg(datei);
        int dsNummer = Hfg_Buchungen_ohne.stringTeilenSaetzeHfg(enthalten);
        einlesenGrid_ohne(dsNummer);

    }


    #region Häufige und feste Buchungen anzeigen

    /// <summary>
    /// Zeigt die häufigen Buchungen über dem Journal: Grid, Kontenlisten, Suche und die Knöpfe ok
    /// und Abbrechen. Die Aufrufer blenden aus, was ihr Modus nicht braucht.
    /// </summary>
    public void setLblHfgBU()
    {
        // Only one of grdHf and grdFest is shown at a time, so grdFest and its control panel are
        // hidden first. BringToFront puts the grid and its buttons above the journal.
        grdFest.Visible = false;
        panelKontrolle.Visible = false;
        grdHf.Visible = true;
        cmdHf.Visible = true;
        cmbAbbrHfg.Visible = true;
        lstHfgBu.Visible = true;
        lstFestBu.Visible = true;
        txtHfgSu.Visible = true;
        cmbHfgSu.Visible = true;
        grdHf.BringToFront();
        cmdHf.BringToFront();
        cmbAbbrHfg.BringToFront();
    }

    /// <summary>
    /// Blendet die häufigen und festen Buchungen aus, das Journal ist wieder zu sehen.
    /// </summary>
    public void loeschHfg()
    {
        // Only hides; grid rows and buffers stay until leerenHfgBu or leerenFesteBu clears them.
        grdHf.Visible = false;
        grdFest.Visible = false;
        panelKontrolle.Visible = false;
        cmdHf.Visible = false;
        cmbAbbrHfg.Visible = false;
        lstHfgBu.Visible = false;
        lstFestBu.Visible = false;
        txtHfgSu.Visible = false;
        cmbHfgSu.Visible = false;
    }

    /// <summary>
    /// Leert das Grid der häufigen Buchungen und seinen Zwischenspeicher.
    /// </summary>
    public void leerenHfgBu()
    {
        // hfgB_Buchung is cleared together with the grid, so no values of the last loaded file
        // remain.
        grdHf.Rows.Clear();
        Array.Clear(hfgB_Buchung, 0, hfgB_Buchung.Length);
    }

    /// <summary>
    /// Füllt grdHf mit den häufigen Buchungen mit Betrag; anzahl ist die Zahl aus
    /// stringTeilenSaetzeHfg, eins mehr als Sätze.
    /// </summary>
    public void einlesenGrid(int anzahl)
    {
        leerenHfgBu();
        // anzahl - 1 records are added: a count of 4 fills rows 0 to 2, and 0 or 1 leaves the grid
        // empty.
        for (int i = 0; i < anzahl - 1; i++)
        {
            setZeileHfg(Hfg_Buchung_Betr_2.holenAnz(i), Hfg_Buchung_Betr_2.holenKg_L_St(i), Hfg_Buchung_Betr_2.holenText(i), Hfg_Buchung_Betr_2.holenSoll(i),
                Hfg_Buchung_Betr_2.holenHaben(i), Hfg_Buchung_Betr_2.holenBetrag(i), Hfg_Buchung_Betr_2.holenMwst(i));
        }
    }

    /// <summary>
    /// Wie einlesenGrid für die häufigen Buchungen ohne Betrag.
    /// </summary>
    public void einlesenGrid_ohne(int anzahl)
    {
        leerenHfgBu();
        for (int i = 0; i < anzahl - 1; i++)
        {
            setZeileHfg(Hfg_Buchungen_ohne.holenAnz(i), Hfg_Buchungen_ohne.holenKg_L_St(i), Hfg_Buchungen_ohne.holenText(i), Hfg_Buchungen_ohne.holenSoll(i),
                Hfg_Buchungen_ohne.holenHaben(i), Hfg_Buchungen_ohne.holenBetrag(i), Hfg_Buchungen_ohne.holenMwst(i));
        }
    }

    /// <summary>
    /// Übernimmt die Zeile des Grids in die Felder der neuen Buchung; leere Zellen leeren das Feld.
    /// </summary>
    public bool auslesenGridAusw(int zeile)
    {
        // The array order matches the grid columns: 0 Anzahl, 1 Kg, 2 Text, 3 Soll, 4 Haben, 5
        // Betrag, 6 MWST. Convert.ToString turns an empty (null) cell into an empty string.
        // Setting cmbSoll and cmbHaben raises their TextChanged handlers, which take the
        // new-booking path when intKennBuch is 0, as the row-click and ok callers require, and may
        // enable fields through setKorr.
        Control[] felder = { txtAnzahl_4, txtKg_4, txtText_3, cmbSoll, cmbHaben, txtBetrag_3, txtMwst_3 };
        for (int spalte = 0; spalte < felder.Length; spalte++)
        {
            felder[spalte].Text = Convert.ToString(grdHf.Rows[zeile].Cells[spalte].Value);
        }
        return true;
    }

    /// <summary>
    /// Schreibt die Zeilen des Grids als häufige Buchungen ohne Betrag; der Betrag wird nicht
    /// gespeichert. true, wenn eine Zelle ein Trennzeichen enthält.
    /// </summary>
    public bool auslesenGrid_ohne()
    {
        string systemHfg = Hfg_Buchungen_ohne.oeffnenSystemHfg();
        // suchAnzZeilenHfg gives the number of rows to store out of grdHf.RowCount. With 0 rows
        // the file is emptied here, because the loop below writes nothing.
        int zeilen = suchAnzZeilenHfg(grdHf.RowCount);
        string[] werte = new string[7];

        if (zeilen == 0)
        {
            File.WriteAllText(systemHfg, "");
        }
        for (int zeile = 0; zeile < zeilen; zeile++)
        {
            for (int spalte = 0; spalte < 7; spalte++)
            {
                // Column 5, the amount, is always stored empty, and columns 5 and 6 go through
                // umw_Pkt_Komma. A separator character in any value stops with message 16 and
                // returns true; rows before it have already been written.
                werte[spalte] = spalte == 5 ? "" : Convert.ToString(grdHf.Rows[zeile].Cells[spalte].Value);
                if (BookingService.checkTrennzeichen(werte[spalte]) == true)
                {
                    BookingService.check(16);
                    return true;
                }
                if (spalte > 4)
                {
                    werte[spalte] = BookingService.umw_Pkt_Komma(werte[spalte]);
                }
            }
            Hfg_Buchungen_ohne.buchungErstellenHfg(zeile, systemHfg, werte[0], werte[1], werte[2], werte[3], werte[4], werte[5], werte[6]);
        }
        return false;
    }

    /// <summary>
    /// Zeigt das Feld für den Titel einer festen Buchung und das Grid der festen Buchungen.
    /// </summary>
    public void setLblFesteBU()
    {
        // leerenFesteBu empties grdFest before it is shown, so a new fixed booking starts blank.
        anzeigenTitelFesteBu(true);
        grdHf.Visible = false;
        leerenFesteBu();
        grdFest.Visible = true;
        grdFest.BringToFront();
    }

    /// <summary>
    /// Zeigt den Knopf "Kontrolle", der die Beträge der festen Buchung summiert.
    /// </summary>
    public void setKontrFest()
    {
        // The result field is emptied and hidden until berBetragFest fills it, so an earlier sum
        // is not shown.
        panelKontrolle.Visible = true;
        cmbKontrolle.Visible = true;
        lblKontrolle.Visible = false;
        txtKontrolle.Visible = false;
        txtKontrolle.Text = "";
        panelKontrolle.BringToFront();
    }

    /// <summary>
    /// Öffnet das Feld für den Titel der festen Buchung n (1 bis 3) mit dem bisherigen Titel; ok
    /// speichert ihn in cmbFesteBu_Click. Gibt false zurück, weil noch nichts gelesen ist.
    /// </summary>
    public bool setFesteBu(int n)
    {
        // n 1, 2, 3 gives intKennHfg 3, 4, 5, the cases of cmbFesteBu_Click. For example, n = 2
        // shows "Titel der 2. festen Buchung:".
        intKennHfg = n + 2;
        labelFesteBu.Text = "Titel der " + n + ". festen Buchung:";
        // The current title of booking n is read through FesteBu_1_2 for every n, the same class
        // cmbFesteBu_Click writes it through.
        txtFesteBu.Text = FesteBu_1_2.oeffnenSystemFB_1_Titel(n);
        anzeigenTitelFesteBu(true);
        return false;
    }

    /// <summary>
    /// Zeigt oder verbirgt das Feld für den Titel einer festen Buchung mit ok und Abbrechen.
    /// </summary>
    private void anzeigenTitelFesteBu(bool sichtbar)
    {
        panel1.Visible = sichtbar;
        labelFesteBu.Visible = sichtbar;
        txtFesteBu.Visible = sichtbar;
        cmbFesteBu.Visible = sichtbar;
        cmbAbrFesteBu.Visible = sichtbar;
        panel1.BringToFront();
    }

    /// <summary>
    /// Blendet Titelfeld, Grid und Kontrolle der festen Buchungen aus.
    /// </summary>
    public void loeschFesteBu()
    {
        anzeigenTitelFesteBu(false);
        grdFest.Visible = false;
        panelKontrolle.Visible = false;
        // kennAeT is reset, so the next title dialog counts as a new booking unless it is set
        // again.
        kennAeT = false;
    }

    /// <summary>
    /// Leert das Grid der festen Buchungen und die drei Zwischenspeicher.
    /// </summary>
    public void leerenFesteBu()
    {
        // The flag keeps grdFest_CellValueChanged from recomputing while the rows are removed.
        boolHfgEinlesen = true;
        grdFest.Rows.Clear();
        boolHfgEinlesen = false;
        Array.Clear(festeBu_1, 0, festeBu_1.Length);
        Array.Clear(festeBu_2, 0, festeBu_2.Length);
        Array.Clear(festeBu_3, 0, festeBu_3.Length);
    }

    /// <summary>
    /// Rechnet eine Zeile der festen Buchung: sind 1. bis 5. Betrag (Spalten 6 bis 10) angegeben,
    /// ist der Betrag (Spalte 5) ihre Summe.
    /// </summary>
    public bool berZeile(int zeile, int col)
    {
        double summe = 0;
        bool teile = false;
        double wert;
        // Only changes in columns 6 to 10 lead to a sum. For other columns, or a row index past
        // the grid, nothing changes and false is returned.
        if (col < 6 || zeile >= grdFest.RowCount)
        {
            return false;
        }
        for (int spalte = 6; spalte < 11; spalte++)
        {
            // Each of the five cells is passed through umw_Pkt_Komma and parsed, and cells that do
            // not parse are skipped. Cells worth 10 and 2.5 with three empty ones give 12.5,
            // written as 12.50 with the current culture's separator. If none parses, column 5
            // keeps its old value.
            if (Double.TryParse(BookingService.umw_Pkt_Komma(Convert.ToString(grdFest.Rows[zeile].Cells[spalte].Value)), out wert))
            {
                summe = summe + wert;
                teile = true;
            }
        }
        if (teile == true)
        {
            // Column 5 is written with boolHfgEinlesen set, so grdFest_CellValueChanged does not
            // run berZeile again for this write.
            boolHfgEinlesen = true;
            grdFest.Rows[zeile].Cells[5].Value = String.Format("{0:0.00}", summe);
            boolHfgEinlesen = false;
        }
        return teile;
    }

    /// <summary>
    /// "Kontrolle": die Summe der Beträge (Spalte 5) aller Zeilen der festen Buchung.
    /// </summary>
    public bool berBetragFest(int von)
    {
        double summe = 0;
        double wert;
        // Rows 0 to von - 1 are summed, and column 5 cells that do not parse add nothing. The sum
        // shows with two decimals, e.g. 12.5 and 7.25 give 19.75.
        for (int zeile = 0; zeile < von; zeile++)
        {
            if (Double.TryParse(BookingService.umw_Pkt_Komma(Convert.ToString(grdFest.Rows[zeile].Cells[5].Value)), out wert))
            {
                summe = summe + wert;
            }
        }
        txtKontrolle.Text = String.Format("{0:0.00}", summe);
        lblKontrolle.Visible = true;
        txtKontrolle.Visible = true;
        return true;
    }

    /// <summary>
    /// Pfad der Datei der festen Buchung n.
    /// </summary>
    private static string dateiFesteBu(int n)
    {
        // Any n other than 1 or 2 gives the file of fixed booking 3.
        if (n == 1)
        {
            return FesteBu_1_2.oeffnenSystemFB_1();
        }
        return n == 2 ? FesteBu_2_2.oeffnenSystemFB_2() : FesteBu_3_2.oeffnenSystemFB_3();
    }

    /// <summary>
    /// Liest die feste Buchung n in grdFest; die Felder von FesteBu_1_2 stehen aufgefüllt in der
    /// Datei und werden gekürzt.
    /// </summary>
    private void einlesenFesteBu(int n)
    {
        string datei = dateiFesteBu(n);
        int anzahl;
        string[] werte;

        leerenFesteBu();
        boolHfgEinlesen = true;
        if (n == 1)
        {
            anzahl = FesteBu_1_2.stringTeilenSaetzeFB_1(FesteBu_1_2.oeffnenDateiFB_1(datei));
        }
        else if (n == 2)
        {
            anzahl = FesteBu_2_2.stringTeilenSaetzeFB_2(FesteBu_2_2.oeffnenDateiFB_2(datei));
        }
        else
        {
            anzahl = FesteBu_3_2.stringTeilenSaetzeFB_3(FesteBu_3_2.oeffnenDateiFB_3(datei));
        }
        // As in einlesenGrid, anzahl - 1 records are read, each from the class of booking n.
        for (int i = 0; i < anzahl - 1; i++)
        {
            if (n == 1)
            {
                werte = new string[] { FesteBu_1_2.holenAnz(i), FesteBu_1_2.holenKg_L_St(i), FesteBu_1_2.holenText(i), FesteBu_1_2.holenSoll(i), FesteBu_1_2.holenHaben(i),
                    FesteBu_1_2.holenBetrag(i), FesteBu_1_2.holenBetrag_1(i), FesteBu_1_2.holenBetrag_2(i), FesteBu_1_2.holenBetrag_3(i), FesteBu_1_2.holenBetrag_4(i),
                    FesteBu_1_2.holenBetrag_5(i), FesteBu_1_2.holenMwst(i) };
            }
            else if (n == 2)
            {
                werte = new string[] { FesteBu_2_2.holenAnz(i), FesteBu_2_2.holenKg_L_St(i), FesteBu_2_2.holenText(i), FesteBu_2_2.holenSoll(i), FesteBu_2_2.holenHaben(i),
                    FesteBu_2_2.holenBetrag(i), FesteBu_2_2.holenBetrag_1(i), FesteBu_2_2.holenBetrag_2(i), FesteBu_2_2.holenBetrag_3(i), FesteBu_2_2.holenBetrag_4(i),
                    FesteBu_2_2.holenBetrag_5(i), FesteBu_2_2.holenMwst(i) };
            }
            else
            {
                werte = new string[] { FesteBu_3_2.holenAnz(i), FesteBu_3_2.holenKg_L_St(i), FesteBu_3_2.holenText(i), FesteBu_3_2.holenSoll(i), FesteBu_3_2.holenHaben(i),
                    FesteBu_3_2.holenBetrag(i), FesteBu_3_2.holenBetrag_1(i), FesteBu_3_2.holenBetrag_2(i), FesteBu_3_2.holenBetrag_3(i), FesteBu_3_2.holenBetrag_4(i),
                    FesteBu_3_2.holenBetrag_5(i), FesteBu_3_2.holenMwst(i) };
            }
            // The twelve values fill columns 0 to 11 in the order auslesenFesteBu reads them back:
            // 0 Anzahl, 1 Kg, 2 Text, 3 Soll, 4 Haben, 5 Betrag, 6 to 10 the five part amounts, 11
            // MWST. Trim removes the padding, and Convert.ToString turns a null value into an
            // empty cell.
            grdFest.Rows.Add(Array.ConvertAll(werte, w => (object)Convert.ToString(w).Trim()));
        }
        boolHfgEinlesen = false;
    }

    /// <summary>
    /// Liest grdFest für die feste Buchung der Art kenn: 3 bis 5 neu, 6 bis 8 geändert speichern
    /// (feste Buchung 1 bis 3), 9 bis 11 alle Zeilen buchen, jede unter einer eigenen Nummer.
    /// true, wenn eine Eingabe abgelehnt wurde.
    /// </summary>
    public bool auslesenFesteBu(int kenn)
    {
        // kenn maps to the booking number: 3, 4, 5 give kenn - 2, 6, 7, 8 give kenn - 5, and 9,
        // 10, 11 give kenn - 8. Example: kenn 7 gives n 2, so festeBu_2 and the second file are
        // used.
        int n = kenn < 6 ? kenn - 2 : (kenn < 9 ? kenn - 5 : kenn - 8);
        string[,] feld = n == 1 ? festeBu_1 : (n == 2 ? festeBu_2 : festeBu_3);
        string datei = dateiFesteBu(n);
        int zeilen = 0;
        int zeile, spalte, l = 0;
        string wert;
        // All rows booked in modes 9 to 11 get this one date from txtDatum_3.
        string buchungsDatum = txtDatum_3.Text;

        // The rows in use end at the first row with an empty text column 2, at row 30, or at the
        // end of the grid; rows after a gap are ignored.
        while (zeilen < grdFest.RowCount && zeilen < 30 && Convert.ToString(grdFest.Rows[zeilen].Cells[2].Value) != "")
        {
            zeilen++;
        }
        // All rows are checked before anything is written, so a refused cell or account leaves the
        // file and the journal unchanged.
        for (zeile = 0; zeile < zeilen; zeile++)
        {
            for (spalte = 0; spalte < 12; spalte++)
            {
                wert = Convert.ToString(grdFest.Rows[zeile].Cells[spalte].Value).Trim();
                if (BookingService.checkTrennzeichen(wert) == true)
                {
                    BookingService.check(16);
                    return true;
                }
                // Columns 5 to 11 (amounts and MWST) go through umw_Pkt_Komma, while 0 to 4 are
                // stored trimmed as typed. Columns 3 and 4 are then passed through s_h_umwandeln.
                feld[zeile, spalte] = spalte > 4 ? BookingService.umw_Pkt_Komma(wert) : wert;
            }
            feld[zeile, 3] = BookingService.s_h_umwandeln(feld[zeile, 3]);
            feld[zeile, 4] = BookingService.s_h_umwandeln(feld[zeile, 4]);
            // Only booking (kenn 9 to 11) checks the accounts with checkKonto. A Soll failure
            // shows message 29 and a Haben failure message 30, and the method returns the negation
            // of check's result.
            if (kenn > 8 && BookingService.checkKonto(feld[zeile, 3]) == true)
            {
                return !BookingService.check(29);
            }
            if (kenn > 8 && BookingService.checkKonto(feld[zeile, 4]) == true)
            {
                return !BookingService.check(30);
            }
        }

        if (kenn < 9)
        {
            // Saving with no rows empties the file; otherwise each row is written with its index
            // through the class of booking n.
            if (zeilen == 0)
            {
                File.WriteAllText(datei, "");
            }
            for (zeile = 0; zeile < zeilen; zeile++)
            {
                if (n == 1)
                {
                    FesteBu_1_2.buchungErstellenFB_1(zeile, datei, feld[zeile, 0], feld[zeile, 1], feld[zeile, 2], feld[zeile, 3], feld[zeile, 4], feld[zeile, 5],
                        feld[zeile, 6], feld[zeile, 7], feld[zeile, 8], feld[zeile, 9], feld[zeile, 10], feld[zeile, 11]);
                }
                else if (n == 2)
                {
                    FesteBu_2_2.buchungErstellenFB_2(zeile, datei, feld[zeile, 0], feld[zeile, 1], feld[zeile, 2], feld[zeile, 3], feld[zeile, 4], feld[zeile, 5],
                        feld[zeile, 6], feld[zeile, 7], feld[zeile, 8], feld[zeile, 9], feld[zeile, 10], feld[zeile, 11]);
                }
                else
                {
                    FesteBu_3_2.buchungErstellenFB_3(zeile, datei, feld[zeile, 0], feld[zeile, 1], feld[zeile, 2], feld[zeile, 3], feld[zeile, 4], feld[zeile, 5],
                        feld[zeile, 6], feld[zeile, 7], feld[zeile, 8], feld[zeile, 9], feld[zeile, 10], feld[zeile, 11]);
                }
            }
        }
        else if (zeilen > 0)
        {
            // Each row becomes its own booking, with a new number from neueBuchung and the Soll
            // and Haben of its row. Of the amounts only Betrag (column 5) and MWST (column 11) are
            // booked, not the part amounts. l is the result of the last buchungErstellen.
            for (zeile = 0; zeile < zeilen; zeile++)
            {
                l = BookingService.buchungErstellen(neueBuchung(), buchungsDatum, feld[zeile, 0], feld[zeile, 1], feld[zeile, 2], feld[zeile, 3], feld[zeile, 4], feld[zeile, 5], feld[zeile, 11]);
            }
            // setGrid and setzenKopfBu get l + 1 after the last booking. Then the entry fields are
            // cleared, and neueBuchung prepares the next entry.
            setGrid(l + 1);
            loeschen();
            setzenKopfBu(l + 1);
            neueBuchung();
        }
        // Reached on success: the fixed-booking controls are hidden and grdFest and the buffers
        // emptied. The early returns above leave the entries in the grid.
        loeschFesteBu();
        leerenFesteBu();
        return false;
    }

    /// <summary>
    /// Nach der Eingabe des Soll- oder Habenkontos einer neuen Buchung: zu einem Aufwands-,
    /// Ertrags- oder Anlagen-/Bestandskonto lassen sich MWST und Skonto eingeben, zu einem Aufwands-
    /// oder Ertragskonto auch ein Mitbuchkonto; gehört das Konto zu einem Paar aus wirtschaftlichem
    /// und ideellem Konto, fragt das Feld "Betrag teilen?".
    /// </summary>
    private void setKorr(string konto, int anzahl)
    {
        // i is the account's position and korr its pair state from check_ob_korr.
        int i = AccountService.suchenIndexKonto(anzahl, konto);
        string art = AccountService.holenKontenart(i);
        int korr = AccountService.check_ob_korr(anzahl, konto);
        Control[] steuerfelder = { txtMwst_3, txtNetto, txtBrutto, txtMWSTBetrag, txtSkonto, txtSkontoBetrag, txtMWST_Skonto };
        Control[] mitbuchfelder = { cmdKostenstelle, cmdKostentraeger, lstKost, txtMitbuchKost, lblMitbuchKost, txtMitbuchKost_ideel, lblKorresponK };

        // Fields are only enabled here, never disabled, so an account of another kind leaves them
        // as they were.
        if (art == "Aufwand" || art == "Ertrag" || AccountService.holenKontengruppe(i) == "Anlagenkonto/Bestandskonto")
        {
            foreach (Control feld in steuerfelder)
            {
                feld.Enabled = true;
            }
        }
        if (art == "Aufwand" || art == "Ertrag")
        {
            foreach (Control feld in mitbuchfelder)
            {
                feld.Enabled = true;
            }
        }
        // korr 2 ends after enabling fields. With 0, konto goes into txtKorrK_W and its partner is
        // found by suchKorrKontoI; with 1 it is the other way round. In both cases txtKorrBu gets
        // the partner account.
        if (korr == 2)
        {
            return;
        }
        txtKorrK_W.Text = korr == 0 ? konto : AccountService.suchKorrKontoW(anzahl - 1, konto);
        txtKorrK_I.Text = korr == 1 ? konto : AccountService.suchKorrKontoI(anzahl - 1, konto);
        txtKorrBu.Text = korr == 0 ? txtKorrK_I.Text : txtKorrK_W.Text;
        // Groß genug für das Feld zum Teilen, das bei "ja" rechts daneben erscheint.
        panelKorrBu.Size = new Size(600, 200);
        panelKorrBu.Visible = true;
        panelKorrBu.BringToFront();
    }
    #endregion
}
}
