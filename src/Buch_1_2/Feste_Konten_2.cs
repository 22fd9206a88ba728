/*
 * Lets the user view and save the fixed accounts of the current books in a four-column grid. The
 * constructor gets the account file path and text from Festes_Konto_2. If the file holds the
 * marker "keine Festen Konten", it imports a template instead. It then parses the records into
 * Festes_Konto_2's static list and copies them into the grid. Saving copies the grid rows into the
 * static f_Konten buffer and passes each row to Festes_Konto_2 and AccountService, while
 * cancelling writes the marker back over the file.
 */
namespace Buch_1_2
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class Feste_Konten_2 : Form
    {
        /// <summary>
        /// Buffer for the grid rows with 4 columns, as many rows as the chart of accounts holds.
        /// </summary>
        private static string[,] f_Konten = new string[1500, 4];
        /// <summary>
        /// Static, so it is shared by every instance of the form. It starts true, and Shown uses it
        /// to choose between the edit prompt and the notice that nothing can be changed.
        /// </summary>
        private static bool neuF_konten = true;
        private string buchungskreis_pfad;
        private Button cmdAbbrechen;
        private Button cmdOkFesteK;
        private IContainer components;
        private string datei;
        private DataGridView gridFestekonten;
        private DataGridViewTextBoxColumn nummer;
        private DataGridViewTextBoxColumn konto;
        private DataGridViewTextBoxColumn abrKonto;
        private DataGridViewComboBoxColumn kontenArt;
        private string s;

        public Feste_Konten_2()
        {
            string importInhalt = null;
            bool valide = false;
            // If any step below throws, valide stays false and the finally block disposes the form
            // before the exception leaves the constructor.
            try
            {
                InitializeComponent();
                datei = Festes_Konto_2.oeffnenSystemF();
                s = Festes_Konto_2.oeffnenDateiF(datei);
                int anzGueltigeDatensaetze;
                // This marker must match exactly the text written by cmdAbbrechen_Click and
                // Feste_Konten_2_Shown. If globalKtoRvon is neither 1 nor 2, importInhalt stays
                // null, stringTeilenSaetzeF returns 0 and the grid stays empty.
                if (s == "keine Festen Konten")
                {
                    switch (DatenKlasse.globalKtoRvon)
                    {
                        case 1:
                            importInhalt = Festes_Konto_2.importFesteKonten("F_Konten_privat.txt");
                            break;

                        case 2:
                            importInhalt = Festes_Konto_2.importFesteKonten("F_Konten_Vereine.txt");
                            break;
                    }
                    anzGueltigeDatensaetze = Festes_Konto_2.stringTeilenSaetzeF(importInhalt);
                    neuF_konten = true;
                }
                else
                {
                    // A missing file yields "Erst Öffnen", which splits into one piece, so the
                    // count is 1 and einlesenGrid adds no rows.
                    anzGueltigeDatensaetze = Festes_Konto_2.stringTeilenSaetzeF(s);
                }
                einlesenGrid(anzGueltigeDatensaetze);
                setGridCombo();
                valide = true;
            }
            finally
            {
                if (!valide)
                {
                    base.Dispose(true);
                }
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool auslesenGrid()
        {
            int idx;
            string s;
            string datei;
            string inhalt;        

            // The file is parsed again first, so the static list holds the saved records before
            // the grid rows overwrite them slot by slot.
            datei = Festes_Konto_2.oeffnenSystemF();
            inhalt = Festes_Konto_2.oeffnenDateiF(datei);
            Festes_Konto_2.stringTeilenSaetzeF(inhalt);

            int gridzeile = gridFestekonten.RowCount;
            // The last grid row is the empty new-row placeholder and is skipped. f_Konten has 1500
            // rows, so a larger grid ends in an exception.
            for (idx = 0; idx < (gridzeile - 1); idx += 1)
            {
                for (int sidx = 0; sidx < 4; sidx += 1)
                {
                    try
                    {
                        // An empty cell has a null Value, so ToString throws and the catch stores
                        // an empty string instead.
                        s = gridFestekonten.Rows[idx].Cells[sidx].Value.ToString();
                        f_Konten[idx, sidx] = s;
                    }
                    catch (Exception e)
                    {
                        s = "";
                        f_Konten[idx, sidx] = s;
                    }
                }
                // Each call rewrites the whole file with records 0 to idx, so after the last row
                // the file holds every grid row in grid order.
                Festes_Konto_2.kontoErstellenF(idx, datei, f_Konten[idx, 0], f_Konten[idx, 1], f_Konten[idx, 2], f_Konten[idx, 3]);

                AccountService.kontoErstellen(f_Konten[idx, 0], f_Konten[idx, 1], f_Konten[idx, 2], f_Konten[idx, 3], "", "Festes Konto", "", "", "", "", "");
            }
            return false;
        }

        public void einlesenGrid(int i)
        {
            int idx;
            string s;
            // i is the piece count from stringTeilenSaetzeF, one more than the record count
            // because the text ends with '_'. For "a.b.c.d._e.f.g.h._", i is 3 and two rows are
            // added.
            for(idx = 0; idx < (i - 1); idx += 1)
            {
                gridFestekonten.Rows.Add();
                // holenKontonummer runs first because it stores an empty record in a null slot, so
                // later writes find an object there.
                s = Festes_Konto_2.holenKontonummer(idx);
                gridFestekonten.Rows[idx].Cells[0].Value = s;
                s = Festes_Konto_2.holenKonto(idx);
                gridFestekonten.Rows[idx].Cells[1].Value = s;
                s = Festes_Konto_2.holenAbrechnungskonto(idx);
                gridFestekonten.Rows[idx].Cells[2].Value = s;
                s = Festes_Konto_2.holenKontenart(idx);
                gridFestekonten.Rows[idx].Cells[3].Value = s;
            }
        }

        private void komponentenFreigeben()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// Builds the grid, its columns and both buttons and wires the events. Enter triggers
        /// saving through AcceptButton, and Escape triggers cancelling through CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewColumn[] cols = null;
			object[] items = null;

            //these are the widgets we are going to use
            cmdOkFesteK = new Button();
            gridFestekonten = new DataGridView();
            nummer = new DataGridViewTextBoxColumn();
            konto = new DataGridViewTextBoxColumn();
            abrKonto = new DataGridViewTextBoxColumn();
            kontenArt = new DataGridViewComboBoxColumn();
            cmdAbbrechen = new Button();
            ((System.ComponentModel.ISupportInitialize)gridFestekonten).BeginInit();
            SuspendLayout();
            //
            //cmdOkFesteK
            //
            cmdOkFesteK.Location = new System.Drawing.Point(340, 299);
            cmdOkFesteK.Name = "cmdOkFesteK";
            cmdOkFesteK.Size = new System.Drawing.Size(124, 35);
            cmdOkFesteK.TabIndex = 3;
            cmdOkFesteK.Text = "speichern";
            cmdOkFesteK.UseVisualStyleBackColor = true;
            cmdOkFesteK.Click += new System.EventHandler(cmdOkFesteK_Click);
            //
            //gridFestekonten
            //
            gridFestekonten.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            cols = new DataGridViewColumn[4];
            cols[0] = nummer;
            cols[1] = konto;
            cols[2] = abrKonto;
            cols[3] = kontenArt;
            gridFestekonten.Columns.AddRange(cols);
            gridFestekonten.Location = new System.Drawing.Point(136, 17);
            gridFestekonten.Name = "gridFestekonten";
            gridFestekonten.Size = new System.Drawing.Size(534, 239);
            gridFestekonten.TabIndex = 2;
            //
            //nummer
            //
            nummer.FillWeight = 80f;
            nummer.HeaderText = "Kontonummer";
            nummer.Name = "nummer";
            //
            //konto
            //
            konto.HeaderText = "Kontenbezeichung";
            konto.Name = "konto";
            konto.ToolTipText = "Kann nicht geändert werden";
            konto.Width = 200;
            //
            //abrKonto
            //
            abrKonto.HeaderText = "Abrechnungskonto";
            abrKonto.Name = "abrKonto";
            abrKonto.ToolTipText = "Kann nicht geändert werden";
            //
            //kontenArt
            //
            kontenArt.HeaderText = "Kontenart";
            items = new object[6];
            items[0] = "Aktiva";
            items[1] = "Passiva";
            items[2] = "Ertrag";
            items[3] = "Aufwand";
            items[4] = "Anfangsbilanz";
            items[5] = "Schlussbilanz";
            kontenArt.Items.AddRange(items);
            kontenArt.Name = "kontenArt";
            kontenArt.Resizable = DataGridViewTriState.True;
            kontenArt.SortMode = DataGridViewColumnSortMode.Automatic;
            kontenArt.ToolTipText = "Kann nicht geändert werden";
            kontenArt.Width = 80;
            //
            //cmdAbbrechen
            //
            cmdAbbrechen.DialogResult = DialogResult.Cancel;
            cmdAbbrechen.Location = new System.Drawing.Point(538, 307);
            cmdAbbrechen.Name = "cmdAbbrechen";
            cmdAbbrechen.Size = new System.Drawing.Size(131, 26);
            cmdAbbrechen.TabIndex = 4;
            cmdAbbrechen.Text = "Abbrechen";
            cmdAbbrechen.UseVisualStyleBackColor = true;
            cmdAbbrechen.Click += new System.EventHandler(cmdAbbrechen_Click);
            //
            //Feste_Konten_2
            //
            AcceptButton = cmdOkFesteK;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cmdAbbrechen;
            ClientSize = new System.Drawing.Size(807, 351);
            Controls.Add(this.cmdAbbrechen);
            Controls.Add(this.cmdOkFesteK);
            Controls.Add(this.gridFestekonten);
            HelpButton = true;
            Name = "Feste_Konten_2";
            Text = "Feste_Konten_2";
            Load += new System.EventHandler(Feste_Konten_2_Load);
            Shown += new System.EventHandler(Feste_Konten_2_Shown);
            ((System.ComponentModel.ISupportInitialize)gridFestekonten).EndInit();
            ResumeLayout(false);
        }

        private void Feste_Konten_2_Load(object sender, EventArgs e)
        {

        }

        private void cmdOkFesteK_Click(object sender, EventArgs e)
        {
            DialogResult result1;
            bool FonK = auslesenGrid();
            result1 = MessageBox.Show("Feste Konten wurden gespeichert", "Erfolgreich", MessageBoxButtons.OK);
            Close();
        }

        private void Feste_Konten_2_Shown(object sender, EventArgs e)
        {
            StreamWriter s;
            string s_datei;
            s = null;
            BringToFront();
            // Choosing Cancel here overwrites the account file with the marker, discarding the
            // imported template, and closes the form.
            if (neuF_konten == true)
            {
                DialogResult result1 = MessageBox.Show("Sie können die Konten jetzt noch ändern, speichern Sie anschließend die Festen Konten ab \n diese können im Anschluss nicht mehr geändert werden. ", "Hinweis", MessageBoxButtons.OKCancel);
                if (result1 == DialogResult.Cancel)
                {
                    s_datei = Festes_Konto_2.oeffnenSystemF();
                    s = new System.IO.StreamWriter(s_datei);
                    s.Write("keine Festen Konten");
                    s.Close();
                    Close();
                }
            }
            else
            {
                DialogResult result1 = MessageBox.Show("Die 'Festen Konten' können nicht mehr geändert werden. ", "Hinweis", MessageBoxButtons.OK);
                Close();
            }
        }

        private void cmdAbbrechen_Click(object sender, EventArgs e)
        {
            StreamWriter s;
            string s_datei;
            s = null;
            s_datei = Festes_Konto_2.oeffnenSystemF();
            // StreamWriter truncates the file, so only the marker remains and the next opening
            // imports the template again.
            s = new System.IO.StreamWriter(s_datei);
            s.Write("keine Festen Konten");
            s.Close();
            Close();
        }
				protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool Disposing)
			{
			    if (Disposing)
			    {
			        try
			        {
			            komponentenFreigeben();
			        }
			        finally
			        {
			            base.Dispose(true);
			        }
			    }
			    else
			    {
			        base.Dispose(false);
			    }
			}
				

        public void setGridCombo()
        {
        }

   
    }
}
