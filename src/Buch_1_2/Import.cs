/*
 * Shows a Windows Forms dialog that reads rows from an Excel sheet, shows them in a grid and
 * passes each row to importDaten. The user picks a file with cmb, which fills lstBlatt with the
 * file's sheets. The user enters the header row and then picks a sheet, which fills three lists
 * with the header names. The user picks the date, text and amount columns from those lists and
 * finally presses cmdStartImp. The chosen column indexes are kept in globSpDatum, globSpText and
 * globSpBetrag, where -1 means not chosen, and leeren resets them. cmdStartImp_Click checks every
 * input, calls importKlasse.setImpDat, and splits the result into records on '~' and into fields
 * on '_'.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Buch_1_2
{
    public class import : Form
    {
        /// <summary>
        /// Index of the column picked in lstDatum, or -1 while none is picked.
        /// lstDatum_SelectedIndexChanged sets it, and cmdStartImp_Click refuses to import while it
        /// is -1.
        /// </summary>
        int globSpDatum;
        /// <summary>
        /// Index of the column picked in lstText, or -1; it is set and checked the same way as
        /// globSpDatum.
        /// </summary>
        int globSpText;
        /// <summary>
        /// Index of the column picked in lstBetrag, or -1; it is set and checked the same way as
        /// globSpDatum.
        /// </summary>
        int globSpBetrag;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBegZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn datum;
        private System.Windows.Forms.DataGridViewTextBoxColumn text;
        private System.Windows.Forms.DataGridViewTextBoxColumn betrag;
        private System.Windows.Forms.Button cmdAbbrechen;
        private System.Windows.Forms.Button cmdSchliessen;
        private System.Windows.Forms.ComboBox cboAnzZ;
        private System.Windows.Forms.DataGridView grdImport;
        private System.Windows.Forms.Label lblImp;
        private System.Windows.Forms.ListBox lstBlatt;
        private System.Windows.Forms.TextBox txtImpDatei;
        private System.Windows.Forms.Label lblBaltt;
        private System.Windows.Forms.Label lblDatumImp;
        private System.Windows.Forms.Label lblTextImp;
        private System.Windows.Forms.Label lblBetragImp;
        private System.Windows.Forms.Button cmb;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ListBox lstDatum;
        private System.Windows.Forms.ListBox lstBetrag;
        private System.Windows.Forms.ListBox lstText;
        private System.Windows.Forms.Button cmdStartImp;
        /// <summary>
        /// Stays null unless components are added to it; Dispose only disposes it when it is not
        /// null.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public import()
        {
            // Must run before leeren, because leeren clears controls that InitializeComponent
            // creates.
            InitializeComponent();
            globSpBetrag = -1;
            globSpDatum = -1;
            globSpText = -1;
            leeren();
            String Sys_Dir;
            String einl2;
           int anz;
           
            // The path from oeffnenSystemBu is used to read the stored import data, and anz is the
            // record count that impDateiLeeren needs to empty it.
            Sys_Dir = importDaten.oeffnenSystemBu();
            einl2 = importDaten.oeffnenDateiDat(Sys_Dir);
            System.Windows.Forms.DialogResult result;
            anz = importDaten.stringTeilenSaetzeDat(einl2);
            // A non-empty einl2 means records from an earlier import are still stored.
            if (einl2 != "")
            {
                result = MessageBox.Show("Es sind noch Daten von einem vorherigen Import vorhanden, sollen diese gelöscht werden.", "Meldung",
                                                           MessageBoxButtons.YesNoCancel);
                // Only Yes empties the stored data; No and Cancel both keep it, and the form opens
                // in every case.
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    importDaten.impDateiLeeren(Sys_Dir, anz);
                }

            }
        }//import-

        /// <summary>
        /// Maps the text after the last '.' to a type code: xls gives 0, xlsx 1, csv 2 and anything
        /// else 3. For example "buch.xlsx" splits into "buch" and "xlsx" and gives 1. The
        /// comparison is case-sensitive, so "buch.XLS" gives 3, and a path with no dot also gives
        /// 3.
        /// </summary>
        protected int checkDatEnd(String pfad)
        {
            int art;
             String[] satz;
             char[] sp;
             sp = new char[1];
             sp[0] = '.';
             satz  = pfad.Split(sp);
            if(satz[satz.Length - 1] == "xls")
             {
                art = 0;
            }
            else if (satz[satz.Length - 1] == "xlsx")
            {
                art = 1;
            }
            else if (satz[satz.Length - 1] == "csv")
            {
                art = 2;
            }
             else
            {
                art = 3;
             }
             return art;

        }

        /// <summary>
        /// Resets all inputs, the grid and the three chosen column indexes.
        /// </summary>
        protected void leeren()
        {
            globSpBetrag = -1;
            globSpDatum = -1;
            globSpText = -1;
            // Clearing the header-row and file texts means both must be entered again before the
            // next import.
            txtBegZ.Text = "";
            txtImpDatei.Text = "";
            cboAnzZ.Text = "";
            lstBetrag.Items.Clear();
            lstBlatt.Items.Clear();
            lstDatum.Items.Clear();
            lstText.Items.Clear();
            // Only the grid rows shown on screen are removed; leeren does not call importDaten.
            grdImport.Rows.Clear();
        }//leeren-

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, lays them out and hooks up the click and selection handlers.
        /// cboAnzZ offers "35" as its only item but also accepts typed text, which
        /// cmdStartImp_Click then checks.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdStartImp = new System.Windows.Forms.Button();
            this.grdImport = new System.Windows.Forms.DataGridView();
            this.datum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.text = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.betrag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblImp = new System.Windows.Forms.Label();
            this.lstBlatt = new System.Windows.Forms.ListBox();
            this.txtImpDatei = new System.Windows.Forms.TextBox();
            this.lblBaltt = new System.Windows.Forms.Label();
            this.lblDatumImp = new System.Windows.Forms.Label();
            this.lblTextImp = new System.Windows.Forms.Label();
            this.lblBetragImp = new System.Windows.Forms.Label();
            this.cmb = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.lstDatum = new System.Windows.Forms.ListBox();
            this.lstBetrag = new System.Windows.Forms.ListBox();
            this.lstText = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBegZ = new System.Windows.Forms.TextBox();
            this.cboAnzZ = new System.Windows.Forms.ComboBox();
            this.cmdAbbrechen = new System.Windows.Forms.Button();
            this.cmdSchliessen = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdImport)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdStartImp
            // 
            this.cmdStartImp.Location = new System.Drawing.Point(850, 522);
            this.cmdStartImp.Name = "cmdStartImp";
            this.cmdStartImp.Size = new System.Drawing.Size(237, 65);
            this.cmdStartImp.TabIndex = 3;
            this.cmdStartImp.Text = "Import Starten";
            this.cmdStartImp.UseVisualStyleBackColor = true;
            this.cmdStartImp.Click += new System.EventHandler(this.cmdStartImp_Click);
            // 
            // grdImport
            // 
            this.grdImport.AllowDrop = true;
            this.grdImport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdImport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.datum,
            this.text,
            this.betrag});
            this.grdImport.Location = new System.Drawing.Point(36, 21);
            this.grdImport.Name = "grdImport";
            this.grdImport.Size = new System.Drawing.Size(446, 649);
            this.grdImport.TabIndex = 4;
            // 
            // datum
            // 
            this.datum.HeaderText = "Datum";
            this.datum.Name = "datum";
            // 
            // text
            // 
            this.text.HeaderText = "Text";
            this.text.Name = "text";
            this.text.Width = 200;
            // 
            // betrag
            // 
            this.betrag.HeaderText = "Betrag";
            this.betrag.Name = "betrag";
            // 
            // lblImp
            // 
            this.lblImp.AutoSize = true;
            this.lblImp.Location = new System.Drawing.Point(514, 26);
            this.lblImp.Name = "lblImp";
            this.lblImp.Size = new System.Drawing.Size(98, 13);
            this.lblImp.TabIndex = 5;
            this.lblImp.Text = "Datei auswählen ...";
            // 
            // lstBlatt
            // 
            this.lstBlatt.FormattingEnabled = true;
            this.lstBlatt.Location = new System.Drawing.Point(517, 245);
            this.lstBlatt.Name = "lstBlatt";
            this.lstBlatt.Size = new System.Drawing.Size(233, 251);
            this.lstBlatt.TabIndex = 6;
            this.lstBlatt.SelectedIndexChanged += new System.EventHandler(this.lstBlatt_SelectedIndexChanged);
            // 
            // txtImpDatei
            // 
            this.txtImpDatei.Location = new System.Drawing.Point(705, 26);
            this.txtImpDatei.Name = "txtImpDatei";
            this.txtImpDatei.Size = new System.Drawing.Size(378, 20);
            this.txtImpDatei.TabIndex = 7;
            // 
            // lblBaltt
            // 
            this.lblBaltt.AutoSize = true;
            this.lblBaltt.Location = new System.Drawing.Point(514, 229);
            this.lblBaltt.Name = "lblBaltt";
            this.lblBaltt.Size = new System.Drawing.Size(85, 13);
            this.lblBaltt.TabIndex = 5;
            this.lblBaltt.Text = "Blatt auswählen:";
            // 
            // lblDatumImp
            // 
            this.lblDatumImp.AutoSize = true;
            this.lblDatumImp.Location = new System.Drawing.Point(847, 85);
            this.lblDatumImp.Name = "lblDatumImp";
            this.lblDatumImp.Size = new System.Drawing.Size(128, 13);
            this.lblDatumImp.TabIndex = 5;
            this.lblDatumImp.Text = "Spalte Datum auswählen:";
            // 
            // lblTextImp
            // 
            this.lblTextImp.AutoSize = true;
            this.lblTextImp.Location = new System.Drawing.Point(847, 229);
            this.lblTextImp.Name = "lblTextImp";
            this.lblTextImp.Size = new System.Drawing.Size(130, 13);
            this.lblTextImp.TabIndex = 5;
            this.lblTextImp.Text = "Spalte Zweck auswählen:";
            // 
            // lblBetragImp
            // 
            this.lblBetragImp.AutoSize = true;
            this.lblBetragImp.Location = new System.Drawing.Point(847, 370);
            this.lblBetragImp.Name = "lblBetragImp";
            this.lblBetragImp.Size = new System.Drawing.Size(128, 13);
            this.lblBetragImp.TabIndex = 5;
            this.lblBetragImp.Text = "Spalte Betrag auswählen:";
            // 
            // cmb
            // 
            this.cmb.Location = new System.Drawing.Point(618, 24);
            this.cmb.Name = "cmb";
            this.cmb.Size = new System.Drawing.Size(68, 21);
            this.cmb.TabIndex = 8;
            this.cmb.Text = "...";
            this.cmb.UseVisualStyleBackColor = true;
            this.cmb.Click += new System.EventHandler(this.cmb_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // lstDatum
            // 
            this.lstDatum.FormattingEnabled = true;
            this.lstDatum.Location = new System.Drawing.Point(850, 101);
            this.lstDatum.Name = "lstDatum";
            this.lstDatum.Size = new System.Drawing.Size(233, 108);
            this.lstDatum.TabIndex = 6;
            this.lstDatum.SelectedIndexChanged += new System.EventHandler(this.lstDatum_SelectedIndexChanged);
            // 
            // lstBetrag
            // 
            this.lstBetrag.FormattingEnabled = true;
            this.lstBetrag.Location = new System.Drawing.Point(850, 386);
            this.lstBetrag.Name = "lstBetrag";
            this.lstBetrag.Size = new System.Drawing.Size(233, 108);
            this.lstBetrag.TabIndex = 6;
            this.lstBetrag.SelectedIndexChanged += new System.EventHandler(this.lstBetrag_SelectedIndexChanged);
            // 
            // lstText
            // 
            this.lstText.FormattingEnabled = true;
            this.lstText.Location = new System.Drawing.Point(850, 245);
            this.lstText.Name = "lstText";
            this.lstText.Size = new System.Drawing.Size(233, 108);
            this.lstText.TabIndex = 6;
            this.lstText.SelectedIndexChanged += new System.EventHandler(this.lstText_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(514, 85);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Überschrift in Zeile :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(514, 151);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(224, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Anzahl zu impotierende Zeilen (höchstens 35:)";
            // 
            // txtBegZ
            // 
            this.txtBegZ.Location = new System.Drawing.Point(517, 110);
            this.txtBegZ.Name = "txtBegZ";
            this.txtBegZ.Size = new System.Drawing.Size(100, 20);
            this.txtBegZ.TabIndex = 9;
            // 
            // cboAnzZ
            // 
            this.cboAnzZ.FormattingEnabled = true;
            this.cboAnzZ.Items.AddRange(new object[] {
            "35"});
            this.cboAnzZ.Location = new System.Drawing.Point(517, 178);
            this.cboAnzZ.Name = "cboAnzZ";
            this.cboAnzZ.Size = new System.Drawing.Size(121, 21);
            this.cboAnzZ.TabIndex = 10;
            // 
            // cmdAbbrechen
            // 
            this.cmdAbbrechen.Location = new System.Drawing.Point(850, 605);
            this.cmdAbbrechen.Name = "cmdAbbrechen";
            this.cmdAbbrechen.Size = new System.Drawing.Size(237, 65);
            this.cmdAbbrechen.TabIndex = 3;
            this.cmdAbbrechen.Text = "Abbrechen";
            this.cmdAbbrechen.UseVisualStyleBackColor = true;
            this.cmdAbbrechen.Click += new System.EventHandler(this.cmdAbbrechen_Click);
            // 
            // cmdSchliessen
            // 
            this.cmdSchliessen.Location = new System.Drawing.Point(850, 689);
            this.cmdSchliessen.Name = "cmdSchliessen";
            this.cmdSchliessen.Size = new System.Drawing.Size(237, 65);
            this.cmdSchliessen.TabIndex = 3;
            this.cmdSchliessen.Text = "Schließen";
            this.cmdSchliessen.UseVisualStyleBackColor = true;
            this.cmdSchliessen.Click += new System.EventHandler(this.cmdSchliessen_Click);
            // 
            // import
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1191, 799);
            this.Controls.Add(this.cboAnzZ);
            this.Controls.Add(this.txtBegZ);
            this.Controls.Add(this.cmb);
            this.Controls.Add(this.txtImpDatei);
            this.Controls.Add(this.lstText);
            this.Controls.Add(this.lstBetrag);
            this.Controls.Add(this.lstDatum);
            this.Controls.Add(this.lstBlatt);
            this.Controls.Add(this.lblBetragImp);
            this.Controls.Add(this.lblTextImp);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblDatumImp);
            this.Controls.Add(this.lblBaltt);
            this.Controls.Add(this.lblImp);
            this.Controls.Add(this.grdImport);
            this.Controls.Add(this.cmdSchliessen);
            this.Controls.Add(this.cmdAbbrechen);
            this.Controls.Add(this.cmdStartImp);
            this.Name = "import";
            this.Text = " ";
            this.Load += new System.EventHandler(this.import_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdImport)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void import_Load(object sender, EventArgs e)
        {

        }//load-

        /// <summary>
        /// Checks the inputs in a fixed order: sheet, file, header row, row count (at most 35),
        /// date column, text column and amount column. The first check that fails shows a message,
        /// moves focus to that control and stops, so nothing is imported.
        /// </summary>
        private void cmdStartImp_Click(object sender, EventArgs e)
        {
            String satz;
            Int32 auslesen, zeilen, anz;
            Int16 zeile;
            Int16 anzTage;
            Int16 spDat, spTex, spBet;
            String blatt=null,zeilA, spDa;
            Int16 blattAnz = -1;
            char[] teil;
            String[] gr;
            String dateiende;
            String[] tage;
            teil = null;
            zeilA = null;
            spDa = null;
            teil = new char[1];
            gr = null;
            dateiende = null;
            tage = null;
            
            // SelectedIndex is -1 when no sheet is selected; otherwise it is the sheet's position
            // in lstBlatt, which is passed to setImpDat.
            blattAnz = (Int16)lstBlatt.SelectedIndex;
            if (blattAnz == -1)
            {
                MessageBox.Show("Bitte Blatt auswählen!", "Hinweis", MessageBoxButtons.OK);
                lstBlatt.Focus(); }
            else {
               // blatt receives the file path typed or picked in txtImpDatei, not a sheet name.
               blatt =  txtImpDatei.Text;
               if (blatt == "") 
               {
                   MessageBox.Show("Bitte Datei auswählen!", "Hinweis", MessageBoxButtons.OK);
                   txtImpDatei.Focus();
               }
               else
               {
                   zeilA = txtBegZ.Text;
                   // Only checks that the text is a whole number in the Int16 range.
                   if (!Int16.TryParse(zeilA, out zeile))
                   { MessageBox.Show("Bitte Zeile der Überschrift auswählen!", "Hinweis", MessageBoxButtons.OK);
                   txtBegZ.Focus();
                   }
                   else
                   {
                       DialogResult ja;
                       spDa = cboAnzZ.Text;
                       // The parsed anzTage is used only for the limit check; setImpDat receives
                       // the original text spDa.
                       if (!Int16.TryParse(spDa, out anzTage)) 
                       {
                           MessageBox.Show("Bitte Anzahl der Zeilen auswählen!", "Hinweis", MessageBoxButtons.OK);
                           cboAnzZ.Focus();
                       }
                       else
                       {
                           // For example "40" is rejected here, while "35" passes.
                           if (anzTage > 35)
                           {
                               MessageBox.Show("Es könnnen nicht mehr als 35 Zeilen importiert werden !", "Hinweis", MessageBoxButtons.OK);
                               cboAnzZ.Focus();
                           }
                           else
                           {
                               // SP Datum
                               if (globSpDatum == -1)
                               {
                                   MessageBox.Show("Bitte Spalte für Datum auswählen!", "Hinweis", MessageBoxButtons.OK);
                                   lstDatum.Focus();
                               }
                               else
                               {
                                   spDat = Convert.ToInt16(globSpDatum);
                               //SP Text
                                   if (globSpText == -1)
                                   {
                                       MessageBox.Show("Bitte Spalte für Zweck auswählen!", "Hinweis", MessageBoxButtons.OK);
                                       lstText.Focus();
                                   }
                                   else
                                   {
                                      spTex = Convert.ToInt16(globSpText);
                                      //SP Betrag
                                      if (globSpBetrag == -1)
                                      {
                                          MessageBox.Show("Bitte Spalte für Betrag auswählen!", "Hinweis", MessageBoxButtons.OK);
                                          lstBetrag.Focus();
                                      }
                                      else
                                      {
                                          spBet = Convert.ToInt16(globSpBetrag);
                                          // auslesen first holds the type code from checkDatEnd;
                                          // it is reused as the cell counter in the loop below.
                                          auslesen = checkDatEnd(blatt);
                                          satz = importKlasse.setImpDat(blatt, blattAnz, zeile, spDa, spDat, spTex, spBet, auslesen);
                                          // setImpDat signals failure by returning an empty
                                          // string.
                                          if (satz == "")
                                          {
                                              MessageBox.Show("Probleme beim Importieren", "Warnung", MessageBoxButtons.OK);
                                          }
                                          else
                                          {
                                              teil[0] = '~';
                                              gr = satz.Split(teil);
                                              anz = gr.Length;
                                              // The loop stops before the last element, which is
                                              // the text after the final '~'. For example "a~b~"
                                              // splits into "a", "b" and "", and only "a" and "b"
                                              // are processed. A result without any '~' gives one
                                              // element and imports nothing.
                                              for (zeilen = 0; zeilen < anz-1; zeilen++)
                                              {
                                                  teil[0] = '_';
                                                  // Each record needs at least three '_'-separated
                                                  // fields, taken in grid column order: date, text and
                                                  // amount. A shorter record throws when tage[2] is
                                                  // read.
                                                  tage = gr[zeilen].Split(teil);
                                                  // The amount passes through aendMinus and then
                                                  // loeschTPunkt. The changed value is stored back in
                                                  // tage[2], so the grid shows what was passed to
                                                  // datenErstellen.
                                                  dateiende = importDaten.aendMinus(tage[2]);
                                                  dateiende = importDaten.loeschTPunkt(dateiende, 1);
                                                  importDaten.datenErstellen(tage[0], tage[1], dateiende);
                                                  tage[2] = dateiende;
                                                  Int32 neueZeile = grdImport.Rows.Add();
                                                  for (auslesen = 0; auslesen < 3; auslesen++)
                                                  {
                                                      // The values go into the row just added, also
                                                      // below the rows of an earlier import.
                                                      grdImport.Rows[neueZeile].Cells[auslesen].Value = tage[auslesen];
                                                  }//fuer;

                                              }//fuer
                                              ja = MessageBox.Show("Daten wurden importiert, Sie können jetzt über <Menue><Datenübernahme><Import buchen> die Daten verarbeiten?", "Meldung",
                                                                   MessageBoxButtons.OKCancel);
                                              // OK closes the form; Cancel keeps it open with the
                                              // imported rows still in the grid.
                                              if (ja == System.Windows.Forms.DialogResult.OK)
                                              {
                                                  this.Close();                                                  
                                              };// if ja
                                              
                                          };//if leer
                                       };//if;Betrag
                                   };//if;Text
                               };//if;Datum
                           }// if Anzahl der Zeilen innerhalbl. Bereich
                       }//if zeilen = leer
                   }// Beginn-Zeile = leer
               } //if Datei auswählen
            };//if Blatt auswählen
            
        }//cmdstartImp-

        private void cmb_Click(object sender, EventArgs e)
        {
           String pfad = null;
         int check;
         int anz;
         String blatt;
         Process datei = null;
         int art;
         String[] blaetter;
         char[] trenn = null;
         blaetter = null;
         blatt = null;
         // With a single selection, FileName holds exactly one path.
         openFileDialog1.Multiselect = false;
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                pfad = openFileDialog1.FileName;
                txtImpDatei.Text = pfad;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show("Excell-Datei öffnen?", "Meldung",
                    System.Windows.Forms.MessageBoxButtons.YesNoCancel);
                // On Yes, the chosen file is started as a separate process. Close only releases
                // this Process object; it does not end the started program.
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    datei = new System.Diagnostics.Process();
                    datei.StartInfo.FileName = pfad;
                    datei.Start();
                    datei.Close();
                }
            }
            // pfad is still null only when the dialog was cancelled; the earlier sheet list then
            // stays as it was.
            if (pfad == null)
            {
                return;
            }
            art = checkDatEnd(pfad);
            // Only xls (0) and xlsx (1) are read, with the type code passed to setImpSheet. For
            // csv and other types the method returns after the message, while txtImpDatei still
            // holds the rejected path and lstBlatt keeps its old entries.
            switch (art)
            {
                case 0:
                    blatt = importKlasse.setImpSheet(pfad, 0);
                    break;
                case 1:
                    blatt = importKlasse.setImpSheet(pfad, 1);
                    break;
                case 2:
                    MessageBox.Show("csv-Datei kann nicht importiert werden, als xls- oder xlsx speichern!", "Fehler", MessageBoxButtons.OK);
                    return;
                    
                case 3:
                    MessageBox.Show("Datei kann nicht importiert werden, ggf. als xls- oder xlsx speichern", "Fehler", MessageBoxButtons.OK);
                    return;
            };
           

            // An empty result means no sheet names were found; lstBlatt is not cleared in this
            // case.
            if (blatt == "")
            {
                MessageBox.Show("Keine Daten", "Fehler", MessageBoxButtons.OK);
            }
            else
            {
                trenn = new char[1];
                trenn[0] = '~';
                // Sheet names arrive separated by '~'. The sheets of an earlier file are cleared
                // first.
                lstBlatt.Items.Clear();
                blaetter = blatt.Split(trenn);
                anz = blaetter.Length;
               for (check = 0; check < anz; check ++)
                {
                    lstBlatt.Items.Add(blaetter[check]);
                }//fuer
            }

        }//cmb-

        private void lstBlatt_SelectedIndexChanged(object sender, EventArgs e)
        {
            Int32 ausgeben;
            String holzeile;
            String datPfad, beg;
            Int32 pfadlesen, anzHeader;
            string[] gross;
            char[] zeichen;
            // The selected position is passed to setUeberschrSp as the sheet index, so it must
            // match the order that setImpSheet returned.
            var index = lstBlatt.SelectedIndex;
            beg = txtBegZ.Text;
            // The header row is read from txtBegZ when the sheet is chosen, so it must be entered
            // before the sheet.
            if (index == -1)
            {
                // Nothing is loaded while no sheet is selected.
                return;
            }
            Int16 kopfZeile;
            if (!Int16.TryParse(beg, out kopfZeile))
            {
                MessageBox.Show("Bitte Zeile der Überschrift auswählen!", "Hinweis", MessageBoxButtons.OK);
                txtBegZ.Focus();
                return;
            }
            anzHeader = kopfZeile;
            datPfad = txtImpDatei.Text;
            pfadlesen = checkDatEnd(datPfad);
            // Returns the header names of the given row, separated by '_', or an empty string on
            // failure. pfadlesen first holds the type code and is then reused as the header count.
            holzeile = importKlasse.setUeberschrSp(datPfad, index, anzHeader, pfadlesen);
            if (holzeile == "")
            {
                MessageBox.Show("Problem beim Import", "Fehler", MessageBoxButtons.OK);
            }
            else
            {
                zeichen = new char[1];
                zeichen[0] = '_';
                
                gross = holzeile.Split(zeichen);
                pfadlesen = gross.Length;
                // The same header list fills all three column lists, so a selected index points to
                // the same sheet column in every list. The headers of an earlier sheet are cleared
                // first.
                lstDatum.Items.Clear();
                lstBetrag.Items.Clear();
                lstText.Items.Clear();
                for (ausgeben = 0; ausgeben < pfadlesen; ausgeben++)
                {
                    lstDatum.Items.Add(gross[ausgeben]);
                    lstBetrag.Items.Add(gross[ausgeben]);
                    lstText.Items.Add(gross[ausgeben]);
                }
            };//fuer
        }
        
        private void lstDatum_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Becomes -1 whenever the list has no selection, and cmdStartImp_Click then asks for
            // the date column again.
            globSpDatum = lstDatum.SelectedIndex;
        }//lstDatum;

        private void lstText_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule as globSpDatum, but for the text column.
            globSpText = lstText.SelectedIndex;
        }//text;

        private void lstBetrag_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule as globSpDatum, but for the amount column.
            globSpBetrag = lstBetrag.SelectedIndex;
        }//betrag;

        private void cmdAbbrechen_Click(object sender, EventArgs e)
        {
            // Only resets the form; the dialog stays open and the data stored by importDaten is
            // not touched.
            leeren();
        }//cmdAbbrechen;

        private void cmdSchliessen_Click(object sender, EventArgs e)
        {
            // Resets the form before closing. The rows already passed to importDaten are not
            // removed.
            leeren();
            this.Close();
        }//cmdSchließen
    }
}
