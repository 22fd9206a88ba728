/*
 * Carries balances into a new year. The constructor lists the accounts whose kind is
 * "Anfangsbilanz" or "Schlussbilanz" and proposes the year after DatenKlasse.globalJahr. On
 * transfer, the inputs are checked and the new year's journal path is built from system.txt. Each
 * account that settles into the chosen closing account is then settled again with
 * frmAbrechnung.abrechnen; if its saldo is not zero, an opening booking against the chosen opening
 * account is written. The year is appended to system.txt only after all bookings are written,
 * which makes it the open year.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Buch_1_2
{
    /// <summary>
    /// Übertrag auf das nächste Jahr: die Salden der Konten, die in das Schlussbilanzkonto
    /// abrechnen, kommen als Eröffnungsbuchungen gegen das Eröffnungsbilanzkonto in das Journal des
    /// neuen Jahres, das danach das geöffnete Jahr ist.
    /// </summary>
    public class naechstesJahr : Form
    {
        private System.ComponentModel.Container components = null;
        private Label lblJahr;
        private TextBox txtJahr;
        private Label lblEroeffnung;
        private ListBox lstEroeffnung;
        private Label lblSchluss;
        private ListBox lstSchluss;
        private Button cmdUebertragen;
        private Button cmdAbbrechen;

        public naechstesJahr()
        {
            int i, anz, jahr;
            string art;

            InitializeComponent();
            anz = AccountService.stringTeilenSaetze(AccountService.oeffnenDatei(AccountService.oeffnenSystem()));
            for (i = 0; i < anz - 1; i++)
            {
                art = AccountService.holenKontenart(i);
                if (art == "Anfangsbilanz")
                {
                    lstEroeffnung.Items.Add(AccountService.holenKontonummer(i) + " " + AccountService.holenKonto(i));
                }
                if (art == "Schlussbilanz")
                {
                    lstSchluss.Items.Add(AccountService.holenKontonummer(i) + " " + AccountService.holenKonto(i));
                }
            }
            BookingService.oeffnenSystemBu();
            // If globalJahr is not a number, the year field stays empty, and a transfer then stops
            // with check(31).
            if (Int32.TryParse(DatenKlasse.globalJahr, out jahr))
            {
                txtJahr.Text = Convert.ToString(jahr + 1);
            }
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
            this.lblJahr = new System.Windows.Forms.Label();
            this.txtJahr = new System.Windows.Forms.TextBox();
            this.lblEroeffnung = new System.Windows.Forms.Label();
            this.lstEroeffnung = new System.Windows.Forms.ListBox();
            this.lblSchluss = new System.Windows.Forms.Label();
            this.lstSchluss = new System.Windows.Forms.ListBox();
            this.cmdUebertragen = new System.Windows.Forms.Button();
            this.cmdAbbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblJahr, txtJahr
            // 
            this.lblJahr.Location = new System.Drawing.Point(12, 15);
            this.lblJahr.Size = new System.Drawing.Size(120, 20);
            this.lblJahr.Text = "Neues Jahr:";
            this.txtJahr.Location = new System.Drawing.Point(140, 12);
            this.txtJahr.Name = "txtJahr";
            this.txtJahr.Size = new System.Drawing.Size(80, 20);
            // 
            // lblEroeffnung, lstEroeffnung
            // 
            this.lblEroeffnung.Location = new System.Drawing.Point(12, 45);
            this.lblEroeffnung.Size = new System.Drawing.Size(200, 20);
            this.lblEroeffnung.Text = "Eröffnungsbilanzkonto";
            this.lstEroeffnung.Location = new System.Drawing.Point(12, 65);
            this.lstEroeffnung.Name = "lstEroeffnung";
            this.lstEroeffnung.Size = new System.Drawing.Size(200, 95);
            // 
            // lblSchluss, lstSchluss
            // 
            this.lblSchluss.Location = new System.Drawing.Point(230, 45);
            this.lblSchluss.Size = new System.Drawing.Size(200, 20);
            this.lblSchluss.Text = "Schlussbilanzkonto";
            this.lstSchluss.Location = new System.Drawing.Point(230, 65);
            this.lstSchluss.Name = "lstSchluss";
            this.lstSchluss.Size = new System.Drawing.Size(200, 95);
            // 
            // cmdUebertragen
            // 
            this.cmdUebertragen.Location = new System.Drawing.Point(12, 175);
            this.cmdUebertragen.Name = "cmdUebertragen";
            this.cmdUebertragen.Size = new System.Drawing.Size(200, 28);
            this.cmdUebertragen.Text = "Übertragen";
            this.cmdUebertragen.UseVisualStyleBackColor = true;
            this.cmdUebertragen.Click += new System.EventHandler(this.cmdUebertragen_Click);
            // 
            // cmdAbbrechen
            // 
            this.cmdAbbrechen.Location = new System.Drawing.Point(230, 175);
            this.cmdAbbrechen.Name = "cmdAbbrechen";
            this.cmdAbbrechen.Size = new System.Drawing.Size(200, 28);
            this.cmdAbbrechen.Text = "Abbrechen";
            this.cmdAbbrechen.UseVisualStyleBackColor = true;
            this.cmdAbbrechen.Click += new System.EventHandler(this.cmdAbbrechen_Click);
            // 
            // naechstesJahr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 215);
            this.Controls.Add(this.lblJahr);
            this.Controls.Add(this.txtJahr);
            this.Controls.Add(this.lblEroeffnung);
            this.Controls.Add(this.lstEroeffnung);
            this.Controls.Add(this.lblSchluss);
            this.Controls.Add(this.lstSchluss);
            this.Controls.Add(this.cmdUebertragen);
            this.Controls.Add(this.cmdAbbrechen);
            this.Name = "naechstesJahr";
            this.Text = "naechstesJahr";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void cmdUebertragen_Click(object sender, EventArgs e)
        {
            int i, anz;
            string jahr = txtJahr.Text;
            string eroeffnung, schluss, konto, pfad, nummer, datum;
            string[] system;
            double saldoSoll, saldoHaben, anzahl;

            // Any non-empty text is accepted here and used unchanged in the file name and in the
            // booking date.
            if (jahr == "")
            {
                BookingService.check(31);
                return;
            }
            if (lstEroeffnung.SelectedIndex < 0)
            {
                // The message code tells an empty list (33) apart from a list with nothing
                // selected (32); the closing account below works the same way with 36 and 35.
                BookingService.check(lstEroeffnung.Items.Count == 0 ? 33 : 32);
                return;
            }
            if (lstSchluss.SelectedIndex < 0)
            {
                BookingService.check(lstSchluss.Items.Count == 0 ? 36 : 35);
                return;
            }
            // Both list entries read "number name"; the converted closing value is the one
            // compared with each account's settlement account below.
            eroeffnung = BookingService.s_h_umwandeln(lstEroeffnung.Text);
            schluss = BookingService.s_h_umwandeln(lstSchluss.Text);

            // Das Journal des neuen Jahres, gebildet wie in BookingService.oeffnenSystemBu.
            system = File.ReadAllLines("system.txt");
            // With folder Daten in the second line and Privat in the first, this gives
            // Daten\Privat followed by the year and "_buchen.txt".
            pfad = system[1] + @"\" + system[0] + jahr + "_buchen.txt";
            // Every opening booking is dated the first of January of the new year.
            datum = "01.01." + jahr;

            anz = AccountService.stringTeilenSaetze(AccountService.oeffnenDatei(AccountService.oeffnenSystem()));
            for (i = 0; i < anz - 1; i++)
            {
                if (AccountService.holenAbrechnungskonto(i) != schluss)
                {
                    continue;
                }
                konto = AccountService.holenKontonummer(i);
                // Recomputes the shared static TotalAccount data for this account and its
                // sub-accounts, so the saldos read next at index i belong to this account alone.
                frmAbrechnung.abrechnen(konto, anz);
                saldoSoll = TotalAccount.holenSaldoSoll(i);
                saldoHaben = TotalAccount.holenSaldoHaben(i);
                // Eine Menge gibt es nur auf Konten mit Einheit, auch wenn die Gegenbuchungen sie tragen.
                anzahl = AccountService.holenKg_l_st(i) == "" ? 0 : Math.Max(TotalAccount.holenSaldoAnzSoll(i), TotalAccount.holenSaldoAnzHaben(i));
                // An account whose saldos are equal has a zero balance and gets no opening
                // booking.
                if (saldoSoll == saldoHaben)
                {
                    continue;
                }
                // Re-reads the new journal on every pass, so each booking gets the next number.
                // With 3 bookings already in the file, the count is 4 and the number is "4".
                nummer = Convert.ToString(BookingService.stringTeilenSaetzeBu(BookingService.oeffnenDateiBu(pfad)));
                // The account stands on the side of its larger saldo, and the opening account on
                // the other. For example, Soll 500 and Haben 200 make the account the debit side
                // and the opening account the credit side, with amount 300. With no quantity, both
                // quantity and unit stay empty.
                BookingService.uebertragBuchungErstellen(pfad, nummer, datum, anzahl == 0 ? "" : Convert.ToString(anzahl), anzahl == 0 ? "" : TotalAccount.holenKg_l_st_ges(i),
                    "Übertrag " + AccountService.holenKonto(i), saldoSoll > saldoHaben ? konto : eroeffnung, saldoSoll > saldoHaben ? eroeffnung : konto,
                    Convert.ToString(Math.Abs(saldoSoll - saldoHaben)), "");
            }

            // Die letzte Zeile von system.txt ist das geöffnete Jahr.
            File.AppendAllText("system.txt", jahr + "\r\n");
            MessageBox.Show("Der Übertrag auf das Jahr " + jahr + " wurde erstellt. Das Jahr " + jahr + " ist jetzt geöffnet.", "Meldung", MessageBoxButtons.OK);
            Close();
        }

        private void cmdAbbrechen_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
