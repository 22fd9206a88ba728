/*
 * Settles one account and shows the result. The constructor settles the account at
 * AccountService.holenStart() right away. abrechnenKonto reads the account file, refills the combo
 * box, and calls the static abrechnen, which fills the static data of AccountPlan, DebitAccount,
 * Abrechnungskonto_Haben_2 and TotalAccount. The grids and total fields are then read back from
 * that shared data. Picking another account in the combo box stores the index and repeats the
 * whole settlement. naechstesJahr also calls abrechnen, so its order of steps serves both windows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Buch_1_2
{
    /// <summary>
    /// Abrechnung eines Kontos: seine Soll- und Habenbuchungen mit den Überträgen seiner
    /// Unterkonten, die Summen und der Saldo, für Beträge und Anzahl.
    /// </summary>
    public class frmAbrechnung : Form
    {
        private System.ComponentModel.Container components = null;
        private Label lblKonto;
        private ComboBox cmbKonto;
        private Label lblSoll;
        private Label lblHaben;
        private DataGridView grdSoll;
        private DataGridView grdHaben;
        private Label lblSummeSoll;
        private Label lblSummeHaben;
        private Label lblSaldo;
        private Label lblAnzahlSoll;
        private Label lblAnzahlHaben;
        private Label lblSaldoAnzahl;
        private TextBox txtSummeSoll;
        private TextBox txtSummeHaben;
        private TextBox txtSaldo;
        private TextBox txtAnzahlSoll;
        private TextBox txtAnzahlHaben;
        private TextBox txtSaldoAnzahl;
        private Button cmdSchliessen;

        /// <summary>
        /// True while abrechnenKonto refills cmbKonto, so the SelectedIndexChanged events raised by
        /// Clear and by setting SelectedIndex do not start a second, nested settlement.
        /// </summary>
        private bool blEinlesen = false;

        /// <summary>
        /// Rechnet gleich das Konto ab, auf das AccountService.holenStart() zeigt, und meldet mit
        /// setFehlAbrech, ob das möglich war.
        /// </summary>
        public frmAbrechnung()
        {
            InitializeComponent();
            // setFehlAbrech receives true when the settlement failed, either because the account
            // file could not be read or because the start index is out of range.
            AccountService.setFehlAbrech(abrechnenKonto(AccountService.holenStart()) == false);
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
            this.lblKonto = new System.Windows.Forms.Label();
            this.cmbKonto = new System.Windows.Forms.ComboBox();
            this.lblSoll = new System.Windows.Forms.Label();
            this.lblHaben = new System.Windows.Forms.Label();
            this.grdSoll = new System.Windows.Forms.DataGridView();
            this.grdHaben = new System.Windows.Forms.DataGridView();
            this.lblSummeSoll = new System.Windows.Forms.Label();
            this.lblSummeHaben = new System.Windows.Forms.Label();
            this.lblSaldo = new System.Windows.Forms.Label();
            this.lblAnzahlSoll = new System.Windows.Forms.Label();
            this.lblAnzahlHaben = new System.Windows.Forms.Label();
            this.lblSaldoAnzahl = new System.Windows.Forms.Label();
            this.txtSummeSoll = new System.Windows.Forms.TextBox();
            this.txtSummeHaben = new System.Windows.Forms.TextBox();
            this.txtSaldo = new System.Windows.Forms.TextBox();
            this.txtAnzahlSoll = new System.Windows.Forms.TextBox();
            this.txtAnzahlHaben = new System.Windows.Forms.TextBox();
            this.txtSaldoAnzahl = new System.Windows.Forms.TextBox();
            this.cmdSchliessen = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdSoll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHaben)).BeginInit();
            this.SuspendLayout();
            // 
            // lblKonto, cmbKonto
            // 
            this.lblKonto.Location = new System.Drawing.Point(12, 15);
            this.lblKonto.Size = new System.Drawing.Size(60, 20);
            this.lblKonto.Text = "Konto";
            this.cmbKonto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKonto.Location = new System.Drawing.Point(80, 12);
            this.cmbKonto.Name = "cmbKonto";
            this.cmbKonto.Size = new System.Drawing.Size(300, 21);
            this.cmbKonto.SelectedIndexChanged += new System.EventHandler(this.cmbKonto_SelectedIndexChanged);
            // 
            // lblSoll, grdSoll, lblHaben, grdHaben
            // 
            this.lblSoll.Location = new System.Drawing.Point(12, 45);
            this.lblSoll.Size = new System.Drawing.Size(200, 20);
            this.lblSoll.Text = "Soll";
            this.lblHaben.Location = new System.Drawing.Point(512, 45);
            this.lblHaben.Size = new System.Drawing.Size(200, 20);
            this.lblHaben.Text = "Haben";
            gridAnlegen(this.grdSoll, "grdSoll", 12);
            gridAnlegen(this.grdHaben, "grdHaben", 512);
            // 
            // Summen und Salden
            // 
            summeAnlegen(this.lblSummeSoll, "Summe Soll", this.txtSummeSoll, 12, 370);
            summeAnlegen(this.lblAnzahlSoll, "Anzahl Soll", this.txtAnzahlSoll, 12, 396);
            summeAnlegen(this.lblSummeHaben, "Summe Haben", this.txtSummeHaben, 512, 370);
            summeAnlegen(this.lblAnzahlHaben, "Anzahl Haben", this.txtAnzahlHaben, 512, 396);
            summeAnlegen(this.lblSaldo, "Saldo", this.txtSaldo, 12, 430);
            summeAnlegen(this.lblSaldoAnzahl, "Saldo Anzahl", this.txtSaldoAnzahl, 512, 430);
            // 
            // cmdSchliessen
            // 
            this.cmdSchliessen.Location = new System.Drawing.Point(880, 470);
            this.cmdSchliessen.Name = "cmdSchliessen";
            this.cmdSchliessen.Size = new System.Drawing.Size(120, 28);
            this.cmdSchliessen.Text = "Schließen";
            this.cmdSchliessen.UseVisualStyleBackColor = true;
            this.cmdSchliessen.Click += new System.EventHandler(this.cmdSchliessen_Click);
            // 
            // frmAbrechnung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1012, 510);
            this.Controls.Add(this.lblKonto);
            this.Controls.Add(this.cmbKonto);
            this.Controls.Add(this.lblSoll);
            this.Controls.Add(this.lblHaben);
            this.Controls.Add(this.grdSoll);
            this.Controls.Add(this.grdHaben);
            this.Controls.Add(this.cmdSchliessen);
            this.Name = "frmAbrechnung";
            this.Text = "Abrechnung";
            ((System.ComponentModel.ISupportInitialize)(this.grdSoll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHaben)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Both grids get the same seven columns, in the order abrechnenKonto passes values to
        /// Rows.Add. breiten needs exactly one width per column, or Columns[i] fails. The widths
        /// add up to 485 pixels, which fits the 488-pixel-wide grid.
        /// </summary>
        private void gridAnlegen(DataGridView grid, string name, int x)
        {
            grid.AllowUserToAddRows = false;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid.Columns.Add("Nr", "Nr");
            grid.Columns.Add("Datum", "Datum");
            grid.Columns.Add("Anzahl", "Anzahl");
            grid.Columns.Add("KgLSt", "Kg/L/St");
            grid.Columns.Add("Text", "Text");
            grid.Columns.Add("Gegenkonto", "Gegenkonto");
            grid.Columns.Add("Betrag", "Betrag");
            int[] breiten = { 40, 75, 55, 50, 125, 70, 70 };
            for (int i = 0; i < breiten.Length; i++)
            {
                grid.Columns[i].Width = breiten[i];
            }
            grid.Location = new System.Drawing.Point(x, 65);
            grid.Name = name;
            grid.Size = new System.Drawing.Size(488, 295);
        }

        /// <summary>
        /// The label sits 3 pixels lower than its field so the texts line up. For x = 512 and y =
        /// 370, the label is at (512, 373) and the field at (622, 370). Both are added to Controls
        /// here, which is why InitializeComponent does not add the total fields itself.
        /// </summary>
        private void summeAnlegen(Label beschriftung, string text, TextBox feld, int x, int y)
        {
            beschriftung.Location = new System.Drawing.Point(x, y + 3);
            beschriftung.Size = new System.Drawing.Size(100, 20);
            beschriftung.Text = text;
            feld.Location = new System.Drawing.Point(x + 110, y);
            feld.ReadOnly = true;
            feld.Size = new System.Drawing.Size(120, 20);
            feld.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Controls.Add(beschriftung);
            this.Controls.Add(feld);
        }

        /// <summary>
        /// Rechnet das Konto an der Stelle index ab und zeigt es an; false, wenn es das Konto nicht gibt.
        /// </summary>
        private bool abrechnenKonto(int index)
        {
            int i, anz;
            string konto;
            // The string "false" is the signal that the account file could not be read.
            string konten = AccountService.oeffnenDatei(AccountService.oeffnenSystem());

            if (konten == "false")
            {
                AccountService.check(6);
                return false;
            }
            // The count is one more than the number of accounts, so valid indices run from 0 to
            // anz - 2. For example, with 3 accounts anz is 4, indices 0 to 2 are accepted and 3 is
            // rejected.
            anz = AccountService.stringTeilenSaetze(konten);
            if (index < 0 || index > anz - 2)
            {
                return false;
            }
            konto = AccountService.holenKontonummer(index);

            // Without this flag, Clear and the SelectedIndex assignment would re-enter
            // cmbKonto_SelectedIndexChanged, which would call setStart and abrechnenKonto again.
            blEinlesen = true;
            cmbKonto.Items.Clear();
            for (i = 0; i < anz - 1; i++)
            {
                cmbKonto.Items.Add(AccountService.holenKontonummer(i) + " " + AccountService.holenKonto(i));
            }
            cmbKonto.SelectedIndex = index;
            blEinlesen = false;

            // Must run before the grids are filled, because the loops below read the static data
            // that abrechnen has just computed.
            abrechnen(konto, anz);

            grdSoll.Rows.Clear();
            for (i = 0; i < DebitAccount.suchenAnzahl(); i++)
            {
                grdSoll.Rows.Add(DebitAccount.holenBuchungsnummer(i), DebitAccount.holenDatum(i), DebitAccount.holenAnzahl(i), DebitAccount.holenKgStL(i),
                    DebitAccount.holenText(i), DebitAccount.holenHaben(i), DebitAccount.holenBetrag(i).Trim());
            }
            grdHaben.Rows.Clear();
            for (i = 0; i < Abrechnungskonto_Haben_2.suchenAnzahl(); i++)
            {
                grdHaben.Rows.Add(Abrechnungskonto_Haben_2.holenBuchungsnummer(i), Abrechnungskonto_Haben_2.holenDatum(i), Abrechnungskonto_Haben_2.holenAnzahl(i).Trim(),
                    Abrechnungskonto_Haben_2.holenKgStL(i), Abrechnungskonto_Haben_2.holenText(i), Abrechnungskonto_Haben_2.holenSoll(i), Abrechnungskonto_Haben_2.holenBetrag(i).Trim());
            }

            // TotalAccount is read at the same index as the account list. The "0.00" format
            // follows the de-DE culture set in Program.Main, so 1234.5 is shown as "1234,50".
            txtSummeSoll.Text = String.Format("{0:0.00}", TotalAccount.holenSummeSoll(index));
            txtSummeHaben.Text = String.Format("{0:0.00}", TotalAccount.holenSummeHaben(index));
            txtAnzahlSoll.Text = String.Format("{0:0.00}", TotalAccount.holenSummeAnzSoll(index));
            txtAnzahlHaben.Text = String.Format("{0:0.00}", TotalAccount.holenSummeAnzHaben(index));
            // Der Saldo steht auf der Seite der größeren Summe.
            if (TotalAccount.holenSaldoSoll(index) > TotalAccount.holenSaldoHaben(index))
            {
                lblSaldo.Text = "Saldo Soll";
                txtSaldo.Text = String.Format("{0:0.00}", TotalAccount.holenSaldoSoll(index));
            }
            else
            {
                // Equal saldos, for example 0 and 0, land here and are shown as "Saldo Haben".
                lblSaldo.Text = "Saldo Haben";
                txtSaldo.Text = String.Format("{0:0.00}", TotalAccount.holenSaldoHaben(index));
            }
            // Shows the larger of the two quantity saldos without naming its side, followed by the
            // unit. For example, 12 and 0 with unit "kg" give "12,00 kg".
            txtSaldoAnzahl.Text = String.Format("{0:0.00} {1}", Math.Max(TotalAccount.holenSaldoAnzSoll(index), TotalAccount.holenSaldoAnzHaben(index)), TotalAccount.holenKg_l_st_ges(index));
            return true;
        }

        /// <summary>
        /// Rechnet das Konto mit seinen Unterkonten ab, dieselbe Folge wie in Statistik: Level,
        /// Unterkonten, Überträge, dann Soll, Haben und die Summen in TotalAccount. anz ist die Zahl
        /// aus AccountService.stringTeilenSaetze.
        /// </summary>
        internal static void abrechnen(string konto, int anz)
        {
            // The number of bookings is read from the journal file before any plan data is built.
            int anzBuchungen = BookingService.stringTeilenSaetzeBu(BookingService.oeffnenDateiBu(BookingService.oeffnenSystemBu()));
            // setLevel must run before suchenLevel, and the list from setListeAbrKto must exist
            // before AccountPlan.abrechnen. anz - 1 is the number of accounts.
            AccountPlan.setLevel(anz);
            int level = AccountPlan.suchenLevel(konto);
            int liste = AccountPlan.setListeAbrKto(konto, level, anz, 0);
            int anzahl = AccountPlan.abrechnen(liste, anzBuchungen, anz - 1);
            // The count from AccountPlan.abrechnen limits both sides, and TotalAccount sums the
            // list only after Soll and Haben have been filled.
            DebitAccount.setSollAbrKto(anzahl, konto, 0);
            Abrechnungskonto_Haben_2.setHabenAbrKto(anzahl, konto);
            TotalAccount.setDatenAbrKonten(liste);
        }

        private void cmbKonto_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (blEinlesen == true)
            {
                return;
            }
            // The index comes from the list abrechnenKonto just filled from the account file, so
            // it normally lies within 0 to anz - 2.
            AccountService.setStart(cmbKonto.SelectedIndex);
            abrechnenKonto(cmbKonto.SelectedIndex);
        }

        private void cmdSchliessen_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
