/*
 * Drives a WinForms dialog that books a year-end depreciation. The load handler lists the asset
 * accounts, and choosing one runs abrechnen to total that account's bookings; setAbschrArt then
 * derives the amount from the account's stored depreciation type and fills the display. The
 * percent, amount and after-depreciation fields each recompute the other two when left. The OK
 * button first copies and validates the fields into the instance fields through
 * auslesenAbschBuchung, and only then does abschrBuchen write the booking under the booking number
 * drawn at creation or after the previous booking.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Buch_1_2
{
	public class Abschreibungen : System.Windows.Forms.Form
	{
		
		private System.Windows.Forms.Label lblAbschrJ;
		private System.Windows.Forms.TextBox txtJahr;
		private System.Windows.Forms.TextBox txtBuchungsnummer;
		private System.Windows.Forms.ComboBox cmbAbschr;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox lstAbschreibungen;
		private System.Windows.Forms.Label lblAbschrBestk;
		private System.Windows.Forms.TextBox txtAbschKto;
		private System.Windows.Forms.Label lblAbschrKto;
		private System.Windows.Forms.TextBox txtAbschrArt;
        private System.Windows.Forms.Label lblAchrArt;
        private System.Windows.Forms.Label lblAbschrProzente;
        private System.Windows.Forms.Label lblAbschrDauer;
        private System.Windows.Forms.Label lbAbschBeginn;
        private System.Windows.Forms.Label lblAbschBetrag;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.TextBox txtBetrag;
        private System.Windows.Forms.TextBox txtProzente;
        private System.Windows.Forms.TextBox txtBeginn;
        private System.Windows.Forms.TextBox txtDauer;
        private System.Windows.Forms.Label lblJahresAbschl;
        private System.Windows.Forms.Label lblAbschrBetr;
        private System.Windows.Forms.TextBox txtAbschrBetr;
        private System.Windows.Forms.Button cmdAbschr;
        private System.Windows.Forms.Button cmdAbschrAbr;
        private System.Windows.Forms.TextBox txtNachAbschr;
        private System.Windows.Forms.Label lblNachAbschl;
        private System.Windows.Forms.TextBox txtStart;
        private System.Windows.Forms.Label lblBuchung;
        private System.Windows.Forms.TextBox txtBetrAbschr;
        private System.Windows.Forms.TextBox txtHabenAbschr;
        private System.Windows.Forms.Label lblSollAbschr;
        private System.Windows.Forms.Label lblAbschrHaben;
        private System.Windows.Forms.Label lblBetrAbschr;
 
		/// <summary>
		/// Booking data copied from the form by auslesenAbschBuchung and read by abschrBuchen; they
		/// hold no valid values until a validation pass has succeeded.
		/// </summary>
		private string sollAbschr;
		private string habenAbschr;
		private string jahrAbschr;
		private string betrAbschr;
		/// <summary>
		/// Current booking number; drawn in the constructor and again each time the user chooses to
		/// book another depreciation.
		/// </summary>
		private int abschrBuchungsnummer;
		private string strAbschrBuchungsnummer;
		private string kontoAbschr;
        
		private System.ComponentModel.Container components = null;
		public Abschreibungen()
		{
			string konten;
			string geoeffnet = null;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			txtJahr.Focus();
			// The number is drawn before the account system is opened, so it is drawn even when
			// setup below stops early.
			abschrBuchungsnummer = BookingService.buchungsnummerErzeugen();
			strAbschrBuchungsnummer = (Convert.ToString(abschrBuchungsnummer));
			txtBuchungsnummer.Text = strAbschrBuchungsnummer;

			// Kontensystem öffnen
			geoeffnet = AccountService.oeffnenSystem();
			// oeffnenSystem signals failure with the text "null", not a null reference; in that
			// case the form closes and construction stops.
			if (geoeffnet == "null")
			{ Close();
				return;
			}
			// Kontenplan öffnen
			konten = AccountService.oeffnenDatei(geoeffnet);
			// A plan that cannot be read shows message 6 and stops before the combo box is filled.
			if (konten ==  "false")
			{ AccountService.check(6);
				return;
			}	
			// Kontenplan in Saetze zerlegen
			int nsaetze;
			// Splitting prepares the records that setList_Abschr then reads by index from
			// AccountService.
			nsaetze = AccountService.stringTeilenSaetze(konten);

			// Combobox mit Aufwandskonten füllen
			bool nliste;
			nliste = setList_Abschr(nsaetze);
			// The form stays usable only when at least one expense account was found; otherwise
			// message 34 is shown and the form closes.
			if (nliste == true)
			{return;}
			BookingService.check(34);
			Close();
			return;


		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Adds "number name" for each record whose account group is exactly
		/// "Anlagenkonto/Bestandskonto"; nsaetze must match the records last split by
		/// AccountService, and zero adds nothing.
		/// </summary>
		protected void lstAbschrFuellen(int nsaetze)
		{
			int i;

			string konto;
			string konten, kontengruppe;

			i = 0;
			while (i < nsaetze)
			{

				konto = AccountService.holenKonto(i);
				konten = AccountService.holenKontonummer(i);
				kontengruppe = AccountService.holenKontengruppe(i);
				if (kontengruppe == "Anlagenkonto/Bestandskonto")
				{ lstAbschreibungen.Items.Add(konten + " " + konto);
				}
				i = i + 1;
			}
			return;


		}


		/// <summary>
		/// Shows the debit balance as the year-end value and derives the depreciation by type:
		/// degressiv takes the stored percent of that balance, linear spreads the stored start
		/// amount evenly over the stored years, and Betrag uses the stored amount unchanged. Any
		/// other type leaves the amount 0 and the amount fields empty. It always returns false.
		/// </summary>
		protected bool setAbschrArt(string konto, string AbschrArt, int datensatz)
		{

            double betrag = 0;
			string abschrBetrag;
			string abschrProzente;
			double saldo;
			double prozente;
            string strJahresabschlussVor;
            double abzug;
            string strJahresabschlussNach;
            string abschrBeginn;
			string abschrDauer;
			int jahre;
			double start;

			abschrBetrag = null;
			abschrBeginn = null;
			abschrDauer = null;
			abschrProzente = null;
			// Must run first, because it fills the TotalAccount data that holenSaldoSoll reads for
			// this record.
			abrechnen(konto, datensatz);
			saldo = TotalAccount.holenSaldoSoll(datensatz);
			double habenSaldo = TotalAccount.holenSaldoHaben(datensatz);
			strJahresabschlussVor = Convert.ToString(saldo);
		
			txtBetrag.Text = strJahresabschlussVor;
			// Abschreibungen für Bilanzkonten degressiv
			if (AbschrArt == "degressiv")
			{
				abschrProzente = AccountService.holenAbschrProzente(datensatz);
				lblAbschrProzente.Visible = true;
				txtProzente.Visible = true;
				txtProzente.Text = abschrProzente;
				prozente = Convert.ToDouble(abschrProzente);

				lblJahresAbschl.Visible = true;

				// Example: a balance of 10000 at 20 percent gives 2000, shown as " 2000.00" by the
				// width-8, two-decimal format.
				betrag = saldo /100* prozente;
                abschrBetrag = string.Format("{0,8:#.00}", betrag);
				

				
			}

			// Abschreibungen für Bilanzkonten linear
			if (AbschrArt == "linear")
			{
				abschrBetrag = AccountService.holenAbschrBetrag(datensatz);

				start = Convert.ToDouble(abschrBetrag);
				abschrBeginn = AccountService.holenAbschrBeginn(datensatz);
				abschrDauer = AccountService.holenAbschrDauer(datensatz);
				abschrProzente = AccountService.holenAbschrProzente(datensatz);
				jahre = Convert.ToInt32(abschrDauer);
				// The percent is the even yearly share; 5 years gives 20.
				prozente = 100.0 / jahre;
				abschrProzente = Convert.ToString(prozente);
				txtStart.Visible = true;
				lblStart.Visible = true;
				txtStart.Text = abschrBetrag;
				lblAbschrProzente.Visible = true;
				txtProzente.Visible = true;
				txtProzente.Text = abschrProzente;
				lblAbschrDauer.Visible = true;
				txtDauer.Visible = true;
				txtDauer.Text = abschrDauer;
				lbAbschBeginn.Visible = true;
				txtBeginn.Visible = true;
				txtBeginn.Text = abschrBeginn;
                      // Example: a start amount of 12000 over 5 years gives 12000 / 100 * 20 =
                      // 2400, whatever the current balance.
                      betrag = start / 100 * prozente;
                abschrBetrag = string.Format("{0,8:#.00}", betrag);
				
			}
			// Abschreibungen für Bilanzkonten Sonderabschreibung
			if (AbschrArt == "Betrag")
			{
				abschrBetrag = AccountService.holenAbschrBetrag(datensatz);
				betrag = Convert.ToDouble(abschrBetrag);
			}

			// Abschreibungsbetrag
			txtAbschrBetr.Text = (abschrBetrag);
			// The depreciated asset account is the credit side of the booking; the debit side
			// comes from the combo box.
			txtHabenAbschr.Text = konto;
			// Nach Abschreibungsbetrag
			abzug = saldo - betrag;
            strJahresabschlussNach = string.Format("{0,8:#.00}", abzug);
			txtNachAbschr.Text = (strJahresabschlussNach);
			// Darstellung der Buchung
			txtBetrAbschr.Text = (abschrBetrag);
			return false;

		}

		/// <summary>
		/// Reloads the account plan and the booking file, then has AccountPlan, DebitAccount,
		/// Abrechnungskonto_Haben_2 and TotalAccount total the bookings for kontonummer; datensatz
		/// is not used here.
		/// </summary>
		protected void abrechnen(string kontonummer, int datensatz)
		{

			string geoeffnet;
			string konten = null;
			geoeffnet = null;
			geoeffnet = AccountService.oeffnenSystem();
			// Kontenplan öffnen
			konten = AccountService.oeffnenDatei(geoeffnet);
			int nsaetze = AccountService.stringTeilenSaetze(konten);

			// LevelDatei (enthält Buchungen) öffnen
			geoeffnet = BookingService.oeffnenSystemBu();
			string buchung;
			buchung = null;
			buchung = BookingService.oeffnenDateiBu(geoeffnet);
			// Buchungsdatei in Saetze zerlegen
			int nsaetzeBu = BookingService.stringTeilenSaetzeBu(buchung);

			// Grösste Level Zahl setzen
			AccountPlan.setLevel(nsaetze);
			// Suchen Stammkonten

			int id;
			int length0;

			id = AccountPlan.suchenLevel(kontonummer);
			length0 = AccountPlan.setListeAbrKto(kontonummer, id,nsaetze,0);	
        
			int length;
			length = AccountPlan.abrechnen(length0,nsaetzeBu,nsaetze-1);
			DebitAccount.setSollAbrKto(length,kontonummer, 0);
			Abrechnungskonto_Haben_2.setHabenAbrKto(length, kontonummer);
			TotalAccount.setDatenAbrKonten(length0);
		}

		/// <summary>
		/// Copies the booking fields into the instance fields in the order debit, credit, amount,
		/// year, booking number, asset account. On the first problem it shows the matching
		/// BookingService message, focuses the field and returns true; it returns false when all
		/// are set. Only the two accounts go through checkKonto, where true means an error; amount
		/// and year are checked only for being non-empty.
		/// </summary>
		protected bool auslesenAbschBuchung()
		{
			bool error9;
			sollAbschr = cmbAbschr.Text;
			if (sollAbschr == "")
			{
				error9 = BookingService.check(26);
				cmbAbschr.Focus();
				return true;
			}
			// Converted the same way as the list selection, so checkKonto and the booking receive
			// the converted form.
			sollAbschr = BookingService.s_h_umwandeln(sollAbschr);
			bool check = BookingService.checkKonto(sollAbschr);
			if (check == true)
			{
				error9 = BookingService.check(29);
				cmbAbschr.Focus();
				return true;
			}

			habenAbschr = txtHabenAbschr.Text;
			if (habenAbschr == "")
			{
				error9 = BookingService.check(27);
				txtHabenAbschr.Focus();
				return true;
			}
			habenAbschr = BookingService.s_h_umwandeln(habenAbschr);
			check = BookingService.checkKonto(habenAbschr);
			if (check == true)
			{
				error9 = BookingService.check(30);
				txtHabenAbschr.Focus();
				return true;
			}

			betrAbschr = txtBetrAbschr.Text;
			if (betrAbschr == "")
			{
				error9 = BookingService.check(28);
				txtBetrAbschr.Focus();
				return true;
			}

			jahrAbschr = txtJahr.Text;
			if (jahrAbschr == "")
			{
				error9 = BookingService.check(24);
				txtJahr.Focus();
				return true;
			}

			// The booking number is not checked and is taken as it stands in the text box, so an
			// edit there changes the number that gets booked.
			strAbschrBuchungsnummer = txtBuchungsnummer.Text;

			kontoAbschr = txtAbschKto.Text;
		    if (kontoAbschr == "")
			{

				error9 = BookingService.check(25);
				txtAbschKto.Focus();
				return true;
			}
			
			return false;
        }



		/// <summary>
		/// Requires a successful auslesenAbschBuchung, because it only reads the fields that call
		/// sets. The date is the fixed day-and-month prefix followed by the year text exactly as
		/// entered, and the booking text is "Abschreibung" joined directly to the asset account
		/// entry.
		/// </summary>
		protected void abschrBuchen()
		{
			string system;

		    string datum= null;
            system = null;
            datum = "31.12." + jahrAbschr;
			system = "Abschreibung" + kontoAbschr;

			int datei = BookingService.buchungErstellen(strAbschrBuchungsnummer, datum, "", "", system, sollAbschr, habenAbschr, betrAbschr, "");
		}



	
		/// <summary>
		/// Datenanzeige löschen
		/// </summary>
		protected void leerenAbschr()
		{	
			// Keeps the year, the booking number, the debit combo box and the visibility of the
			// optional fields; only calculated and booking fields are cleared.
			txtAbschrArt.Text = "";
			txtAbschrBetr.Text = "";
			txtBeginn.Text = "";
			txtBetrag.Text = "";
			txtDauer.Text = "";
			txtNachAbschr.Text = "";
			txtProzente.Text = "";
			txtStart.Text = "";
			txtHabenAbschr.Text = "";
			txtBetrAbschr.Text = "";
			txtAbschKto.Text = "";
			return;
		}



		/// <summary>
		/// Recomputes the amount and the after-value from the balance and the typed percent; for
		/// example, 5000 at 10 percent gives 500 and 4500. If either field fails to parse, the
		/// strings stay null and all three result fields are cleared.
		/// </summary>
		protected void aendProz()
		{
			double Betrag;
			double Prozente;
			string sProz;
			string strAbschreibung;
			string strNachAbschreibung;
            sProz = null;
            strAbschreibung = null;
			string strBetrag;	
			double nachAbschreibung;
			double abschreibung;
			strNachAbschreibung = null;
			strAbschreibung = null;
			
			sProz = txtProzente.Text; 
			strBetrag = txtBetrag.Text;
			
			try
			{Betrag = Convert.ToDouble(strBetrag);
				Prozente = Convert.ToDouble(sProz);
			
				abschreibung = Betrag / 100 * Prozente;
                nachAbschreibung = Betrag - abschreibung;
                strAbschreibung = string.Format("{0,8:#.00}", abschreibung);
                strNachAbschreibung = string.Format("{0,8:#.00}", nachAbschreibung);
				
			}
			catch(Exception)
			{}
		
			txtAbschrBetr.Text = (strAbschreibung);
			txtNachAbschr.Text = (strNachAbschreibung);
			txtBetrAbschr.Text = (strAbschreibung);
			return;
		}

		/// <summary>
		/// Works backward from the value after depreciation: amount = balance minus that value,
		/// percent = amount * 100 / balance. For example, 10000 and 8000 give 2000 and 20. The
		/// percent is written unrounded.
		/// </summary>
		protected void aendNachAbschr()
		{
			string strBetrag;
			string nachAbschreibung;
			double Nachabschreibung;
			double Betrag;
			
			string st;
			string strAbschreibung;

			strBetrag = txtBetrag.Text;
			if (strBetrag != "")
			{
				if (!Double.TryParse(strBetrag, out Betrag))
				{
					return;
				}
			}
			else
			{
				// An empty field counts as 0. Text that is not a number leaves the fields
				// unchanged.
				Betrag = 0;
			}
			nachAbschreibung = txtNachAbschr.Text;
			
			if (nachAbschreibung != "")
			{

				if (!Double.TryParse(nachAbschreibung, out Nachabschreibung))
				{
					return;
				}
			}
			else
			{
				Nachabschreibung = 0;
			}
			double abschreibung = Betrag - Nachabschreibung;
			double prozente = abschreibung * 100 / Betrag;
        strAbschreibung = string.Format("{0,8:#.00}", abschreibung);
			st = (Convert.ToString(prozente));
		
			txtAbschrBetr.Text = (strAbschreibung);
			txtProzente.Text = (st);
			txtBetrAbschr.Text = (strAbschreibung);
			return;

		}

		/// <summary>
		/// Works from the typed amount: after-value = balance minus amount, percent = amount * 100
		/// / balance, so 10000 and 1500 give 8500 and 15. A negative amount, which the label marks
		/// as a write-up, raises the after-value.
		/// </summary>
		protected void aendAbschrBetr()
		{
			string strBetrag;
			double Betrag;
			double Abschreibung;
			string nachAbschreibung;
			strBetrag = null;
			

			string abschreibung;
			
            strBetrag = txtBetrag.Text;
			abschreibung = txtAbschrBetr.Text;
			// Leaves everything unchanged while the balance or the amount is empty or not a number.
			if (strBetrag == "" || abschreibung == "")
			{
				return;
			}
			if (!Double.TryParse(strBetrag, out Betrag) || !Double.TryParse(abschreibung, out Abschreibung))
			{
				return;
			}
			double nachabschreibung = Betrag - Abschreibung;
			double prozente = Abschreibung * 100 /Betrag;
        nachAbschreibung = string.Format("{0,8:#.00}", nachabschreibung);
			string st;
			st = (Convert.ToString(prozente));
			txtNachAbschr.Text = (nachAbschreibung);
			txtProzente.Text = (st);
			// Unlike the other two recalculations, which copy the formatted value, the booking
			// amount here takes the typed text unformatted.
			txtBetrAbschr.Text = (abschreibung);
			return;

		}


		/// <summary>
		/// Adds "number name" of every record with account type "Aufwand" to the debit combo box
		/// and reports whether any was added. With nsaetze 0 or 1 the loop does not run, so it
		/// returns false.
		/// </summary>
		protected bool setList_Abschr(int nsaetze)
		{
			int i;
			int anzahl;
			string[] kontonummer_ = new string[nsaetze];
			string[] konto_ = new string[nsaetze];
			string[] konten_ = new string[nsaetze];
			string[] kontenart_ = new string[nsaetze];

			anzahl = 0;
			i = 0;
			while (i < nsaetze-1)
				// Die Kontenbestandsaufnahme braucht nicht in die Auswahllist für die Buchungen zu kommen
				// daher ist die letzte i-Variable wegzulassen.
			{
				kontenart_[i] =AccountService.holenKontenart(i);
				if (kontenart_[i] == "Aufwand")
				{
					// Number and name are read straight from AccountService.kontenliste at the
					// same index holenKontenart used.
					kontonummer_[i] = AccountService.kontenliste[i].kontonummer;
					konto_[i] = AccountService.kontenliste[i].konto;
					konten_[i] = kontonummer_[i]+" "+konto_[i];
					cmbAbschr.Items.Add(konten_[i]);


					anzahl = anzahl +1;
				}
				i = i + 1;
			
			}
			if (anzahl == 0)
			{
				return false;
			}
			return true;

		}


		#region Vom Designer generierter Code
		private void InitializeComponent()
		{
			this.lstAbschreibungen = new System.Windows.Forms.ListBox();
			this.lblAbschrBestk = new System.Windows.Forms.Label();
			this.txtAbschKto = new System.Windows.Forms.TextBox();
			this.lblAbschrKto = new System.Windows.Forms.Label();
			this.txtAbschrArt = new System.Windows.Forms.TextBox();
			this.lblAchrArt = new System.Windows.Forms.Label();
			this.lblAbschrProzente = new System.Windows.Forms.Label();
			this.lblAbschrDauer = new System.Windows.Forms.Label();
			this.lbAbschBeginn = new System.Windows.Forms.Label();
			this.lblAbschBetrag = new System.Windows.Forms.Label();
			this.lblStart = new System.Windows.Forms.Label();
			this.txtBetrag = new System.Windows.Forms.TextBox();
			this.txtProzente = new System.Windows.Forms.TextBox();
			this.txtBeginn = new System.Windows.Forms.TextBox();
			this.txtDauer = new System.Windows.Forms.TextBox();
			this.lblJahresAbschl = new System.Windows.Forms.Label();
			this.lblAbschrBetr = new System.Windows.Forms.Label();
			this.txtAbschrBetr = new System.Windows.Forms.TextBox();
			this.cmdAbschr = new System.Windows.Forms.Button();
			this.cmdAbschrAbr = new System.Windows.Forms.Button();
			this.txtNachAbschr = new System.Windows.Forms.TextBox();
			this.lblNachAbschl = new System.Windows.Forms.Label();
			this.txtStart = new System.Windows.Forms.TextBox();
			this.lblBuchung = new System.Windows.Forms.Label();
			this.txtBetrAbschr = new System.Windows.Forms.TextBox();
			this.txtHabenAbschr = new System.Windows.Forms.TextBox();
			this.lblSollAbschr = new System.Windows.Forms.Label();
			this.lblAbschrHaben = new System.Windows.Forms.Label();
			this.lblBetrAbschr = new System.Windows.Forms.Label();
			this.lblAbschrJ = new System.Windows.Forms.Label();
			this.txtJahr = new System.Windows.Forms.TextBox();
			this.txtBuchungsnummer = new System.Windows.Forms.TextBox();
			this.cmbAbschr = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lstAbschreibungen
			// 
			this.lstAbschreibungen.FormattingEnabled = true;
			this.lstAbschreibungen.Location = new System.Drawing.Point(39, 127);
			this.lstAbschreibungen.Name = "lstAbschreibungen";
			this.lstAbschreibungen.Size = new System.Drawing.Size(177, 238);
			this.lstAbschreibungen.TabIndex = 0;
			this.lstAbschreibungen.SelectedIndexChanged += new System.EventHandler(this.lstAbschreibungen_SelectedIndexChanged);
			// 
			// lblAbschrBestk
			// 
			this.lblAbschrBestk.AutoSize = true;
			this.lblAbschrBestk.Location = new System.Drawing.Point(36, 96);
			this.lblAbschrBestk.Name = "lblAbschrBestk";
			this.lblAbschrBestk.Size = new System.Drawing.Size(144, 13);
			this.lblAbschrBestk.TabIndex = 1;
			this.lblAbschrBestk.Text = "Bestandskonten (auswählen)";
			// 
			// txtAbschKto
			// 
			this.txtAbschKto.Location = new System.Drawing.Point(282, 128);
			this.txtAbschKto.Name = "txtAbschKto";
			this.txtAbschKto.Size = new System.Drawing.Size(158, 20);
			this.txtAbschKto.TabIndex = 2;
			// 
			// lblAbschrKto
			// 
			this.lblAbschrKto.AutoSize = true;
			this.lblAbschrKto.Location = new System.Drawing.Point(284, 96);
			this.lblAbschrKto.Name = "lblAbschrKto";
			this.lblAbschrKto.Size = new System.Drawing.Size(0, 13);
			this.lblAbschrKto.TabIndex = 3;
			this.lblAbschrKto.Click += new System.EventHandler(this.lblAbschrKto_Click);
			// 
			// txtAbschrArt
			// 
			this.txtAbschrArt.Location = new System.Drawing.Point(282, 176);
			this.txtAbschrArt.Name = "txtAbschrArt";
			this.txtAbschrArt.Size = new System.Drawing.Size(158, 20);
			this.txtAbschrArt.TabIndex = 2;
			// 
			// lblAchrArt
			// 
			this.lblAchrArt.AutoSize = true;
			this.lblAchrArt.Location = new System.Drawing.Point(284, 160);
			this.lblAchrArt.Name = "lblAchrArt";
			this.lblAchrArt.Size = new System.Drawing.Size(89, 13);
			this.lblAchrArt.TabIndex = 3;
			this.lblAchrArt.Text = "Abschreibungsart";
			// 
			// lblAbschrProzente
			// 
			this.lblAbschrProzente.AutoSize = true;
			this.lblAbschrProzente.Location = new System.Drawing.Point(276, 258);
			this.lblAbschrProzente.Name = "lblAbschrProzente";
			this.lblAbschrProzente.Size = new System.Drawing.Size(118, 13);
			this.lblAbschrProzente.TabIndex = 6;
			this.lblAbschrProzente.Text = "Abschreibungsprozente";
			this.lblAbschrProzente.Visible = false;
			// 
			// lblAbschrDauer
			// 
			this.lblAbschrDauer.AutoSize = true;
			this.lblAbschrDauer.Location = new System.Drawing.Point(277, 406);
			this.lblAbschrDauer.Name = "lblAbschrDauer";
			this.lblAbschrDauer.Size = new System.Drawing.Size(139, 13);
			this.lblAbschrDauer.TabIndex = 7;
			this.lblAbschrDauer.Text = "Abschreibungsdauer (Jahre)";
			this.lblAbschrDauer.Visible = false;
			// 
			// lbAbschBeginn
			// 
			this.lbAbschBeginn.AutoSize = true;
			this.lbAbschBeginn.Location = new System.Drawing.Point(277, 353);
			this.lbAbschBeginn.Name = "lbAbschBeginn";
			this.lbAbschBeginn.Size = new System.Drawing.Size(138, 13);
			this.lbAbschBeginn.TabIndex = 4;
			this.lbAbschBeginn.Text = "Abschreibungsbeginn (Jahr)";
			this.lbAbschBeginn.Visible = false;
			// 
			// lblAbschBetrag
			// 
			this.lblAbschBetrag.AutoSize = true;
			this.lblAbschBetrag.Location = new System.Drawing.Point(277, 312);
			this.lblAbschBetrag.Name = "lblAbschBetrag";
			this.lblAbschBetrag.Size = new System.Drawing.Size(0, 13);
			this.lblAbschBetrag.TabIndex = 5;
			this.lblAbschBetrag.Visible = false;
			// 
			// lblStart
			// 
			this.lblStart.AutoSize = true;
			this.lblStart.Location = new System.Drawing.Point(277, 312);
			this.lblStart.Name = "lblStart";
			this.lblStart.Size = new System.Drawing.Size(59, 13);
			this.lblStart.TabIndex = 8;
			this.lblStart.Text = "Startbetrag";
			this.lblStart.Visible = false;
			// 
			// txtBetrag
			// 
			this.txtBetrag.Location = new System.Drawing.Point(282, 224);
			this.txtBetrag.Name = "txtBetrag";
			this.txtBetrag.Size = new System.Drawing.Size(157, 20);
			this.txtBetrag.TabIndex = 9;
			this.txtBetrag.TextChanged += new System.EventHandler(this.txtBetrag_TextChanged);
			// 
			// txtProzente
			// 
			this.txtProzente.Location = new System.Drawing.Point(279, 274);
			this.txtProzente.Name = "txtProzente";
			this.txtProzente.Size = new System.Drawing.Size(157, 20);
			this.txtProzente.TabIndex = 9;
			this.txtProzente.Visible = false;
			this.txtProzente.ImeModeChanged += new System.EventHandler(this.txtProzente_ImeModeChanged);
			this.txtProzente.MouseLeave += new System.EventHandler(this.txtProzente_MouseLeave);
			this.txtProzente.Leave += new System.EventHandler(this.txtProzente_Leave);
			// 
			// txtBeginn
			// 
			this.txtBeginn.Location = new System.Drawing.Point(279, 369);
			this.txtBeginn.Name = "txtBeginn";
			this.txtBeginn.Size = new System.Drawing.Size(157, 20);
			this.txtBeginn.TabIndex = 9;
			this.txtBeginn.Visible = false;
			// 
			// txtDauer
			// 
			this.txtDauer.Location = new System.Drawing.Point(279, 422);
			this.txtDauer.Name = "txtDauer";
			this.txtDauer.Size = new System.Drawing.Size(157, 20);
			this.txtDauer.TabIndex = 9;
			this.txtDauer.Visible = false;
			// 
			// lblJahresAbschl
			// 
			this.lblJahresAbschl.AutoSize = true;
			this.lblJahresAbschl.Location = new System.Drawing.Point(279, 208);
			this.lblJahresAbschl.Name = "lblJahresAbschl";
			this.lblJahresAbschl.Size = new System.Drawing.Size(171, 13);
			this.lblJahresAbschl.TabIndex = 10;
			this.lblJahresAbschl.Text = "Jahresabschluss vor Abschreibung";
			// 
			// lblAbschrBetr
			// 
			this.lblAbschrBetr.AutoSize = true;
			this.lblAbschrBetr.Location = new System.Drawing.Point(468, 208);
			this.lblAbschrBetr.Name = "lblAbschrBetr";
			this.lblAbschrBetr.Size = new System.Drawing.Size(277, 13);
			this.lblAbschrBetr.TabIndex = 7;
			this.lblAbschrBetr.Text = "Abschreibungsbetrag (Zuschreibung mit \'-\' kennzeichnen)";
			this.lblAbschrBetr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblAbschrBetr.Click += new System.EventHandler(this.lblAbschrBetr_Click);
			// 
			// txtAbschrBetr
			// 
			this.txtAbschrBetr.Location = new System.Drawing.Point(471, 224);
			this.txtAbschrBetr.Name = "txtAbschrBetr";
			this.txtAbschrBetr.Size = new System.Drawing.Size(157, 20);
			this.txtAbschrBetr.TabIndex = 9;
			this.txtAbschrBetr.TextChanged += new System.EventHandler(this.txtAbschrBetr_TextChanged);
			this.txtAbschrBetr.Leave += new System.EventHandler(this.txtAbschrBetr_Leave);
			// 
			// cmdAbschr
			// 
			this.cmdAbschr.Location = new System.Drawing.Point(656, 423);
			this.cmdAbschr.Name = "cmdAbschr";
			this.cmdAbschr.Size = new System.Drawing.Size(89, 19);
			this.cmdAbschr.TabIndex = 11;
			this.cmdAbschr.Text = "ok";
			this.cmdAbschr.UseVisualStyleBackColor = true;
			this.cmdAbschr.Click += new System.EventHandler(this.cmdAbschr_Click);
			// 
			// cmdAbschrAbr
			// 
			this.cmdAbschrAbr.Location = new System.Drawing.Point(807, 423);
			this.cmdAbschrAbr.Name = "cmdAbschrAbr";
			this.cmdAbschrAbr.Size = new System.Drawing.Size(89, 19);
			this.cmdAbschrAbr.TabIndex = 11;
			this.cmdAbschrAbr.Text = "Abbrechen";
			this.cmdAbschrAbr.UseVisualStyleBackColor = true;
			this.cmdAbschrAbr.Click += new System.EventHandler(this.cmdAbschrAbr_Click);
			// 
			// txtNachAbschr
			// 
			this.txtNachAbschr.Location = new System.Drawing.Point(798, 224);
			this.txtNachAbschr.Name = "txtNachAbschr";
			this.txtNachAbschr.Size = new System.Drawing.Size(157, 20);
			this.txtNachAbschr.TabIndex = 9;
			this.txtNachAbschr.TextChanged += new System.EventHandler(this.txtNachAbschr_TextChanged);
			this.txtNachAbschr.MouseLeave += new System.EventHandler(this.txtNachAbschr_MouseLeave);
			this.txtNachAbschr.Leave += new System.EventHandler(this.txtNachAbschr_Leave);
			// 
			// lblNachAbschl
			// 
			this.lblNachAbschl.AutoSize = true;
			this.lblNachAbschl.Location = new System.Drawing.Point(795, 208);
			this.lblNachAbschl.Name = "lblNachAbschl";
			this.lblNachAbschl.Size = new System.Drawing.Size(180, 13);
			this.lblNachAbschl.TabIndex = 10;
			this.lblNachAbschl.Text = "Jahresabschluss nach Abschreibung";
			this.lblNachAbschl.Click += new System.EventHandler(this.label1_Click);
			// 
			// txtStart
			// 
			this.txtStart.Location = new System.Drawing.Point(278, 328);
			this.txtStart.Name = "txtStart";
			this.txtStart.Size = new System.Drawing.Size(157, 20);
			this.txtStart.TabIndex = 9;
			this.txtStart.Visible = false;
			// 
			// lblBuchung
			// 
			this.lblBuchung.AutoSize = true;
			this.lblBuchung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBuchung.Location = new System.Drawing.Point(468, 288);
			this.lblBuchung.Name = "lblBuchung";
			this.lblBuchung.Size = new System.Drawing.Size(221, 16);
			this.lblBuchung.TabIndex = 8;
			this.lblBuchung.Text = "Buchung auf Buchungsnummer:";
			// 
			// txtBetrAbschr
			// 
			this.txtBetrAbschr.Location = new System.Drawing.Point(798, 369);
			this.txtBetrAbschr.Name = "txtBetrAbschr";
			this.txtBetrAbschr.Size = new System.Drawing.Size(127, 20);
			this.txtBetrAbschr.TabIndex = 9;
			// 
			// txtHabenAbschr
			// 
			this.txtHabenAbschr.Location = new System.Drawing.Point(656, 369);
			this.txtHabenAbschr.Name = "txtHabenAbschr";
			this.txtHabenAbschr.Size = new System.Drawing.Size(120, 20);
			this.txtHabenAbschr.TabIndex = 9;
			// 
			// lblSollAbschr
			// 
			this.lblSollAbschr.AutoSize = true;
			this.lblSollAbschr.Location = new System.Drawing.Point(468, 335);
			this.lblSollAbschr.Name = "lblSollAbschr";
			this.lblSollAbschr.Size = new System.Drawing.Size(24, 13);
			this.lblSollAbschr.TabIndex = 8;
			this.lblSollAbschr.Text = "Soll";
			// 
			// lblAbschrHaben
			// 
			this.lblAbschrHaben.AutoSize = true;
			this.lblAbschrHaben.Location = new System.Drawing.Point(653, 331);
			this.lblAbschrHaben.Name = "lblAbschrHaben";
			this.lblAbschrHaben.Size = new System.Drawing.Size(39, 13);
			this.lblAbschrHaben.TabIndex = 8;
			this.lblAbschrHaben.Text = "Haben";
			this.lblAbschrHaben.Click += new System.EventHandler(this.lblHaben_Click);
			// 
			// lblBetrAbschr
			// 
			this.lblBetrAbschr.AutoSize = true;
			this.lblBetrAbschr.Location = new System.Drawing.Point(795, 335);
			this.lblBetrAbschr.Name = "lblBetrAbschr";
			this.lblBetrAbschr.Size = new System.Drawing.Size(38, 13);
			this.lblBetrAbschr.TabIndex = 8;
			this.lblBetrAbschr.Text = "Betrag";
			// 
			// lblAbschrJ
			// 
			this.lblAbschrJ.AutoSize = true;
			this.lblAbschrJ.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAbschrJ.Location = new System.Drawing.Point(36, 41);
			this.lblAbschrJ.Name = "lblAbschrJ";
			this.lblAbschrJ.Size = new System.Drawing.Size(227, 18);
			this.lblAbschrJ.TabIndex = 1;
			this.lblAbschrJ.Text = "Abschreibungen für das Jahr:";
			this.lblAbschrJ.Click += new System.EventHandler(this.lblAbschrJ_Click);
			// 
			// txtJahr
			// 
			this.txtJahr.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtJahr.Location = new System.Drawing.Point(282, 42);
			this.txtJahr.Name = "txtJahr";
			this.txtJahr.Size = new System.Drawing.Size(158, 24);
			this.txtJahr.TabIndex = 2;
			// 
			// txtBuchungsnummer
			// 
			this.txtBuchungsnummer.Location = new System.Drawing.Point(798, 274);
			this.txtBuchungsnummer.Name = "txtBuchungsnummer";
			this.txtBuchungsnummer.Size = new System.Drawing.Size(127, 20);
			this.txtBuchungsnummer.TabIndex = 9;
			// 
			// cmbAbschr
			// 
			this.cmbAbschr.FormattingEnabled = true;
			this.cmbAbschr.Location = new System.Drawing.Point(471, 369);
			this.cmbAbschr.Name = "cmbAbschr";
			this.cmbAbschr.Size = new System.Drawing.Size(171, 21);
			this.cmbAbschr.TabIndex = 12;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(231, 131);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(25, 13);
			this.label1.TabIndex = 13;
			this.label1.Text = ">>>";
			// 
			// Abschreibungen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(984, 461);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmbAbschr);
			this.Controls.Add(this.cmdAbschrAbr);
			this.Controls.Add(this.cmdAbschr);
			this.Controls.Add(this.lblNachAbschl);
			this.Controls.Add(this.lblJahresAbschl);
			this.Controls.Add(this.txtAbschrBetr);
			this.Controls.Add(this.txtDauer);
			this.Controls.Add(this.txtBeginn);
			this.Controls.Add(this.txtProzente);
			this.Controls.Add(this.txtNachAbschr);
			this.Controls.Add(this.txtHabenAbschr);
			this.Controls.Add(this.txtBuchungsnummer);
			this.Controls.Add(this.txtBetrAbschr);
			this.Controls.Add(this.txtStart);
			this.Controls.Add(this.txtBetrag);
			this.Controls.Add(this.lblBuchung);
			this.Controls.Add(this.lblBetrAbschr);
			this.Controls.Add(this.lblAbschrHaben);
			this.Controls.Add(this.lblSollAbschr);
			this.Controls.Add(this.lblStart);
			this.Controls.Add(this.lblAbschrProzente);
			this.Controls.Add(this.lblAbschrBetr);
			this.Controls.Add(this.lblAbschrDauer);
			this.Controls.Add(this.lbAbschBeginn);
			this.Controls.Add(this.lblAbschBetrag);
			this.Controls.Add(this.lblAchrArt);
			this.Controls.Add(this.lblAbschrKto);
			this.Controls.Add(this.txtAbschrArt);
			this.Controls.Add(this.txtJahr);
			this.Controls.Add(this.txtAbschKto);
			this.Controls.Add(this.lblAbschrJ);
			this.Controls.Add(this.lblAbschrBestk);
			this.Controls.Add(this.lstAbschreibungen);
			this.Name = "Abschreibungen";
			this.Text = "Abschreibungen";
			this.Load += new System.EventHandler(this.Abschreibungen_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Reopens and splits the account plan on its own, independent of the constructor's result,
		/// then fills the asset list.
		/// </summary>
		private void Abschreibungen_Load(object sender, System.EventArgs e)
		{
            string geoeffnet;
			string konten = null;
			geoeffnet = null;
			geoeffnet = AccountService.oeffnenSystem();
			// Kontenplan öffnen
			konten = AccountService.oeffnenDatei(geoeffnet);
			int nsaetze = AccountService.stringTeilenSaetze(konten);

			// Listbox mit Bestandskonten füllen
			lstAbschrFuellen(nsaetze);
		}

		/// <summary>
		/// Shows the chosen entry as the asset account, looks up its record from the converted text
		/// and lets setAbschrArt fill every derived field; its return value is ignored.
		/// </summary>
		private void lstAbschreibungen_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string konto = null;
			string AbschrArt = null;
			AbschrArt = null;
			int datensatz;
			bool abschArt = true;
			// Text is the whole "number name" entry, so that full string is what the record search
			// receives after conversion.
			konto = lstAbschreibungen.Text;
			txtAbschKto.Text = konto;
			// Konto mit Tz von S in _ umwandeln für Suchfunktion und zur Werteübergabe 
			konto = BookingService.s_h_umwandeln(konto);

			// Suchen der zugehörigen Datensatzes
			datensatz = AccountService.suchenDatensatz(konto);
			AbschrArt = AccountService.holenAbschrArt(datensatz);
			txtAbschrArt.Text = AbschrArt;


			abschArt = setAbschrArt(konto, AbschrArt,datensatz);


		}

		private void label1_Click(object sender, System.EventArgs e)
		{
			
		}

		private void lblAbschrBetr_Click(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// auslesenAbschBuchung returns true on error, which is why true stops here. After booking,
		/// Yes draws a new number and clears the fields for the next asset; No closes the form.
		/// </summary>
		private void cmdAbschr_Click(object sender, System.EventArgs e)
		{bool statussatz;
		bool fehler = true;
			statussatz = auslesenAbschBuchung();
			if (statussatz == fehler)
			{ return; }
			abschrBuchen();
			DialogResult result;
            result = MessageBox.Show("Abschreibung mit Buchungsnummer " + strAbschrBuchungsnummer + " wurde erfolgreich erstellt. Wollen Sie weitere Abschreibungen durchführen?",
                "Meldung", MessageBoxButtons.YesNo);
			if (result == DialogResult.Yes)
			{ 
				abschrBuchungsnummer = BookingService.buchungsnummerErzeugen();
				strAbschrBuchungsnummer = (Convert.ToString(abschrBuchungsnummer));
				txtBuchungsnummer.Text = strAbschrBuchungsnummer;
				leerenAbschr();
				}
			else
			{ Close();}
            			return;


		}

		private void lblHaben_Click(object sender, System.EventArgs e)
		{
			
		}

		private void lblAbschrJ_Click(object sender, System.EventArgs e)
		{
			
		}

		private void cmdAbschrAbr_Click(object sender, System.EventArgs e)
		{
			// The fields are cleared before the question is asked, so answering No keeps the form
			// open with empty fields.
			leerenAbschr();
            DialogResult result;
            result = MessageBox.Show(" Wollen Sie Abschreibungen beenden?", "Meldung",
                MessageBoxButtons.YesNo);

			if (result == DialogResult.Yes)
			{ Close(); return;}
			return;
		}

		private void txtBetrag_TextChanged(object sender, System.EventArgs e)
		{
			
		}

		private void txtProzente_TextChanged(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Percent edits are applied when the mouse leaves and again when focus leaves, so aendProz
		/// can run twice for one edit; neither input field changes between the two runs, so both
		/// give the same result.
		/// </summary>
		private void txtProzente_MouseLeave(object sender, System.EventArgs e)
		{
            aendProz();
			
		}

		private void txtProzente_Leave(object sender, System.EventArgs e)
		{
			aendProz();
		
		}

		private void txtProzente_ImeModeChanged(object sender, System.EventArgs e)
		{
			
		}

		private void txtNachAbschr_Leave(object sender, System.EventArgs e)
		{
			aendNachAbschr();
		
		}

		private void txtNachAbschr_TextChanged(object sender, System.EventArgs e)
		{
		}

		private void txtNachAbschr_MouseLeave(object sender, System.EventArgs e)
		{
			aendNachAbschr();
		}

		private void txtAbschrBetr_Leave(object sender, System.EventArgs e)
		{
			aendAbschrBetr();
		}

		private void txtAbschrBetr_TextChanged(object sender, System.EventArgs e)
		{
		}

		private void lblAbschrKto_Click(object sender, System.EventArgs e)
		{
			
		}









	}
}
