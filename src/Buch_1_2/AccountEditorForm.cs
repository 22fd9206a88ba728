/*
 * Edits the chart of accounts one record at a time through AccountService. Every navigation,
 * search, save, delete and unlink step first rereads the account file with einlesenKonten, so
 * intAnzahl and the service's records are current before an index is used. anzeigenKonto fills the
 * fields for one index, keeps it in range and stores it in intDatensatz; saves, deletes and
 * unlinking then act on that index. Neu clears the fields and sets blNeu, which sends Speichern to
 * kontoNeu instead of kontoAendernAnzeige. pruefenPaar and pruefenEingaben check the input, and
 * each rejection returns the result of AccountService.check for a message number.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Buch_1_2
{
    /// <summary>
    /// Bearbeiten des Kontenplans: blättern und suchen, Konten neu anlegen, ändern und löschen, auch
    /// als verbundenes Paar eines wirtschaftlichen ("wy") und eines ideellen ("iy") Kontos.
    /// </summary>
    public class AccountEditorForm : Form
    {
        private System.ComponentModel.Container components = null;
        private Label lblKontonummer;
        private Label lblKonto;
        private Label lblAbrechnungskonto;
        private Label lblKontenart;
        private Label lblKgLSt;
        private Label lblKontengruppe;
        private Label lblAbschrArt;
        private Label lblAbschrBetrag;
        private Label lblAbschrBeginn;
        private Label lblAbschrDauer;
        private Label lblAbschrProzente;
        private Label lblPosition;
        private TextBox txtKontonummer;
        private TextBox txtKonto;
        private TextBox txtAbrechnungskonto;
        private ComboBox cmbKontenart;
        private ComboBox cmbKgLSt;
        private ComboBox cmbKontengruppe;
        private ComboBox cmbAbschrArt;
        private TextBox txtAbschrBetrag;
        private TextBox txtAbschrBeginn;
        private TextBox txtAbschrDauer;
        private TextBox txtAbschrProzente;
        private GroupBox groupBoxKorr;
        private CheckBox chkKorr;
        private Label lblKontonummerI;
        private Label lblKontoI;
        private Label lblAbrechnungskontoI;
        private TextBox txtKontonummerI;
        private TextBox txtKontoI;
        private TextBox txtAbrechnungskontoI;
        private Button cmdVerbindungAufheben;
        private Button cmdErster;
        private Button cmdZurueck;
        private Button cmdVor;
        private Button cmdLetzter;
        private TextBox txtSuchen;
        private Button cmdSuchen;
        private Button cmdNeu;
        private Button cmdSpeichern;
        private Button cmdLoeschen;
        private Button cmdSchliessen;

        // Index des angezeigten Kontos und Anzahl aus stringTeilenSaetze (Konten plus eins)
        private int intDatensatz;
        /// <summary>
        /// Valid indices are therefore 0 to intAnzahl - 2, and a value below 2 means there are no
        /// accounts to show.
        /// </summary>
        private int intAnzahl;
        /// <summary>
        /// True only from a click on Neu until the next anzeigenKonto call. It decides whether
        /// Speichern creates or changes an account, and it blocks Löschen.
        /// </summary>
        private bool blNeu = false;

        /// <summary>
        /// The controls must exist before the file is read and the first account is shown. If the
        /// index from holenStart is out of range, anzeigenKonto falls back to account 0.
        /// </summary>
        public AccountEditorForm()
        {
            InitializeComponent();
            einlesenKonten();
            anzeigenKonto(AccountService.holenStart());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// feldAnordnen places and adds the eleven account rows and knopfAnordnen places and adds
        /// the buttons, so only the group box, lblPosition and txtSuchen are added at the end.
        /// cmbKontengruppe keeps the editable default style, so it also takes free text; the other
        /// three combo boxes accept only listed items.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblKontonummer = new System.Windows.Forms.Label();
            this.lblKonto = new System.Windows.Forms.Label();
            this.lblAbrechnungskonto = new System.Windows.Forms.Label();
            this.lblKontenart = new System.Windows.Forms.Label();
            this.lblKgLSt = new System.Windows.Forms.Label();
            this.lblKontengruppe = new System.Windows.Forms.Label();
            this.lblAbschrArt = new System.Windows.Forms.Label();
            this.lblAbschrBetrag = new System.Windows.Forms.Label();
            this.lblAbschrBeginn = new System.Windows.Forms.Label();
            this.lblAbschrDauer = new System.Windows.Forms.Label();
            this.lblAbschrProzente = new System.Windows.Forms.Label();
            this.lblPosition = new System.Windows.Forms.Label();
            this.txtKontonummer = new System.Windows.Forms.TextBox();
            this.txtKonto = new System.Windows.Forms.TextBox();
            this.txtAbrechnungskonto = new System.Windows.Forms.TextBox();
            this.cmbKontenart = new System.Windows.Forms.ComboBox();
            this.cmbKgLSt = new System.Windows.Forms.ComboBox();
            this.cmbKontengruppe = new System.Windows.Forms.ComboBox();
            this.cmbAbschrArt = new System.Windows.Forms.ComboBox();
            this.txtAbschrBetrag = new System.Windows.Forms.TextBox();
            this.txtAbschrBeginn = new System.Windows.Forms.TextBox();
            this.txtAbschrDauer = new System.Windows.Forms.TextBox();
            this.txtAbschrProzente = new System.Windows.Forms.TextBox();
            this.groupBoxKorr = new System.Windows.Forms.GroupBox();
            this.chkKorr = new System.Windows.Forms.CheckBox();
            this.lblKontonummerI = new System.Windows.Forms.Label();
            this.lblKontoI = new System.Windows.Forms.Label();
            this.lblAbrechnungskontoI = new System.Windows.Forms.Label();
            this.txtKontonummerI = new System.Windows.Forms.TextBox();
            this.txtKontoI = new System.Windows.Forms.TextBox();
            this.txtAbrechnungskontoI = new System.Windows.Forms.TextBox();
            this.cmdVerbindungAufheben = new System.Windows.Forms.Button();
            this.cmdErster = new System.Windows.Forms.Button();
            this.cmdZurueck = new System.Windows.Forms.Button();
            this.cmdVor = new System.Windows.Forms.Button();
            this.cmdLetzter = new System.Windows.Forms.Button();
            this.txtSuchen = new System.Windows.Forms.TextBox();
            this.cmdSuchen = new System.Windows.Forms.Button();
            this.cmdNeu = new System.Windows.Forms.Button();
            this.cmdSpeichern = new System.Windows.Forms.Button();
            this.cmdLoeschen = new System.Windows.Forms.Button();
            this.cmdSchliessen = new System.Windows.Forms.Button();
            this.groupBoxKorr.SuspendLayout();
            this.SuspendLayout();
            // 
            // Beschriftungen und Eingabefelder des Kontos, je eine Zeile
            // 
            feldAnordnen(this.lblKontonummer, "Kontonummer", this.txtKontonummer, 0);
            feldAnordnen(this.lblKonto, "Kontenbezeichnung", this.txtKonto, 1);
            feldAnordnen(this.lblAbrechnungskonto, "Abrechnungskonto", this.txtAbrechnungskonto, 2);
            feldAnordnen(this.lblKontenart, "Kontenart", this.cmbKontenart, 3);
            feldAnordnen(this.lblKgLSt, "Kg/L/St", this.cmbKgLSt, 4);
            feldAnordnen(this.lblKontengruppe, "Kontengruppe", this.cmbKontengruppe, 5);
            feldAnordnen(this.lblAbschrArt, "Abschreibungsart", this.cmbAbschrArt, 6);
            feldAnordnen(this.lblAbschrBetrag, "Abschreibungsbetrag", this.txtAbschrBetrag, 7);
            feldAnordnen(this.lblAbschrBeginn, "Abschreibungsbeginn (Jahr)", this.txtAbschrBeginn, 8);
            feldAnordnen(this.lblAbschrDauer, "Abschreibungsdauer (Jahre)", this.txtAbschrDauer, 9);
            feldAnordnen(this.lblAbschrProzente, "Abschreibungsprozente", this.txtAbschrProzente, 10);
            this.cmbKontenart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKontenart.Items.AddRange(new object[] { "Aktiva", "Passiva", "Ertrag", "Aufwand", "Anfangsbilanz", "Schlussbilanz" });
            this.cmbKgLSt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKgLSt.Items.AddRange(new object[] { "", "kg", "l", "Stück" });
            this.cmbKontengruppe.Items.AddRange(new object[] { "Anlagenkonto/Bestandskonto", "Finanzkonto", "Vorratskonto", "Aufwandskonto", "Ertragskonto", "Kostenstellenkonto", "Kostenträgerkonto", "Festes Konto" });
            this.cmbAbschrArt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAbschrArt.Items.AddRange(new object[] { "", "linear", "degressiv", "Betrag" });
            // 
            // lblPosition
            // 
            this.lblPosition.Location = new System.Drawing.Point(20, 312);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(150, 20);
            // 
            // groupBoxKorr
            // 
            this.groupBoxKorr.Controls.Add(this.chkKorr);
            this.groupBoxKorr.Controls.Add(this.lblKontonummerI);
            this.groupBoxKorr.Controls.Add(this.txtKontonummerI);
            this.groupBoxKorr.Controls.Add(this.lblKontoI);
            this.groupBoxKorr.Controls.Add(this.txtKontoI);
            this.groupBoxKorr.Controls.Add(this.lblAbrechnungskontoI);
            this.groupBoxKorr.Controls.Add(this.txtAbrechnungskontoI);
            this.groupBoxKorr.Controls.Add(this.cmdVerbindungAufheben);
            this.groupBoxKorr.Location = new System.Drawing.Point(420, 12);
            this.groupBoxKorr.Name = "groupBoxKorr";
            this.groupBoxKorr.Size = new System.Drawing.Size(330, 170);
            this.groupBoxKorr.Text = "Korrespondierendes Konto (ideell)";
            // 
            // chkKorr
            // 
            this.chkKorr.Location = new System.Drawing.Point(10, 20);
            this.chkKorr.Name = "chkKorr";
            this.chkKorr.Size = new System.Drawing.Size(310, 20);
            this.chkKorr.Text = "Konto wirtschaftlich mit ideellem Konto anlegen";
            this.lblKontonummerI.Location = new System.Drawing.Point(10, 50);
            this.lblKontonummerI.Size = new System.Drawing.Size(130, 20);
            this.lblKontonummerI.Text = "Kontonummer ideell";
            this.txtKontonummerI.Location = new System.Drawing.Point(150, 48);
            this.txtKontonummerI.Name = "txtKontonummerI";
            this.txtKontonummerI.Size = new System.Drawing.Size(170, 20);
            this.lblKontoI.Location = new System.Drawing.Point(10, 76);
            this.lblKontoI.Size = new System.Drawing.Size(130, 20);
            this.lblKontoI.Text = "Bezeichnung ideell";
            this.txtKontoI.Location = new System.Drawing.Point(150, 74);
            this.txtKontoI.Name = "txtKontoI";
            this.txtKontoI.Size = new System.Drawing.Size(170, 20);
            this.lblAbrechnungskontoI.Location = new System.Drawing.Point(10, 102);
            this.lblAbrechnungskontoI.Size = new System.Drawing.Size(130, 20);
            this.lblAbrechnungskontoI.Text = "Abrechnungskonto ideell";
            this.txtAbrechnungskontoI.Location = new System.Drawing.Point(150, 100);
            this.txtAbrechnungskontoI.Name = "txtAbrechnungskontoI";
            this.txtAbrechnungskontoI.Size = new System.Drawing.Size(170, 20);
            this.cmdVerbindungAufheben.Location = new System.Drawing.Point(150, 132);
            this.cmdVerbindungAufheben.Name = "cmdVerbindungAufheben";
            this.cmdVerbindungAufheben.Size = new System.Drawing.Size(170, 26);
            this.cmdVerbindungAufheben.Text = "Verbindung aufheben";
            this.cmdVerbindungAufheben.Click += new System.EventHandler(this.cmdVerbindungAufheben_Click);
            // 
            // Blättern und Suchen
            // 
            knopfAnordnen(this.cmdErster, "|<", 20, 340, 40, new System.EventHandler(this.cmdErster_Click));
            knopfAnordnen(this.cmdZurueck, "<", 65, 340, 40, new System.EventHandler(this.cmdZurueck_Click));
            knopfAnordnen(this.cmdVor, ">", 110, 340, 40, new System.EventHandler(this.cmdVor_Click));
            knopfAnordnen(this.cmdLetzter, ">|", 155, 340, 40, new System.EventHandler(this.cmdLetzter_Click));
            this.txtSuchen.Location = new System.Drawing.Point(220, 342);
            this.txtSuchen.Name = "txtSuchen";
            this.txtSuchen.Size = new System.Drawing.Size(90, 20);
            knopfAnordnen(this.cmdSuchen, "Suchen", 315, 340, 80, new System.EventHandler(this.cmdSuchen_Click));
            // 
            // Neu, Speichern, Löschen, Schließen
            // 
            knopfAnordnen(this.cmdNeu, "Neu", 420, 200, 160, new System.EventHandler(this.cmdNeu_Click));
            knopfAnordnen(this.cmdSpeichern, "Speichern", 590, 200, 160, new System.EventHandler(this.cmdSpeichern_Click));
            knopfAnordnen(this.cmdLoeschen, "Löschen", 420, 240, 160, new System.EventHandler(this.cmdLoeschen_Click));
            knopfAnordnen(this.cmdSchliessen, "Schließen", 590, 340, 160, new System.EventHandler(this.cmdSchliessen_Click));
            // 
            // AccountEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 380);
            this.Controls.Add(this.groupBoxKorr);
            this.Controls.Add(this.lblPosition);
            this.Controls.Add(this.txtSuchen);
            this.Name = "AccountEditorForm";
            this.Text = "AccountEditorForm";
            this.groupBoxKorr.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Rows are 26 pixels apart and each label sits 3 pixels below its field. For example, row
        /// 10 puts the label at y = 15 + 260 = 275 and the field at y = 272, above lblPosition at
        /// 312.
        /// </summary>
        private void feldAnordnen(Label beschriftung, string text, Control feld, int zeile)
        {
            beschriftung.Location = new System.Drawing.Point(20, 15 + zeile * 26);
            beschriftung.Size = new System.Drawing.Size(160, 20);
            beschriftung.Text = text;
            feld.Location = new System.Drawing.Point(190, 12 + zeile * 26);
            feld.Size = new System.Drawing.Size(210, 20);
            this.Controls.Add(beschriftung);
            this.Controls.Add(feld);
        }

        /// <summary>
        /// The handler is attached here with +=, so each button must pass through this method only
        /// once; a second pass would make its handler run twice per click.
        /// </summary>
        private void knopfAnordnen(Button knopf, string text, int x, int y, int breite, EventHandler klick)
        {
            knopf.Location = new System.Drawing.Point(x, y);
            knopf.Size = new System.Drawing.Size(breite, 26);
            knopf.Text = text;
            knopf.UseVisualStyleBackColor = true;
            knopf.Click += klick;
            this.Controls.Add(knopf);
        }

        /// <summary>
        /// Liest die Kontendatei neu ein; intAnzahl ist danach die Anzahl der Konten plus eins.
        /// </summary>
        private void einlesenKonten()
        {
            // The count from stringTeilenSaetze is stored in intAnzahl. The later holen and suchen
            // calls index into what the service read, so this must run again whenever the file may
            // have changed.
            string inhalt = AccountService.oeffnenDatei(AccountService.oeffnenSystem());
            intAnzahl = AccountService.stringTeilenSaetze(inhalt);
        }

        /// <summary>
        /// Zeigt das Konto an der Stelle i, bei einem verbundenen Paar auch das andere Konto.
        /// </summary>
        private void anzeigenKonto(int i)
        {
            string prozente;
            string korrKonto = "";
            int korr;

            // Showing any record ends new-account mode and locks the pair checkbox, which only
            // cmdNeu unlocks.
            blNeu = false;
            chkKorr.Enabled = false;
            // With fewer than two records there is no account, so the fields are cleared and
            // intDatensatz keeps its old value.
            if (intAnzahl < 2)
            {
                leerenFelder();
                lblPosition.Text = "keine Konten";
                return;
            }
            // Any index outside 0 to intAnzahl - 2 shows the first account. For example, with
            // intAnzahl 5 (four accounts), index 4 or -1 both show index 0.
            if (i < 0 || i > intAnzahl - 2)
            {
                i = 0;
            }
            intDatensatz = i;
            txtKontonummer.Text = AccountService.holenKontonummer(i);
            txtKonto.Text = AccountService.holenKonto(i);
            txtAbrechnungskonto.Text = AccountService.holenAbrechnungskonto(i);
            cmbKontenart.Text = AccountService.holenKontenart(i);
            cmbKgLSt.Text = AccountService.holenKg_l_st(i);
            cmbKontengruppe.Text = AccountService.holenKontengruppe(i);
            cmbAbschrArt.Text = AccountService.holenAbschrArt(i);
            txtAbschrBetrag.Text = AccountService.holenAbschrBetrag(i);
            txtAbschrBeginn.Text = AccountService.holenAbschrBeginn(i);
            txtAbschrDauer.Text = AccountService.holenAbschrDauer(i);
            prozente = AccountService.holenAbschrProzente(i);

            // Das Prozentfeld eines Paares trägt die Kennung "wy" bzw. "iy" statt Prozenten.
            korr = AccountService.check_ob_korr(intAnzahl, txtKontonummer.Text);
            // The result of check_ob_korr picks the partner lookup: 0 uses suchKorrKontoI, 1 uses
            // suchKorrKontoW, and 2 marks an unpaired account, for which korrKonto stays empty.
            if (korr == 0)
            {
                korrKonto = AccountService.suchKorrKontoI(intAnzahl - 1, txtKontonummer.Text);
            }
            if (korr == 1)
            {
                korrKonto = AccountService.suchKorrKontoW(intAnzahl - 1, txtKontonummer.Text);
            }
            // For a pair, the box is ticked and the percent field is blanked, so the pair tag is
            // never shown as a percentage.
            chkKorr.Checked = korr != 2;
            txtAbschrProzente.Text = korr != 2 ? "" : prozente;
            txtKontonummerI.Text = korrKonto;
            txtKontoI.Text = "";
            txtAbrechnungskontoI.Text = "";
            // The partner's name and clearing account are found by its number through
            // suchenIndexKonto. That call gets intAnzahl, while the suchKorrKonto calls above get
            // intAnzahl - 1.
            if (korrKonto != "")
            {
                int k = AccountService.suchenIndexKonto(intAnzahl, korrKonto);
                txtKontoI.Text = AccountService.holenKonto(k);
                txtAbrechnungskontoI.Text = AccountService.holenAbrechnungskonto(k);
            }
            cmdVerbindungAufheben.Enabled = korr != 2;
            // The position is shown counting from one. For example, i = 0 with intAnzahl 5 reads
            // "Konto 1 von 4".
            lblPosition.Text = "Konto " + (i + 1) + " von " + (intAnzahl - 1);
        }

        /// <summary>
        /// Item 0 of cmbKgLSt and cmbAbschrArt is the empty entry, so those two show blank.
        /// cmbKontenart has no empty entry, so it is set to -1 (no selection) instead.
        /// </summary>
        private void leerenFelder()
        {
            txtKontonummer.Text = "";
            txtKonto.Text = "";
            txtAbrechnungskonto.Text = "";
            cmbKontenart.SelectedIndex = -1;
            cmbKgLSt.SelectedIndex = 0;
            cmbKontengruppe.Text = "";
            cmbAbschrArt.SelectedIndex = 0;
            txtAbschrBetrag.Text = "";
            txtAbschrBeginn.Text = "";
            txtAbschrDauer.Text = "";
            txtAbschrProzente.Text = "";
            chkKorr.Checked = false;
            txtKontonummerI.Text = "";
            txtKontoI.Text = "";
            txtAbrechnungskontoI.Text = "";
        }

        private void cmdErster_Click(object sender, EventArgs e)
        {
            // Each navigation button rereads the file first, so the index matches any changes
            // saved in the meantime.
            einlesenKonten();
            anzeigenKonto(0);
        }

        private void cmdZurueck_Click(object sender, EventArgs e)
        {
            einlesenKonten();
            // Stepping back stops at index 0.
            anzeigenKonto(Math.Max(intDatensatz - 1, 0));
        }

        private void cmdVor_Click(object sender, EventArgs e)
        {
            einlesenKonten();
            // Stepping forward stops at intAnzahl - 2, the last account.
            anzeigenKonto(Math.Min(intDatensatz + 1, intAnzahl - 2));
        }

        private void cmdLetzter_Click(object sender, EventArgs e)
        {
            einlesenKonten();
            // With no accounts this index is zero or less, and anzeigenKonto returns before using
            // it.
            anzeigenKonto(intAnzahl - 2);
        }

        private void cmdSuchen_Click(object sender, EventArgs e)
        {
            string nummer = txtSuchen.Text;
            // An empty entry is rejected with message 21.
            if (nummer == "")
            {
                AccountService.check(21);
                return;
            }
            // Here a false result from checkKontonummer rejects the search with message 8, the
            // opposite sense from its use in kontoNeu and pruefenPaar.
            if (AccountService.checkKontonummer(nummer) == false)
            {
                AccountService.check(8);
                return;
            }
            einlesenKonten();
            // If suchenDatensatz returns an index outside the valid range, anzeigenKonto shows
            // account 0.
            anzeigenKonto(AccountService.suchenDatensatz(nummer));
        }

        private void cmdNeu_Click(object sender, EventArgs e)
        {
            // Only the form is cleared; nothing is written until Speichern. Navigating before that
            // ends new mode through anzeigenKonto.
            leerenFelder();
            blNeu = true;
            chkKorr.Enabled = true;
            cmdVerbindungAufheben.Enabled = false;
            lblPosition.Text = "neues Konto";
            txtKontonummer.Focus();
        }

        private void cmdSpeichern_Click(object sender, EventArgs e)
        {
            // After a rejected new account, message 17 follows the failing check's own message.
            // blNeu stays true, so the user can correct the input and save again.
            if (blNeu == true)
            {
                if (kontoNeu() == false)
                {
                    AccountService.check(17);
                }
                return;
            }
            kontoAendernAnzeige();
        }

        /// <summary>
        /// Prüft die Eingaben des Kontos; false, sobald eine Meldung gezeigt wurde. Die Nummer,
        /// Bezeichnung und das Abrechnungskonto eines Paares prüft pruefenPaar.
        /// </summary>
        private bool pruefenEingaben(bool paar)
        {
            string abrechnungskonto = txtAbrechnungskonto.Text;
            string kontenart = cmbKontenart.Text;
            string abschrArt = cmbAbschrArt.Text;
            // Includes the three partner fields, so they are checked even for a single account.
            Control[] felder = { txtKontonummer, txtKonto, txtAbrechnungskonto, cmbKontengruppe, txtAbschrBetrag, txtAbschrBeginn, txtAbschrDauer, txtAbschrProzente, txtKontonummerI, txtKontoI, txtAbrechnungskontoI };

            // kontoNeu runs pruefenPaar before this for a pair, so these four checks are not
            // repeated then.
            if (paar == false)
            {
                if (txtKontonummer.Text == "")
                {
                    txtKontonummer.Focus();
                    return AccountService.check(1);
                }
                if (txtKonto.Text == "")
                {
                    txtKonto.Focus();
                    return AccountService.check(2);
                }
                // Nur Anfangs- und Schlussbilanz haben kein Abrechnungskonto.
                if (abrechnungskonto == "" && kontenart != "Anfangsbilanz" && kontenart != "Schlussbilanz")
                {
                    txtAbrechnungskonto.Focus();
                    return AccountService.check(3);
                }
                // A true result from checkAbrechnungskonto rejects the entry.
                if (abrechnungskonto != "" && AccountService.checkAbrechnungskonto(abrechnungskonto) == true)
                {
                    txtAbrechnungskonto.Focus();
                    return AccountService.check(5);
                }
            }
            // The first field for which checkTrennzeichenT returns true gets focus and message 7.
            foreach (Control feld in felder)
            {
                if (AccountService.checkTrennzeichenT(feld.Text) == true)
                {
                    feld.Focus();
                    return AccountService.check(7);
                }
            }
            // Depreciation rules, in order: the group "Anlagenkonto/Bestandskonto" needs a method;
            // linear and Betrag need an amount; linear also needs a start and a duration;
            // degressiv needs percentages unless it is a pair, whose percent field holds the pair
            // tag.
            if (cmbKontengruppe.Text == "Anlagenkonto/Bestandskonto" && abschrArt == "")
            {
                cmbAbschrArt.Focus();
                return AccountService.check(12);
            }
            if ((abschrArt == "linear" || abschrArt == "Betrag") && txtAbschrBetrag.Text == "")
            {
                txtAbschrBetrag.Focus();
                return AccountService.check(13);
            }
            if (abschrArt == "linear" && txtAbschrBeginn.Text == "")
            {
                txtAbschrBeginn.Focus();
                return AccountService.check(14);
            }
            if (abschrArt == "linear" && txtAbschrDauer.Text == "")
            {
                txtAbschrDauer.Focus();
                return AccountService.check(15);
            }
            if (abschrArt == "degressiv" && paar == false && txtAbschrProzente.Text == "")
            {
                txtAbschrProzente.Focus();
                return AccountService.check(16);
            }
            return true;
        }

        /// <summary>
        /// Prüft ein neues Paar: das wirtschaftliche Konto in den Kontenfeldern, das ideelle im
        /// Rahmen "Korrespondierendes Konto"; beide Nummern unterscheiden sich nur in der letzten Stelle.
        /// </summary>
        private bool pruefenPaar()
        {
            string nummerW = txtKontonummer.Text;
            string nummerI = txtKontonummerI.Text;

            // Checks run in a fixed order, so only one problem is reported at a time. Unlike
            // pruefenEingaben, no field gets focus here.
            if (nummerW == "")
            {
                return AccountService.check(25);
            }
            if (txtKonto.Text == "")
            {
                return AccountService.check(27);
            }
            if (txtAbrechnungskonto.Text == "")
            {
                return AccountService.check(28);
            }
            if (AccountService.checkAbrechnungskonto(txtAbrechnungskonto.Text) == true)
            {
                return AccountService.check(29);
            }
            if (nummerI == "")
            {
                return AccountService.check(24);
            }
            if (txtKontoI.Text == "")
            {
                return AccountService.check(26);
            }
            if (txtAbrechnungskontoI.Text == "")
            {
                return AccountService.check(22);
            }
            if (AccountService.checkAbrechnungskonto(txtAbrechnungskontoI.Text) == true)
            {
                return AccountService.check(23);
            }
            // Both numbers must have the same length. For example, 4711 and 47120 fail with
            // message 30.
            if (nummerW.Length != nummerI.Length)
            {
                return AccountService.check(30);
            }
            // Identical numbers, or numbers for which checkKNr_w_i returns true, are refused with
            // message 33.
            if (nummerW == nummerI || AccountService.checkKNr_w_i(nummerW, nummerI) == true)
            {
                return AccountService.check(33);
            }
            // A true result from checkKontonummer rejects either number, as it does for a single
            // account in kontoNeu.
            if (AccountService.checkKontonummer(nummerW) == true)
            {
                return AccountService.check(19);
            }
            if (AccountService.checkKontonummer(nummerI) == true)
            {
                return AccountService.check(20);
            }
            return true;
        }

        /// <summary>
        /// Legt das Konto an, mit Haken bei "Korrespondierendes Konto" als Paar; false, wenn eine
        /// Eingabe abgelehnt wurde.
        /// </summary>
        private bool kontoNeu()
        {
            int anzahl;
            bool paar = chkKorr.Checked;

            // A pair is checked by pruefenPaar. For a single account only a non-empty number is
            // checked here; an empty number is left for pruefenEingaben to report with message 1.
            if (paar == true)
            {
                if (pruefenPaar() == false)
                {
                    return false;
                }
            }
            else if (txtKontonummer.Text != "" && AccountService.checkKontonummer(txtKontonummer.Text) == true)
            {
                txtKontonummer.Focus();
                return AccountService.check(4);
            }
            if (pruefenEingaben(paar) == false)
            {
                return false;
            }

            // The first account is written with the tag "wy" in place of percentages. Its return
            // value sets which record is shown afterwards.
            anzahl = AccountService.kontoErstellen(txtKontonummer.Text, txtKonto.Text, txtAbrechnungskonto.Text, cmbKontenart.Text, cmbKgLSt.Text, cmbKontengruppe.Text,
                cmbAbschrArt.Text, txtAbschrBetrag.Text, txtAbschrBeginn.Text, txtAbschrDauer.Text, paar ? "wy" : txtAbschrProzente.Text);
            if (paar == true)
            {
                // The partner takes every field from the first account except number, name and
                // clearing account, and gets the tag "iy". Its return value is not used.
                AccountService.kontoErstellen(txtKontonummerI.Text, txtKontoI.Text, txtAbrechnungskontoI.Text, cmbKontenart.Text, cmbKgLSt.Text, cmbKontengruppe.Text,
                    cmbAbschrArt.Text, txtAbschrBetrag.Text, txtAbschrBeginn.Text, txtAbschrDauer.Text, "iy");
            }
            einlesenKonten();
            // If anzahl - 1 is out of range after the reread, anzeigenKonto shows account 0.
            anzeigenKonto(anzahl - 1);
            return true;
        }

        /// <summary>
        /// Speichert die Felder in das angezeigte Konto; die Kennung eines Paares bleibt erhalten.
        /// </summary>
        private void kontoAendernAnzeige()
        {
            string prozente = txtAbschrProzente.Text;
            string alteNummer;

            // The file is reread first, so alteNummer comes from the record now stored at
            // intDatensatz.
            einlesenKonten();
            alteNummer = AccountService.holenKontonummer(intDatensatz);
            // An unchanged number is not checked again, so saving without renumbering cannot fail
            // with message 4.
            if (txtKontonummer.Text != alteNummer && txtKontonummer.Text != "" && AccountService.checkKontonummer(txtKontonummer.Text) == true)
            {
                txtKontonummer.Focus();
                AccountService.check(4);
                return;
            }
            if (pruefenEingaben(false) == false)
            {
                return;
            }
            einlesenKonten();
            // For a paired account, the stored tag replaces the field text. Otherwise the field
            // that anzeigenKonto left blank would overwrite the tag.
            if (AccountService.check_ob_korr(intAnzahl, alteNummer) != 2)
            {
                prozente = AccountService.holenAbschrProzente(intDatensatz);
            }
            AccountService.kontoAendern(intDatensatz, txtKontonummer.Text, txtKonto.Text, txtAbrechnungskonto.Text, cmbKontenart.Text, cmbKgLSt.Text, cmbKontengruppe.Text,
                cmbAbschrArt.Text, txtAbschrBetrag.Text, txtAbschrBeginn.Text, txtAbschrDauer.Text, prozente);
            // The file is reread after writing, and the same index is shown again.
            einlesenKonten();
            anzeigenKonto(intDatensatz);
        }

        private void cmdLoeschen_Click(object sender, EventArgs e)
        {
            // Nothing can be deleted in new mode or when there are no accounts.
            if (blNeu == true || intAnzahl < 2)
            {
                return;
            }
            DialogResult antwort = MessageBox.Show("Wollen Sie das Konto " + txtKontonummer.Text + " wirklich löschen?", "Meldung", MessageBoxButtons.YesNo);
            if (antwort != DialogResult.Yes)
            {
                return;
            }
            einlesenKonten();
            AccountService.loeschenDatensatz(intDatensatz);
            einlesenKonten();
            // The same index is shown again, clamped to the new last index. For example, deleting
            // index 3 of four accounts leaves intAnzahl 4, so Math.Min(3, 2) shows index 2.
            anzeigenKonto(Math.Min(intDatensatz, intAnzahl - 2));
        }

        /// <summary>
        /// Trennt das angezeigte Konto von seinem Partner; beide stehen danach als "nein" am Ende.
        /// </summary>
        private void cmdVerbindungAufheben_Click(object sender, EventArgs e)
        {
            int partner;
            einlesenKonten();
            // Nothing happens for an unpaired account or when no partner number is shown.
            if (AccountService.check_ob_korr(intAnzahl, txtKontonummer.Text) == 2 || txtKontonummerI.Text == "")
            {
                return;
            }
            // The partner's index is found by the number shown in the partner frame.
            partner = AccountService.suchenDatensatz(txtKontonummerI.Text);
            // Das höhere Konto zuerst, damit die Stelle des anderen beim Löschen gleich bleibt.
            AccountService.aufhVerbKorr(Math.Max(partner, intDatensatz), Math.Min(partner, intDatensatz));
            einlesenKonten();
            // Afterwards the display moves to the last account.
            anzeigenKonto(intAnzahl - 2);
        }

        private void cmdSchliessen_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
