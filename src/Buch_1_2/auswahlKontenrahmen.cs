/*
 * Lets the user pick one of three bundled charts of accounts. On OK, the checked radio button is
 * mapped to 1, 2 or 3, and the matching account file and fixed-account file are imported. The
 * number is then stored in DatenKlasse.globalKtoRvon, the Feste_Konten_2 form is opened and this
 * dialog closes. As laid out in the designer, the Geschäftlich and Vereine buttons are disabled,
 * so the user can only check Privat.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;

namespace Buch_1_2
{
    public class auswahlKontenrahmen : Form
    {
        private System.Windows.Forms.Label lblAusw;
        private System.Windows.Forms.GroupBox groupBoxAusw;
        private System.Windows.Forms.RadioButton btnVereine;
        private System.Windows.Forms.RadioButton btnGesch;
        private System.Windows.Forms.RadioButton btnPrivat;
        private System.Windows.Forms.Button cmdOKAusw;
        private System.Windows.Forms.Button cmdAbbrAusw;
        private System.Windows.Forms.RadioButton btnPriv;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Starts at 0 and keeps its last value between calls. With 0, the switch matches no case,
        /// nothing is imported, ok stays true and 0 is stored globally.
        /// </summary>
        private int auswR = 0;
        /// <summary>
        /// Checks run in order, so a later checked button would win. The buttons share one group
        /// box, so normally at most one is checked.
        /// </summary>
        public int suchenAusR()
        {
            bool check = true;
            if (btnGesch.Checked == check)
            {
                auswR = 1;
            };
            if (btnVereine.Checked == check)
            {
                auswR = 2;
            };
            if (btnPriv.Checked == check)
            {
                auswR = 3;
            };
            return auswR;
        }
        public auswahlKontenrahmen()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            // Called again in the Shown handler, since the form may not yet be visible here.
            this.BringToFront();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblAusw = new System.Windows.Forms.Label();
            this.groupBoxAusw = new System.Windows.Forms.GroupBox();
            this.btnPriv = new System.Windows.Forms.RadioButton();
            this.btnVereine = new System.Windows.Forms.RadioButton();
            this.btnGesch = new System.Windows.Forms.RadioButton();
            this.cmdOKAusw = new System.Windows.Forms.Button();
            this.cmdAbbrAusw = new System.Windows.Forms.Button();
            this.groupBoxAusw.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAusw
            // 
            this.lblAusw.AutoSize = true;
            this.lblAusw.Location = new System.Drawing.Point(53, 20);
            this.lblAusw.Name = "lblAusw";
            this.lblAusw.Size = new System.Drawing.Size(397, 13);
            this.lblAusw.TabIndex = 0;
            this.lblAusw.Text = "Wählen Sie aus mit welchem der beigegebenen Kontenrahmen Sie buchen wollen.";
            this.lblAusw.Click += new System.EventHandler(this.label1_Click);
            // 
            // groupBoxAusw
            // 
            this.groupBoxAusw.Controls.Add(this.btnPriv);
            this.groupBoxAusw.Controls.Add(this.btnVereine);
            this.groupBoxAusw.Controls.Add(this.btnGesch);
            this.groupBoxAusw.Location = new System.Drawing.Point(109, 68);
            this.groupBoxAusw.Name = "groupBoxAusw";
            this.groupBoxAusw.Size = new System.Drawing.Size(236, 115);
            this.groupBoxAusw.TabIndex = 1;
            this.groupBoxAusw.TabStop = false;
            this.groupBoxAusw.Text = "bitte Auswählen";
            this.groupBoxAusw.Enter += new System.EventHandler(this.groupBoxAusw_Enter);
            // 
            // btnPriv
            // 
            this.btnPriv.AutoSize = true;
            this.btnPriv.Location = new System.Drawing.Point(18, 72);
            this.btnPriv.Name = "btnPriv";
            this.btnPriv.Size = new System.Drawing.Size(52, 17);
            this.btnPriv.TabIndex = 3;
            this.btnPriv.TabStop = true;
            this.btnPriv.Text = "Privat";
            this.btnPriv.UseVisualStyleBackColor = true;
            // 
            // btnVereine
            // 
            this.btnVereine.AutoSize = true;
            this.btnVereine.Enabled = false;
            this.btnVereine.Location = new System.Drawing.Point(19, 49);
            this.btnVereine.Name = "btnVereine";
            this.btnVereine.Size = new System.Drawing.Size(61, 17);
            this.btnVereine.TabIndex = 0;
            this.btnVereine.TabStop = true;
            this.btnVereine.Text = "Vereine";
            this.btnVereine.UseVisualStyleBackColor = true;
            // 
            // btnGesch
            // 
            this.btnGesch.AutoSize = true;
            this.btnGesch.Enabled = false;
            this.btnGesch.Location = new System.Drawing.Point(19, 26);
            this.btnGesch.Name = "btnGesch";
            this.btnGesch.Size = new System.Drawing.Size(84, 17);
            this.btnGesch.TabIndex = 1;
            this.btnGesch.Text = "Geschäftlich";
            this.btnGesch.UseVisualStyleBackColor = true;
            // 
            // cmdOKAusw
            // 
            this.cmdOKAusw.Location = new System.Drawing.Point(128, 201);
            this.cmdOKAusw.Name = "cmdOKAusw";
            this.cmdOKAusw.Size = new System.Drawing.Size(139, 32);
            this.cmdOKAusw.TabIndex = 2;
            this.cmdOKAusw.Text = "ok";
            this.cmdOKAusw.UseVisualStyleBackColor = true;
            this.cmdOKAusw.Click += new System.EventHandler(this.cmdOKAusw_Click);
            // 
            // cmdAbbrAusw
            // 
            this.cmdAbbrAusw.Location = new System.Drawing.Point(345, 201);
            this.cmdAbbrAusw.Name = "cmdAbbrAusw";
            this.cmdAbbrAusw.Size = new System.Drawing.Size(139, 32);
            this.cmdAbbrAusw.TabIndex = 2;
            this.cmdAbbrAusw.Text = "Abbrechen";
            this.cmdAbbrAusw.UseVisualStyleBackColor = true;
            this.cmdAbbrAusw.Click += new System.EventHandler(this.cmdAbbrAusw_Click);
            // 
            // auswahlKontenrahmen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(541, 262);
            this.Controls.Add(this.cmdAbbrAusw);
            this.Controls.Add(this.cmdOKAusw);
            this.Controls.Add(this.groupBoxAusw);
            this.Controls.Add(this.lblAusw);
            this.Name = "auswahlKontenrahmen";
            this.Text = "auswahlKontenrahmen";
            this.Load += new System.EventHandler(this.auswahlKontenrahmen_Load);
            this.Shown += new System.EventHandler(this.auswahlKontenrahmen_Shown);
            this.groupBoxAusw.ResumeLayout(false);
            this.groupBoxAusw.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private void auswahlKontenrahmen_Load(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void cmdOKAusw_Click(object sender, EventArgs e)
        {
            bool ok = true;
            string strM = null;
            Feste_Konten_2 fKonten = null;

            // Re-read on every click, so a changed selection is picked up.
            auswR = suchenAusR();
            switch (auswR)
            {
                case 1:
                    
                    // A chart that cannot be read stops the steps below; strM is not read.
                    ok = AccountService.importKonten("Konten_komplet.txt");
                    strM = Festes_Konto_2.importFesteKonten("F_Konten_komplet.txt");
                    break;
                case 2:
                    
                    ok = AccountService.importKonten("Konten_Vereine.txt");
                    strM = Festes_Konto_2.importFesteKonten("F_Konten_Vereine.txt");
                    break;
                case 3:
                    
                    ok = AccountService.importKonten("Konten_privat.txt");
                    strM = Festes_Konto_2.importFesteKonten("F_Konten_privat.txt");
                    break;
            }
            // On failure the dialog stays open and the global chart number is not changed, so the
            // user can choose again.
            if (!ok)
            {
                AccountService.check(6);
                return;
            }
            

            // Reached only after a successful import, so the stored number matches the loaded
            // files.
            DatenKlasse.globalKtoRvon = auswR;

            fKonten = new Feste_Konten_2();
            fKonten.Text = "Feste Konten";
            fKonten.Show();

            // Runs after Show, so the fixed-accounts form is already open when this dialog closes.
            Close();

        }

        private void groupBoxAusw_Enter(object sender, EventArgs e)
        {

        }

        private void auswahlKontenrahmen_Shown(object sender, EventArgs e)
        {
            this.BringToFront();
        }

        private void cmdAbbrAusw_Click(object sender, EventArgs e)
        {
            // Closes without importing anything or changing the global chart number.
            Close();
        }
    }
}
