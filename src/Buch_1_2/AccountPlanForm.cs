/*
 * Fills a read-only grid with the account levels. On opening, the file is read once,
 * AccountPlan.setLevel builds the levels from the record count, and each entry from holenLevel is
 * listed with its level, its number and the name looked up through AccountService.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Buch_1_2
{
    /// <summary>
    /// Zeigt den Kontenplan nach Levels, wie AccountPlan.setLevel ihn bildet: Level 0 die Konten
    /// ohne Abrechnungskonto, jedes weitere Level die Konten, die in ein Konto des Levels davor abrechnen.
    /// </summary>
    public class AccountPlanForm : Form
    {
        private System.ComponentModel.Container components = null;
        private DataGridView grdLevels;
        private Button cmdSchliessen;

        public AccountPlanForm()
        {
            InitializeComponent();
            einlesenLevels();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grdLevels = new System.Windows.Forms.DataGridView();
            this.cmdSchliessen = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdLevels)).BeginInit();
            this.SuspendLayout();
            // 
            // grdLevels
            // 
            this.grdLevels.AllowUserToAddRows = false;
            this.grdLevels.ReadOnly = true;
            this.grdLevels.RowHeadersVisible = false;
            this.grdLevels.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdLevels.Columns.Add("Level", "Level");
            this.grdLevels.Columns.Add("Kontonummer", "Kontonummer");
            this.grdLevels.Columns.Add("Konto", "Konto");
            this.grdLevels.Columns[2].Width = 200;
            this.grdLevels.Location = new System.Drawing.Point(12, 12);
            this.grdLevels.Name = "grdLevels";
            this.grdLevels.Size = new System.Drawing.Size(420, 380);
            // 
            // cmdSchliessen
            // 
            this.cmdSchliessen.Location = new System.Drawing.Point(312, 402);
            this.cmdSchliessen.Name = "cmdSchliessen";
            this.cmdSchliessen.Size = new System.Drawing.Size(120, 28);
            this.cmdSchliessen.Text = "Schließen";
            this.cmdSchliessen.UseVisualStyleBackColor = true;
            this.cmdSchliessen.Click += new System.EventHandler(this.cmdSchliessen_Click);
            // 
            // AccountPlanForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 440);
            this.Controls.Add(this.grdLevels);
            this.Controls.Add(this.cmdSchliessen);
            this.Name = "AccountPlanForm";
            this.Text = "AccountPlanForm";
            ((System.ComponentModel.ISupportInitialize)(this.grdLevels)).EndInit();
            this.ResumeLayout(false);
        }

        private void einlesenLevels()
        {
            int level, i, anz;
            string konto;

            // The same count goes to setLevel and to every suchenIndexKonto call below.
            anz = AccountService.stringTeilenSaetze(AccountService.oeffnenDatei(AccountService.oeffnenSystem()));
            AccountPlan.setLevel(anz);
            // At most 10 levels with up to 100 entries each are read. A null entry ends only its
            // own level, so an empty level does not stop the later ones.
            for (level = 0; level < 10; level++)
            {
                for (i = 0; i < 100; i++)
                {
                    konto = AccountPlan.holenLevel(level, i);
                    if (konto == null)
                    {
                        break;
                    }
                    grdLevels.Rows.Add(level, konto, AccountService.holenKonto(AccountService.suchenIndexKonto(anz, konto)));
                }
            }
        }

        private void cmdSchliessen_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
