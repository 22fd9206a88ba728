using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;

namespace Buch_1_2
{
	/// <summary>
	/// Formular BookingForm zum Buchen der Datensätze
	///
	/// Klasse: System.Windows.Forms.Form
	/// </summary>
	public partial class BookingForm : System.Windows.Forms.Form
	{
		#region Radiobuttons

		/// <summary>
		/// EreignisMethodeHandler
		/// beim Check rdBtn_J
		/// Eingabe tellen der Kosten in  ide. u. wirt. Kosten
		/// </summary>
		private void radioKorrBu_J_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// Choosing "yes" shows the split panel with both cost account fields, and sets
			// kennTeilen so later handlers treat the entry as a split booking. Unchecking "yes",
			// as "no" does, raises this event too and takes both back.
			this.panelKorr_2.Visible = this.radioKorrBu_J.Checked;
			this.txtKorrK_W.Visible = true;
			this.txtKorrK_I.Visible = true;
			this.kennTeilen = this.radioKorrBu_J.Checked;
		}



		/// <summary>
		/// EreignisMethodeHandler
		/// Eingabe Prozentsatz wirt. Kosten
		/// AKTIVIERT die EreignisMethodeHandler
		/// txtKorrProzI_TextChanged 
		/// </summary>
		private void txtKorrPr_G_TextChanged(System.Object sender, System.EventArgs e)
		{
			//string zu double umwandeln
			System.String prozent_h;
			double dP_i;
			double dP_w;
			System.String prozent;

			prozent_h = null;

			try{
				//Label der Eingabe Prozentsatz wirt. Kosten m. exept.
				prozent_h = txtKorrPr_G.Text;
			}
			catch(System.FormatException ){
				return;
			}
			//Prozentsatz umwandeln
			//exeptionhandler wenn ungültiges Format
			if(prozent_h ==  "") {
			}
			else {	
				//string zu double umwandeln
				try{
					dP_w = System.Convert.ToDouble(prozent_h);
				}
				catch(System.Exception ){
					BookingService.check(43);
					return;
				}

				//Prozentsatz wirt. Kosten darf 100% nicht überschreiten !
				//exeptionhandler wenn 100% überschritten wird
				if(dP_w >  100.0) {
					AccountService.check(31);
					this.txtKorrPr_G.Text = "";
					this.txtKorrProzI.Text = "";
				}
				else {
					//Prozentsatz ide. Kosten ergibt sich aus 100% - Eingabe  Prozentsatz wirt: Kosten
					//exeptionhandler wenn kein Prozentsatz ide. Kosten bleibt
					dP_i = 100.0 - dP_w;
					if (dP_i <  0.0) {
						AccountService.check(32);
						this.txtKorrPr_G.Text = "";
						this.txtKorrK_W.Text = "";
					}
					else {
						//string zu double umwandeln
						prozent = System.Convert.ToString(dP_i);
						//Prozentsatz in das Textfeld schreiben
						this.txtKorrProzI.Text = prozent;
					}
				}
			}
		}



		/// <summary>
		/// EreignisMethodeHandler
		/// Eingabe Prozentsatz ide. Kosten
		/// AKTIVIERT die EreignisMethodeHandler
		/// txtKorrPr_G_TextChanged 
		/// </summary>
		private void txtKorrProzI_TextChanged(System.Object sender, System.EventArgs e)
		{
			//string zu double umwandeln
			double dP_i;
			System.String prozent_h;
			System.String prozent;

			prozent_h = null;
			prozent = null;

			try{
				//Label der Eingabe Prozentsatz wirtschaftlicge Kosten m. exept.
				prozent_h = txtKorrProzI.Text;
			}
			catch(System.Exception ){
				return;
			}
			//Prozentsatz umwandeln
			//exeptionhandler wenn ungültiges Format
			if(prozent_h ==  "") {
			}
			else {
				//string zu double umwandeln
				try{
					dP_i = System.Convert.ToDouble(prozent_h);
				}
				catch(System.Exception ){
					BookingService.check(43);
					return;
				}
									
				//Prozentsatz wirt. Kosten darf 100 % nicht überschreiten !
				//exeptionhandler wenn 100% überschritten wird
				if(dP_i >  100.0) {
					AccountService.check(31);
					this.txtKorrPr_G.Text = "";
					this.txtKorrProzI.Text = "";
				}
				else {
					//Prozentsatz ide. Kosten ergibt sich aus 100% - Eingabe  Prozentsatz wirt. Kosten
					//exeptionhandler wenn kein Prozentsatz wirt. Kosten bleibt
					if (dP_i <  0.0) {
						AccountService.check(32);
						this.txtKorrPr_G.Text = "";
						this.txtKorrProzI.Text = "";
					}
					else {
						double dP_w = 100.0 - dP_i;
						prozent = System.Convert.ToString(dP_w);
						//Prozentsatz in das Textfeld schreiben
						this.txtKorrPr_G.Text = prozent;
					}
				}
			}
		}



		/// <summary>
		/// EreignisMethodeHandler
		/// radioKorrBu_N Klick
		/// versteckt das Panel zum Teilen
		/// </summary>
		private void radioKorrBu_N_Click(System.Object sender, System.EventArgs e)
		{
			this.panelKorrBu.Visible = false;
		}



		/// <summary>
		/// EreignisMethodeHandler
		/// </summary>
		private void txtHaben_ideell_TextChanged(System.Object sender, System.EventArgs e)
		{

		}



		/// <summary>
		/// EreignisMethodeHandler
		/// 
		/// </summary>
		private void lblBetrag_Click(System.Object sender, System.EventArgs e)
		{

		}



		/// <summary>
		/// EreignisMethodeHandler
		/// EreignisHandler zum Teilen der Kosten in id. u. wirt. Konten
		/// </summary>
		private void cmdKorrOK_Click(System.Object sender, System.EventArgs e)
		{
			//Variablendeklaration
			System.Int32 kosten = default(Int32);
			System.String kostenkonto;
			System.String nkostenkonto;
			System.String konto;
			System.Boolean check;
			System.String betrag_w;
			System.String betrag_i;
			System.String steuersatz;
			kostenkonto = null;
			konto = null;
			nkostenkonto = null;
			betrag_w = null;

			System.Windows.Forms.DialogResult resData2;

			System.String prozent;
			System.String netto_h;
			System.String brutto_h;
			System.String gesamt_h;
			netto_h = null;
			brutto_h = null;
			gesamt_h = null;
			kostenkonto = null;
			nkostenkonto = null;
			konto = null;
			betrag_w = null;
			betrag_i = null;
			prozent = null;
			steuersatz = null;
			
			System.Int32 zeile;

			kostenkonto = this.cmbHaben.Text;
			// The credit account is required. Without it the split stops here and the cursor goes
			// back to cmbHaben.
			if (kostenkonto ==  "") {
				BookingService.check(51);
				this.cmbHaben.Focus();
			}
			else {
				// Both account texts go through s_h_umwandeln before they are compared with the
				// account list.
				kostenkonto = BookingService.s_h_umwandeln(kostenkonto);
				nkostenkonto = this.cmbSoll.Text ;
				nkostenkonto = BookingService.s_h_umwandeln(nkostenkonto);
				netto_h = txtKorrNetto.Text;
				brutto_h = txtKorrBrutto.Text;
				gesamt_h= txtKorrrGesBetr.Text;

				//Exceptionhandler
				//Überprüfung ob Prozentsatz eingegeben ist falsch -> Exeptionhandler
				if (netto_h ==  "" && brutto_h ==  "" && gesamt_h ==  "") {
					check = BookingService.check(41);
				}
				else if (netto_h !=  "" &&  brutto_h !=  "" && gesamt_h !=  "") {
					check = BookingService.check(44);
				}
				else if (netto_h !=  "" && brutto_h !=  "" && gesamt_h ==  "") {
					check = BookingService.check(44);
				}
				else if (netto_h !=  "" && brutto_h ==  "" && gesamt_h !=  "") {
					check = BookingService.check(44);
				}
				else if (netto_h ==  "" && brutto_h !=  "" && gesamt_h !=  "") {
					check = BookingService.check(44);
				}
				else {
					prozent = this.txtKorrPr_G.Text;
					//Überprüfung ob Prozentsatz eingegeben ist falsch -> Exeptionhandler
					//keine Teilung für den Fall
					if (prozent ==  "") {
						check = BookingService.check(42);
					}
					else {
						//Variable für den eingegebenen MWST- Prozentsatz aus dem Feld Mehrwertsteuer
						steuersatz = this.txtMwst_3.Text;
						// Net and gross amounts need a VAT rate, so a missing rate in txtMwst_3
						// stops the split. The total amount needs no rate.
						if (netto_h !=  "") {
							if (steuersatz ==  "") {
								resData2 = System.Windows.Forms.MessageBox.Show("Wenn Sie einen Nettobetrag beim Teilen eingeben müssen Sie auch einen Prozentsatz im Feld MWST eingeben", "Meldung", MessageBoxButtons.OK);
								//Setzt den Fokus des Cursors auf das Textfeld MWST
								if (resData2 ==  DialogResult.OK) {
									this.txtMwst_3.Focus();
									return;
								}
							}
							// txtBetrag_3 takes the one amount that was entered before the two parts
							// are computed. Only one of the three branches can apply here, because
							// the checks above allow a single filled field.
							this.txtBetrag_3.Text = netto_h;
						}
						if (brutto_h !=  "") {
							if (steuersatz ==  "") {
								resData2 = System.Windows.Forms.MessageBox.Show("Wenn Sie einen Bruttobetrag beim Teilen eingeben müssen Sie auch einen Prozentsatz im Feld MWST eingeben", "Meldung", MessageBoxButtons.OK);
								//Setzt den Fokus des Cursors auf das Textfeld MWST
								if (resData2 ==  DialogResult.OK) {
									this.txtMwst_3.Focus();
									return;
								}
							}
							this.txtBetrag_3.Text = brutto_h;
						}
						if (gesamt_h !=  "") {
							this.txtBetrag_3.Text = gesamt_h;
						}
						//Berechnung des wirtschaftlichen Kostensatzes
						//Exeptionhandler
						betrag_w = berechnenW();
						//Berechnung wirt. Prozentsatz Error durch falsches Zahlenformat
						if (betrag_w !=  "") {
							this.txtBetrag_w.Text = betrag_w;
						}
						else {
							this.kennTeilen = true;
							return;
						}
						
						// The text "falsch" from berechnenW marks an amount that could not be
						// read, and check 43 is raised.
						if (betrag_w == "falsch") {
							BookingService.check(43);
						}
						else { //Berechnung des ideellen Kostensatzes
							//Exeptionhandler
							betrag_i = berechnenI();
							//Berechnung ide Prozentsatz Error durch falsches Zahlenformat
							if (betrag_i !=  "") {
								this.txtBetrag_ideell.Text = betrag_i;
							}
							else {
								this.kennTeilen = true;
								return;
							}
							//setzt sichtbar die Anzeige Kostensatz u. Prozentsinkel
							lblBetrag_w.Visible = true;
							txtBetrag_w.Visible = true;
							lblBetrag_ideell.Visible = true;
							txtBetrag_ideell.Visible = true;
							//Aufruf des Datenstroms
							konto = AccountService.oeffnenDatei(dateiKonten);
							
							zeile = AccountService.stringTeilenSaetze(konto);
							//fragt je nach ausgewählten Radiobutton danach ab woher der Vergleich des korresponiierende Kontos stammt
							if (kennKorr ==  1) {
								kosten = AccountService.check_ob_korr(zeile, nkostenkonto);
							}
							if (kennKorr ==  2) {
								kosten = AccountService.check_ob_korr(zeile, kostenkonto);
							}
							
							// A result of 0 from check_ob_korr takes the account from txtKorrK_I,
							// and 1 takes it from txtKorrK_W. The chosen account goes into the
							// ideell field of the side picked by kennKorr.
							switch (kosten) {
								case 0:
									if (kennKorr ==  1) {
										this.txtSoll_ideell.Visible = true;
										//setzt sichtbar das Textfeld txtSoll_ideell
										this.txtSoll_ideell.Text = txtKorrK_I.Text;
									}
									if (kennKorr ==  2) {
										this.txtHaben_ideell.Visible = true;
										//setzt sichtbar das Textfeld txtHaben_ideell
										this.txtHaben_ideell.Text = txtKorrK_I.Text;
									}
									break;
								case 1:
									if (kennKorr ==  1) {
										this.txtSoll_ideell.Visible = true;
										//setzt sichtbar das Textfeld txtSoll_ideell
										this.txtSoll_ideell.Text = txtKorrK_W.Text ;
									}
									if (kennKorr ==  2) {
										this.txtHaben_ideell.Visible = true;
										//setzt sichtbar das Textfeld txtHaben_ideell
										this.txtHaben_ideell.Text = txtKorrK_W.Text ;
									}
									break;
								default: //die default Meldung des swich kommt hier nicht vor
									break;
							}

							//Mwst-Berechnung
							if (brutto_h !=  "" || netto_h !=  "") {
								kennTeilen = true;
								berechung_mwst();
								txtKorrNetto.Text = "";
								txtKorrBrutto.Text = "";
								txtNetto.Text = "";
								txtBrutto.Text = "";
							}
							kennTeilen = true;
						}
					}
				}
			}
		}



		/// <summary>
		/// EreignisMethodeHandler
		/// radioKorrBu_N_CheckedChanged wird ausgelöst durch anklicken des 
		/// Korrebu-Radiobuttons Nein
		/// </summary>
		private void radioKorrBu_N_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			//Buchung muss erneut korrekt aufgesetzt werden
			//Setzt die Varible kennKorr auf 0 Radiobutton txtKorrBu_N
			kennKorr = 0;
			this.panelKorrBu.Visible = false;
			//Radiobutton ja wird deaktiviert
			this.radioKorrBu_J.Checked = false;
			this.radioKorrBu_N.Checked = false;
		}



		/// <summary>
		/// EreignisMethodeHandler
		/// EreignisHandler, wenn der Teilen-Dialog abgebrochen wird
		/// AKTIVIERT die EreignisMethodeHandler
		/// panelKorrBuLoesch
		/// leerenKorrFelder
		/// </summary>
		private void cmdKorrAbbrechen_Click(System.Object sender, System.EventArgs e)
		{
			// Clears the split panel first, then the correction fields.
			panelKorrBuLoesch();
			leerenKorrFelder();
		}
		#endregion



		private void txtSkonto_TextChanged(System.Object sender, System.EventArgs e)
		{
		}


		#region Skontoberechnung

		/// <summary>
		/// EreignisMethodeHandler
		/// EreignisHandler zum Berechnen von Skonto und Mehrwertsteuer
		/// </summary>
		private void txtSkonto_Leave(System.Object sender, System.EventArgs e)
		{
			berechung_skMwst();
		}


		/// <summary>
		/// Betrag eines Textfeldes als Zahl; leer gilt 0, kein Zahlformat ergibt NaN.
		/// </summary>
		private static double holenZahl(string text)
		{
			double zahl;
			if (text.Trim() == "") {
				return 0;
			}
			if (Double.TryParse(BookingService.umw_Pkt_Komma(text), out zahl)) {
				return zahl;
			}
			return Double.NaN;
		}

		/// <summary>
		/// Mehrwertsteuer aus dem Satz in txtMwst_3: ist ein Nettobetrag angegeben, wird die Steuer
		/// darauf gerechnet, sonst die im Brutto- bzw. Betrag enthaltene Steuer. Füllt Netto, Brutto
		/// und den Steuerbetrag; false, wenn kein Satz oder kein Betrag da ist.
		/// </summary>
		private bool berechung_mwst()
		{
			double satz, netto, brutto, mwst;
			if (txtMwst_3.Text == "") {
				BookingService.check(38);
				return false;
			}
			satz = holenZahl(txtMwst_3.Text);
			if (txtNetto.Text != "") {
				netto = holenZahl(txtNetto.Text);
				mwst = BookingService.Proz(netto, satz);
				brutto = netto + mwst;
			}
			else if (txtBrutto.Text != "" || txtBetrag_3.Text != "") {
				brutto = holenZahl(txtBrutto.Text != "" ? txtBrutto.Text : txtBetrag_3.Text);
				mwst = BookingService.ProzBrutto(brutto, satz);
				netto = brutto - mwst;
			}
			else {
				BookingService.check(53);
				return false;
			}
			if (Double.IsNaN(mwst)) {
				BookingService.check(55);
				return false;
			}
			txtNetto.Text = String.Format("{0:0.00}", netto);
			txtBrutto.Text = String.Format("{0:0.00}", brutto);
			txtMWSTBetrag.Text = String.Format("{0:0.00}", mwst);
			return true;
		}

		/// <summary>
		/// Rechnet nach Verlassen von MWST %, Skonto % oder MWST-Betrag die Steuer und den Skonto.
		/// Der Skonto gilt auf den Nettobetrag, mit Steuer auch der Steueranteil des Skontos
		/// (z.B. 119 brutto, 19 %, 3 % Skonto: 3,00 Skonto und 0,57 MWST Skonto).
		/// </summary>
		private void berechung_skMwst()
		{
			double basis, skonto;
			if (txtMwst_3.Text == "" && txtSkonto.Text == "") {
				return;
			}
			if (txtMwst_3.Text != "") {
				if (f_mwst == "" || f_vorst == "") {
					BookingService.check(39);
					return;
				}
				// Ein eingegebener Betrag ist der Bruttobetrag; ohne ihn gilt Netto oder Brutto.
				if (txtBetrag_3.Text != "") {
					txtNetto.Text = "";
					txtBrutto.Text = txtBetrag_3.Text;
				}
				if (berechung_mwst() == false) {
					return;
				}
				if (txtBetrag_3.Text == "") {
					txtBetrag_3.Text = txtBrutto.Text;
				}
				basis = holenZahl(txtNetto.Text);
			}
			else {
				if (txtBetrag_3.Text == "") {
					BookingService.check(37);
					return;
				}
				basis = holenZahl(txtBetrag_3.Text);
			}
			if (txtSkonto.Text == "") {
				return;
			}
			if (f_kSkonto == "" || f_lSkonto == "") {
				BookingService.check(40);
				return;
			}
			skonto = basis / 100 * holenZahl(txtSkonto.Text);
			if (Double.IsNaN(skonto)) {
				BookingService.check(55);
				return;
			}
			txtSkontoBetrag.Text = String.Format("{0:0.00}", skonto);
			if (txtMwst_3.Text != "") {
				txtMWST_Skonto.Text = String.Format("{0:0.00}", BookingService.Proz(skonto, holenZahl(txtMwst_3.Text)));
			}
		}

		/// <summary>
		/// Wirtschaftlicher Teil des Betrags nach dem Prozentsatz in txtKorrPr_G; "" ohne Betrag oder
		/// Prozentsatz, "falsch", wenn einer keine Zahl ist.
		/// </summary>
		private string berechnenW()
		{
			return berechnenTeil(txtKorrPr_G.Text);
		}

		/// <summary>
		/// Ideeller Teil des Betrags nach dem Prozentsatz in txtKorrProzI, wie berechnenW.
		/// </summary>
		private string berechnenI()
		{
			return berechnenTeil(txtKorrProzI.Text);
		}

		private string berechnenTeil(string prozent)
		{
			double teil;
			if (txtBetrag_3.Text == "" || prozent == "") {
				return "";
			}
			teil = holenZahl(txtBetrag_3.Text) / 100 * holenZahl(prozent);
			if (Double.IsNaN(teil)) {
				return "falsch";
			}
			return String.Format("{0:0.00}", teil);
		}

		/// <summary>
		/// Prüft, ob zu Soll und Haben ein Mitbuchkonto passt: genau eines muss ein Aufwands- oder
		/// Ertragskonto sein. true (mit Meldung 45 bis 49), wenn nicht.
		/// </summary>
		private bool check_s_h_a_e(string kontoS, string kontoH)
		{
			string artS = AccountService.holenKontenart(AccountService.suchenDatensatz(kontoS));
			string artH = AccountService.holenKontenart(AccountService.suchenDatensatz(kontoH));
			bool erfolgS = artS == "Aufwand" || artS == "Ertrag";
			bool erfolgH = artH == "Aufwand" || artH == "Ertrag";

			if (artS == "Ertrag" && artH == "Ertrag") {
				return !BookingService.check(45);
			}
			if (artS == "Ertrag" && artH == "Aufwand") {
				return !BookingService.check(46);
			}
			if (artS == "Aufwand" && artH == "Ertrag") {
				return !BookingService.check(47);
			}
			if (artS == "Aufwand" && artH == "Aufwand") {
				return !BookingService.check(48);
			}
			if (!erfolgS && !erfolgH) {
				return !BookingService.check(49);
			}
			return false;
		}

		/// <summary>
		/// Ob das Aufwands- oder Ertragskonto unter Soll und Haben wirtschaftlich (0), ideell (1) oder
		/// nicht verbunden (2) ist, wie AccountService.check_ob_korr.
		/// </summary>
		private int check_s_h_i_w(int anzahl, string kontoS, string kontoH)
		{
			string artS = AccountService.holenKontenart(AccountService.suchenDatensatz(kontoS));
			if (artS == "Aufwand" || artS == "Ertrag") {
				return AccountService.check_ob_korr(anzahl, kontoS);
			}
			return AccountService.check_ob_korr(anzahl, kontoH);
		}

		/// <summary>
		/// Schließt die Frage "Betrag teilen?" und das Feld zum Teilen.
		/// </summary>
		private void panelKorrBuLoesch()
		{
			this.panelKorr_2.Visible = false;
			this.panelKorrBu.Visible = false;
			this.radioKorrBu_J.Checked = false;
			this.radioKorrBu_N.Checked = false;
		}

		/// <summary>
		/// Leert die Felder zum Teilen und die ideellen Konten; die nächste Buchung ist nicht geteilt.
		/// </summary>
		private void leerenKorrFelder()
		{
			TextBox[] felder = { txtKorrBu, txtKorrK_I, txtKorrK_W, txtKorrNetto, txtKorrBrutto, txtKorrrGesBetr, txtKorrPr_G, txtKorrProzI,
				txtBetrag_w, txtBetrag_ideell, txtSoll_ideell, txtHaben_ideell, txtMitbuchKost_ideel };
			foreach (TextBox feld in felder) {
				feld.Text = "";
			}
			txtBetrag_w.Visible = false;
			lblBetrag_w.Visible = false;
			txtBetrag_ideell.Visible = false;
			lblBetrag_ideell.Visible = false;
			txtSoll_ideell.Visible = false;
			txtHaben_ideell.Visible = false;
			txtMitbuchKost_ideel.Visible = false;
			lblKorresponK.Visible = false;
			kennTeilen = false;
		}

		/// <summary>
		/// Zeile g von gridBuchen für den Beleg, die neun Spalten getrennt durch "~".
		/// </summary>
		private string setDatenDrucken(int g)
		{
			string[] werte = new string[9];
			for (int i = 0; i < 9; i++) {
				werte[i] = Convert.ToString(gridBuchen.Rows[g].Cells[i].Value);
			}
			return String.Join("~", werte);
		}

		/// <summary>
		/// Anzahl der Buchungen, die ein Buchungsvorgang der Art kenn (wie auslBes) schreibt: die
		/// Hauptbuchung und ihre Steuer-, Skonto-, Mitbuch- und ideellen Buchungen, höchstens die
		/// Zeilen des Journals.
		/// </summary>
		private int suchAnzBuch(int kenn)
		{
			int anzahl;
			switch (kenn) {
				case 2: case 3: case 5: case 10:
					anzahl = 2;
					break;
				case 4: case 6: case 7: case 12:
					anzahl = 3;
					break;
				case 8: case 15:
					anzahl = 4;
					break;
				case 16:
					anzahl = 5;
					break;
				default:
					anzahl = 1;
					break;
			}
			return Math.Min(anzahl, gridBuchen.Rows.Count);
		}

		/// <summary>
		/// Druckt den Beleg nach Wahl des Druckers; true, wenn gedruckt wurde.
		/// </summary>
		private bool belegDrucken()
		{
			printDialogBeleg.Document = printDocBeleg;
			if (printDialogBeleg.ShowDialog() != DialogResult.OK) {
				return false;
			}
			printDocBeleg.Print();
			return true;
		}

		/// <summary>
		/// EreignisMethodeHandler
		/// EreignisHandler zum Berechnen von Skonto und Mehrwertsteuer
		/// </summary>
		private void txtMWSTBetrag_Leave(System.Object sender, System.EventArgs e)
		{
			berechung_skMwst();
		}
		#endregion



		private void Buchen_3_TextChanged(System.Object sender, System.EventArgs e)
		{
		}


		#region Mitbuchkonto

		/// <summary>
		/// EreignisMethodeHandler
		/// Laden des korespondierenden Kontos bei Eingabe in txtMitbuchKost
		/// </summary>
		private void txtMitbuchKost_TextChanged(System.Object sender, System.EventArgs e)
		{
			//Deklaration der Variablen
			System.Boolean check = true;
			System.Int32 kontoWDatei;
			System.Int32 zeiger;
			System.String suchenMitbuconto;
			System.Int32 zeiger2;
			System.String kontoMB;
			System.String kontoH;
			System.String kontoS;
			System.Int32 kosten;
			
			kontoH = null;
			
			System.Int32 kontoMatch;
			System.String konto = null;
			System.String sStart;
			
			konto = null;
			suchenMitbuconto = null;

			//Abholen der Beträge aus den Textfeldern
			kontoS = cmbSoll.Text;
			//Umwandlung des gr. s <->kl. s für den Datenstrom
			kontoS = BookingService.s_h_umwandeln(kontoS);
			kontoH = cmbHaben.Text;
			//Umwandlung des kl. h <->gr. H für den Datenstrom
			kontoH = BookingService.s_h_umwandeln(kontoH);
			if (intKennBuch ==  0) {
				konto = AccountService.oeffnenDatei(dateiKonten);
				
				//Anzahl der Zeilen in der Kontendatei
				kontoWDatei = AccountService.stringTeilenSaetze(konto);
				//Speichführung der Eingabe im txtMitbuchkonto
				suchenMitbuconto = txtMitbuchKost.Text;
				//Variable zwischenspeichern um der Suche die Anzahl der Zeilen weiterzugeben
				kontoMatch = kontoWDatei;
				//Leerung der Variablen für die Suchschleife
				zeiger = 0;
				
				//Suchschleife durch das Dateikonto.txt
				while (zeiger <  kontoWDatei - 1) {
					kontoMB = AccountService.kontenliste[zeiger].kontonummer;
					//Vergleich der Eingabedaten im Mitbuchkonto zum einlsesen der Datei Konten.txt
					if (kontoMB ==  suchenMitbuconto) {
						kontoMatch = zeiger;
					}
					zeiger = zeiger + 1;
				}
				
				//Überprüfung ob die Eingaben im Mitbuchkonto mit dem Konten.txt übereinstimmen freigegeben
				if (kontoMatch <  kontoWDatei) {
					this.txtMitbuchKost.Text = suchenMitbuconto;
					check = check_s_h_a_e(kontoS, kontoH);
					
					// When check_s_h_a_e returns true, no cross-account check is done. A pending
					// split is discarded instead.
					if (check ==  true) {
						if (kennTeilen ==  true) {
							//panelKorrBu löschen
							panelKorrBuLoesch();
							//panelKorr_2 löschen
							leerenKorrFelder();
						}
						return;
					}
					
					kontoMatch = check_s_h_i_w(kontoWDatei, kontoS, kontoH);
					kosten = AccountService.check_ob_korr(kontoWDatei, suchenMitbuconto);
					
					//Korrekturmöglichkeit freigeben, wenn Kostensatz aufgerufen wird
					if (kontoMatch ==  2 && kennTeilen !=  true) {
						return;
					}
					if (kosten ==  2 && kennTeilen !=  true) {
						return;
					}
					// If the account kind and the cost kind differ, check 50 is raised and the
					// entry is reset. For a split, the debit account, credit account and amount
					// are cleared as well. kennTeilen is then false.
					if (kontoMatch !=  kosten) {
						BookingService.check(50);
						this.txtMitbuchKost.Text = "";
						//löchen der Eingabedaten im Datensatz bei falschem Mitbuchkonto
						if (kennTeilen ==  true) {
							cmbSoll.Text = "";
							cmbHaben.Text = "";
							txtBetrag_3.Text = "";
						}
						intKennBuch = 0;
						//panelKorrBu löschen
						if (kennTeilen ==  true) {
							panelKorrBuLoesch();
							//panelKorr_2 löschen
							leerenKorrFelder();
						}
						kennTeilen = false;
						panelKorrBuLoesch();
						return;
					}
				}
				
				//Logik zur Trennung der Kostensätze je nach Kontoeingabe
				if (kennTeilen ==  true) {
					konto = AccountService.oeffnenDatei(dateiKonten);
						
					kontoWDatei = AccountService.stringTeilenSaetze(konto);
					//Speichführung der Eingabe im textbox_mitbuch ob wirt. Kosten oder id. Kosten gebucht wird
					suchenMitbuconto = txtMitbuchKost.Text;
					//Variable zwischenspeichern um der Suche die Anzahl der Zeilen weiterzugeben
					kontoMatch = kontoWDatei;
					//Leerung der Variablen für die Suchschleife
					zeiger2 = 0;
						
					//Suchschleife durch das Dateikonto.txt
					while (zeiger2 <  kontoWDatei - 1) {
						kontoMB = AccountService.kontenliste[zeiger2].kontonummer;
						//Vergleich der Eingabedaten im Mitbuchkonto zum einlsesen der Datei Konten.txt
						if (kontoMB ==  suchenMitbuconto) {
							kontoMatch = zeiger2;
						}
						zeiger2 = zeiger2 + 1;
					}
						
					//Überprüfung ob die Eingaben im Mitbuchkonto mit dem Konten.txt übereinstimmen freigegeben
					if (kontoMatch <  kontoWDatei) {
						this.txtMitbuchKost.Text = suchenMitbuconto;
						this.intKennBuch = 5;
						txtMitbuchKost_ideel.Visible = true;
						lblKorresponK.Visible = true;
						switch (AccountService.check_ob_korr(kontoWDatei, suchenMitbuconto)) {
							// A result of 0 finds the ideell counterpart and 1 the economic
							// counterpart. Any other result leaves txtMitbuchKost_ideel unchanged.
							case 0:
								sStart = AccountService.suchKorrKontoI(kontoWDatei, suchenMitbuconto);
								txtMitbuchKost_ideel.Text = sStart;
								break;
							case 1:
								sStart = AccountService.suchKorrKontoW(kontoWDatei, suchenMitbuconto);
								txtMitbuchKost_ideel.Text = sStart;
								break;
							default:
								break;
						}
					}
				}
			}
		}
		#endregion



		/// <summary>
		/// private void lblKorrBetr_Click:
		/// </summary>
		private void lblKorrBetr_Click(object sender, System.EventArgs e)
		{
		}



		#region Teilungsfelder

		/// <summary>
		/// EreignisMethodeHandler
		/// EreignisHandler zum Teilen vom Nettobetrag
		/// übernimmt das Ergebnis in txtNetto
		/// </summary>
		private void txtKorrNetto_Leave(System.Object sender, System.EventArgs e)
		{
			//Deklaration der Variablen
			System.String netto_k;			
			// The conversion only validates the input. Its value is not used, and a number that
			// reads correctly is copied unchanged into txtNetto.
			double testcodeKostensatzexept = 0;

			//Auslesen der Daten für mwst Berrechnung bei Eingabe netto
			netto_k = txtKorrNetto.Text;
				
			//Exception handler falsches, leeres feld Eingabe
			if (netto_k ==  "") {
			}
			else {
				try{
					testcodeKostensatzexept = System.Convert.ToDouble(netto_k);
				}
				catch(System.Exception ){
					BookingService.check(43);
					txtKorrNetto.Focus();
					return;
				}
				
				txtNetto.Text = netto_k;
			}
		}



		/// <summary>
		/// EreignisMethodeHandler
		/// EreignisHandler zum Teilen vom Bruttobetrag
		/// übernimmt das Ergebnis in txtBrutto
		/// </summary>
		private void txtKorrBrutto_Leave(System.Object sender, System.EventArgs e)
		{
			//Deklaration der Variablen
			System.String brutto_k;
			double testcodeKostensatzexept;
			
			testcodeKostensatzexept = 0;
			
			//Auslesen der Daten für mwst Berrechnung bei Eingabe brutto
			brutto_k = txtKorrBrutto.Text;
			
			//Exception handler falsches, leeres feld Eingabe
			if (brutto_k ==  "") {
			}
			else {
				try{
					testcodeKostensatzexept = System.Convert.ToDouble(brutto_k);
				}
				catch(System.Exception ){
					BookingService.check(43);
					txtKorrBrutto.Focus();
					return;
				}
					
				txtBrutto.Text = brutto_k;
			}
		}



		/// <summary>
		/// EreignisMethodeHandler
		/// Prüfung des Gesamtbetrags beim Teilen der Kosten
		/// </summary>
		private void txtKorrrGesBetr_Leave(System.Object sender, System.EventArgs e)
		{
			//Deklaration der Variablen
			System.String brutto_k;
			double testcodeKostensatzexept;
			testcodeKostensatzexept = 0;
			
			//Auslesen des Gesamtbetrags
			brutto_k = txtKorrrGesBetr.Text;
			
			//Exception handler falsches, leeres feld Eingabe
			if (brutto_k ==  "") {
			}
			else {
				try{
					testcodeKostensatzexept = System.Convert.ToDouble(brutto_k);
				}
				catch(System.Exception ){
					// Unlike the net and gross handlers, no value is copied here. The total is
					// only validated.
					BookingService.check(43);
					txtKorrrGesBetr.Focus();
				}
			}
		}
		#endregion



		/// <summary>
		/// private toolStripMenuItemHaeufigeBuchungen Click
		/// </summary>
		private void häufigeBuchungenToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
		}


		#region Stornieren


		/// <summary>
		/// private toolStripMenuItemStornieren Click
		/// </summary>
		private void anzeigenToolStripMenuItem_Click(object sender, System.EventArgs e)
		{ 
			//Variablendeklaration
			System.Int32 anzBuchungen;
			System.String a_b;
			System.String zahl;
			System.String datei;
			System.String altesSoll;
			System.String altesHaben;
			System.String charB;
			System.Boolean check;
			
			charB = null;
			altesSoll = null;
			altesHaben = null;
			datei = null;
			a_b = null;
			zahl = null;
			DialogResult resData2;
			
			System.Int32 intSatzAnzahl;
			
			System.String sstart;
			
			int feld1;
			int feld2;
			resData2 = MessageBox.Show("Wollen Sie die Buchung wirklich stornieren? ", "Meldung", MessageBoxButtons.YesNo);
			if (resData2 ==  DialogResult.Yes) {
				// intKennBuch 20 marks the read done by auslesenBu as a cancellation.
				intKennBuch = 20; // storniert durch die Borgangsidentifikation
				check = auslesenBu();
				if (check == true)
				 {
					intKennBuch = 0;
				}
				// führt das soll <->Haben um
				altesHaben = haben;
				altesSoll = soll;
				charB = text + " storno " + buchungsnummer ;
				
				anzBuchungen = BookingService.buchungsnummerErzeugen();
				a_b = System.Convert.ToString(anzBuchungen);
				
				BookingService.buchungErstellen(a_b, datum, anzahl, kg_l_st, charB, altesHaben, altesSoll, betrag, mwst);
				loeschen();
				
				// A second number is generated after the reverse booking is written, so the form
				// shows the next free booking number.
				anzBuchungen = BookingService.buchungsnummerErzeugen();
				
				feld1 = anzBuchungen;
				zahl = feld1.ToString();
				
				txtBuchungsnummer_3.Text = zahl;
				datei = BookingService.oeffnenDateiBu(dateiBuchen);
				intSatzAnzahl = BookingService.stringTeilenSaetzeBu(datei);
				anzDatensaetzeBu = intSatzAnzahl;
				feld2 = intSatzAnzahl;
				sstart = feld2.ToString();
				toolStripTextBoxNr.Text = sstart;
				toolStripLabel1.Text = "von {" + sstart + "}";
				setGrid(intSatzAnzahl);
				intKennBuch = 0;
			}
		}
		#endregion



		/// <summary>
		/// private toolStripMenuItemAendern Click
		/// </summary>
		private void ändernToolStripMenuItem5_Click(object sender, System.EventArgs e)
		{
			//Variablendeklaration
			System.Boolean check;
			System.String anzahl;
			System.String buchungsnummer;
			buchungsnummer = null;
			anzahl = null;
			System.Int32 aStelle;
			
			intKennBuch = 1;		// nochmals ändern
			
			if (intKennBuch !=  0) {
				buchungsnummer = txtBuchungsnummer_3.Text;
				aStelle = BookingService.suchenDatensatzBu(buchungsnummer);
				check = modAendernBu();
				
				if (check == false) {
					anzahl = BookingService.holenAnzahl(aStelle);
					intKennBuch = 0;
					txtAnzahl_3.Text = anzahl;
					intKennBuch = 9;
					check = true;
				}
			}
		}



		/// <summary>
		/// private toolStripMenuItemLoeschen Click
		/// </summary>
		private void löschenToolStripMenuItem4_Click(object sender, System.EventArgs e)
		{
			
			//Variablendeklaration
			System.Int32 stelle;
			System.String nummer;
			System.String datei;
			System.String stelle_h;
			
			nummer = null;
			datei = null;
			stelle_h = null;
			
			int feld;
			int feld2;
			
			// Deleting renumbers every later booking. That is why the message points to cancelling
			// instead.
			DialogResult resData2 = MessageBox.Show("Wollen Sie die Buchung wirklich löschen? Bei allen nachfolgenden Buchungen ändert sich die Buchungsnummer! Stornieren Sie ggf. die Buchung", "Meldung", MessageBoxButtons.YesNoCancel);
			if (resData2 ==  DialogResult.Yes) {
				nummer = txtBuchungsnummer_3.Text;
				stelle = BookingService.suchenDatensatzBu(nummer);
				BookingService.loeschenDatensatzBu(stelle);
				stelle_h = toolStripTextBoxNr.Text;
				feld = System.Convert.ToInt32(stelle_h);
				datei = BookingService.oeffnenDateiBu(dateiBuchen);
				

				int intSatzAnzahl = BookingService.stringTeilenSaetzeBu(datei);
				// After deleting, the last record line is removed by its index, which is the new
				// count minus 1.
				BookingService.letztenDatensatzLoesch(intSatzAnzahl - 1);
				loeschen();
				
				// An empty booking file resets the counter to 0 and clears the grid.
				if (datei == "")
				{
					intSatzAnzahl = 0;
					toolStripLabel1.Text = "von {0}";
					toolStripTextBoxNr.Text = "";
					setZeileGrid(buchungsnummer, datum, anzahl, kg_l_st, text, soll, haben, betrag, mwst);
					gridBuchen.Rows.Clear();
				}
				else
				{
					// feld is the position shown in the toolbar before the delete. If it differs
					// from the new count, the record now at that position is shown. Otherwise the
					// previous one is shown.
					if (intSatzAnzahl != feld) {
						einlesenBu(stelle);
						feld2 = intSatzAnzahl - 1;
						stelle_h = feld2.ToString();
						toolStripLabel1.Text = "von {" + stelle_h + "}";
						setGrid(intSatzAnzahl + 1);
					}
					else if (intSatzAnzahl !=  0) {
						einlesenBu(stelle - 1);
						feld2 = intSatzAnzahl - 1;
						stelle_h = feld2.ToString();
						toolStripTextBoxNr.Text = stelle_h;
						toolStripLabel1.Text = "von {" + stelle_h + "}";
						setGrid(intSatzAnzahl + 1);
					}
					else {
						MessageBox.Show("Kein Datensatz vorhanden");
					}
				}
			}
			// This block runs for every answer, including No and Cancel. It reloads the booking
			// file, assigns a fresh booking number and redraws the grid.
			loeschen();
			stelle_h = BookingService.buchungsnummerErzeugen().ToString();
			txtBuchungsnummer_3.Text = stelle_h;
			dateiBuchen = BookingService.oeffnenSystemBu();
			datei = BookingService.oeffnenDateiBu(dateiBuchen);
			int intSatzAnzahl2 = BookingService.stringTeilenSaetzeBu(datei);
			anzDatensaetzeBu = intSatzAnzahl2;

			stelle_h = System.Convert.ToString(intSatzAnzahl2);
			
			toolStripTextBoxNr.Text = stelle_h;
			toolStripLabel1.Text = "von {" + stelle_h + "}";
			setGrid(intSatzAnzahl2);
			intKennBuch = 0;
		}




		/// <summary>
		/// private toolStripMenuItemAktualisieren Click
		/// </summary>
		private void aktualisierenToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Refreshing closes this form and opens a new instance, so all unsaved field contents
			// are lost.
			Close();
			BookingForm buchen = new BookingForm();
			buchen.Show();
		}



		/// <summary>
		/// private toolStripMenuItemBeleg Click
		/// </summary>
		private void belegToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			//Aufruf der Drucken Prozedur
			System.Boolean druck = belegDrucken();
		}


		#region printDocument


		/// <summary>
		/// private printDocBelegPrintPage
		/// </summary>
		private void printDocBeleg_PrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			//Variablen für die Print Prozedur
			float yPos;
			string[] wort;
			float zeilenabstand;
			int i;
			float xpos;
			System.Drawing.Font printFont;
			System.Drawing.Font printFont2;
			char[] seperator;
			seperator = null;
			printFont = null;
			printFont2 = null;
			int anzOfZeilen;
			wort = null;
			
			string[] sdrucken = new string[5];
			
			//'~' als Trennblatt einlesen um in Datentabelle zu schreiben
			seperator = new char[1];
			seperator[0] = '~';
			
			int zeilenanzahl = 0;
			zeilenabstand = 20;
			
			yPos = 20;
			xpos = 50;
			printFont = new Font("Arial", 18, FontStyle.Regular);
			anzOfZeilen = System.Convert.ToInt32(e.MarginBounds.Height / printFont.GetHeight(e.Graphics));
			printFont2 = new Font("Arial", 14, FontStyle.Regular);
			// This line count is overwritten by suchAnzBuch in the else branch and is not read on
			// the other path.
			anzOfZeilen = System.Convert.ToInt32(e.MarginBounds.Height / printFont.GetHeight(e.Graphics));
			yPos = zeilenabstand;
			//'Kopfzeile für das Belegdruck
			text = "Buchungsbeleg";
			
			e.Graphics.DrawString(text, printFont, Brushes.Black, xpos, yPos);
			string sWort;
			
			// zwischKennBuch 0 prints one block per selected grid cell, not per row. Any other
			// value prints the bookings found by suchAnzBuch as one voucher.
			if (zwischKennBuch ==  0) {
				zeilenanzahl = gridBuchen.SelectedCells.Count;
				if (zeilenanzahl > 0) {
					for (i = 0; i <zeilenanzahl; i++)
					{
						int g = gridBuchen.SelectedCells[i].RowIndex;
						sWort = setDatenDrucken(g);
						wort = sWort.Split(seperator);
						yPos = yPos + zeilenabstand;
						text = wort[1];
						e.Graphics.DrawString(text, printFont, Brushes.Black, 300, yPos);
						
						yPos = yPos + zeilenabstand;
						text = "Buchungsnummer                   " + wort[0];
						yPos = yPos + zeilenabstand;
						e.Graphics.DrawString(text, printFont, Brushes.Black, xpos, yPos);
						
						yPos = yPos + zeilenabstand;
						//'Kostensatz u. PS werden nicht gedruckt wenn Feld leer ist 
						if (wort[2] != ",00") {
							text = wort[2] + "  " + wort[3];
							e.Graphics.DrawString(text, printFont2, Brushes.Black, xpos, yPos);
							yPos = yPos + zeilenabstand;
						}
						text = wort[4];
						e.Graphics.DrawString(text, printFont2, Brushes.Black, xpos, yPos);
						yPos = yPos + zeilenabstand;
						text = "Buchung(en)";
						e.Graphics.DrawString(text, printFont, Brushes.Black, xpos, yPos);
						
						text = wort[0] + "\t" + wort[5] + "\t an \t" + wort[6] + "     " + wort[7] + " €       " + wort[8] + " % MWSt";
						
						yPos = yPos + zeilenabstand + 10;
						e.Graphics.DrawString(text, printFont2, Brushes.Black, xpos, yPos);
						
						yPos = yPos + zeilenabstand + 10;
						text = "------------------------------------------------------------------------";
						e.Graphics.DrawString(text, printFont, Brushes.Black, xpos, yPos);
						yPos = yPos + zeilenabstand + 10;
					}
				}
				else {
					BookingService.check(70);
				}
			}
			else {
				anzOfZeilen = suchAnzBuch(zwischKennBuch);
				if (anzOfZeilen ==  0) {
					MessageBox.Show("Fehler", "Warnung", MessageBoxButtons.OK);
				}
				else {
					sdrucken[0] = setDatenDrucken(0);
					wort = sdrucken[0].Split(seperator);
					yPos = yPos + zeilenabstand;
					text = wort[1];
					//'Kopfzeile für das Belegdruck
					e.Graphics.DrawString(text, printFont, Brushes.Black, 300, yPos);
					yPos = yPos + zeilenabstand;
					// Entries go into sdrucken, which holds five slots.
					for (i = 0; i <anzOfZeilen; i++)
					{
						sdrucken[i] = setDatenDrucken(i);
						wort = sdrucken[i].Split(seperator);
						text = "Buchungsnummer                   " + wort[0];
						yPos = (yPos + (zeilenabstand * 2));
						e.Graphics.DrawString(text, printFont, Brushes.Black, xpos, yPos);
					}
					yPos = yPos + zeilenabstand + zeilenabstand;
					// The cost and text lines come from the last booking of the group only.
					wort = sdrucken[anzOfZeilen - 1].Split(seperator);
					//'Kostensatz u. PS werden nicht gedruckt wenn Feld leer ist 
					if (wort[2] != ",00") {
						text = wort[2] + "  " + wort[3];
						e.Graphics.DrawString(text, printFont2, Brushes.Black, xpos, yPos);
						yPos = yPos + zeilenabstand;
					}
					text = wort[4];
					e.Graphics.DrawString(text, printFont2, Brushes.Black, xpos, yPos);
					yPos = yPos + zeilenabstand + zeilenabstand;
					text = "Buchung(en)";
					//'Kopfzeile für die angeklickten Buchungen
					yPos = yPos + zeilenabstand;
					e.Graphics.DrawString(text, printFont, Brushes.Black, xpos, yPos);
					for (i = 0; i <anzOfZeilen; i++)
					{
						wort = sdrucken[i].Split(seperator);
						text = wort[0] + "\t" + wort[5] + "\t an \t" + wort[6] + "     " + wort[7] + " €       " + wort[8] + " % MWSt";
						yPos = yPos + zeilenabstand;
						e.Graphics.DrawString(text, printFont2, Brushes.Black, xpos, yPos);
					}
					yPos = 0;
				}
			}
		}
		#endregion


		#region ToolStripTextBoxNRClick

		/// <summary>
		/// private ToolStripText_Click für Alle Buchungen  txtBoxCs
		/// </summary>
		private void toolStripTextBoxNr_Click(object sender, System.EventArgs e)
		{
		}
		#endregion


		#region vonBelegDruckenAufruf


		/// <summary>
		/// private toolStripMenuItemDruck1Click
		/// </summary>
		private void druckenToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			//Aufruf der Drucken Prozedur
			System.Int32 anzZeilen = gridBuchen.SelectedCells.Count;
			if (anzZeilen ==  0) {
				BookingService.check(70);
			}
			else {
				System.Boolean druck = belegDrucken();
				// zwischKennBuch is reset after printing, so the next print starts from the grid
				// selection.
				zwischKennBuch = 0; //'Zwischenspeicher für PrintPage zum zurückgesten für das Formular
			}
		}



		/// <summary>
		/// private toolStripMenuItemAnsicht Click
		/// </summary>
		private void ansichtToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			//'Aufruf der Drucken Prozedur
			
			System.Int32 anzZeilen = gridBuchen.SelectedCells.Count;
			if (anzZeilen ==  0) {
				BookingService.check(70);
			}
			else {
				printDocBeleg.DocumentName = printDocBeleg.ToString();
				printPreviewBeleg.Document = printDocBeleg;
				printPreviewBeleg.Size = new Size(1000, 500);
				printPreviewBeleg.ShowDialog();
				zwischKennBuch = 0; //'Zwischenspeicher für PrintPage zum zurückgesten für das Formular
			}
		}



		/// <summary>
		/// private toolStripMenuItemBelegDruken Click
		/// </summary>
		private void belegDruckenToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			//'Aufruf der Drucken Prozedur
			
			System.Int32 anzZeilen = gridBuchen.SelectedCells.Count;
			if (anzZeilen ==  0) {
				BookingService.check(70);
			}
			else {
				// Here the reset comes before printing, so this menu always prints the selected
				// cells.
				zwischKennBuch = 0; //'Zwischenspeicher für PrintPage zum zurückgesten für das Formular
				System.Boolean druck = belegDrucken();
			}
		}
		#endregion


		#region Hilfen

		#region Hilfe Menüzeile

		/// <summary>
		/// private toolStripMenuItemHilfe Click
		/// </summary>
		private void hilfeToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			//Button 11
			System.Windows.Forms.Help.ShowHelp(this, "Hilfe_Buch.chm", HelpNavigator.KeywordIndex, "Buchungsnummer");
		}




		private void hilfeToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			//Button 12
			System.Windows.Forms.Help.ShowHelp(this, "Hilfe_Buch.chm", HelpNavigator.KeywordIndex, "Datum");
		}
		private void hilfeToolStripMenuItem2_Click(object sender, System.EventArgs e)
		{
			//Button13
			System.Windows.Forms.Help.ShowHelp(this, "Hilfe_Buch.chm", HelpNavigator.KeywordIndex, "Anzahl eingeben");
		}
		private void hilfeToolStripMenuItem3_Click(object sender, System.EventArgs e)
		{
			//Button14
			System.Windows.Forms.Help.ShowHelp(this, "Hilfe_Buch.chm", HelpNavigator.KeywordIndex, "Kg/Stück/Liter eingeben");
		}
		private void hilfeToolStripMenuItem4_Click(object sender, System.EventArgs e)
		{
			//Button15
			System.Windows.Forms.Help.ShowHelp(this, "Hilfe_Buch.chm", HelpNavigator.KeywordIndex, "Text eingeben");
		}
		private void hilfeToolStripMenuItem5_Click(object sender, System.EventArgs e)
		{
			//Button16
			System.Windows.Forms.Help.ShowHelp(this, "Hilfe_Buch.chm", HelpNavigator.KeywordIndex, "Soll Konto auswählen/eingeben");
		}
		private void hilfeToolStripMenuItem6_Click(object sender, System.EventArgs e)
		{
			//Button17
			System.Windows.Forms.Help.ShowHelp(this, "Hilfe_Buch.chm", HelpNavigator.KeywordIndex, "Haben Konto auswählen/eingeben");
		}
		private void hilfeToolStripMenuItem7_Click(object sender, System.EventArgs e)
		{
			//Button18
			System.Windows.Forms.Help.ShowHelp(this, "Hilfe_Buch.chm", HelpNavigator.KeywordIndex, "Buchungsbetrag eingeben");
		}


		private void contextMenuStrip9_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}
		private void hilfeToolStripMenuItem8_Click(object sender, System.EventArgs e)
		{
			//button 19
			System.Windows.Forms.Help.ShowHelp(this, "Hilfe_Buch.chm", HelpNavigator.KeywordIndex, "Butto-/Nettobetrag");
		}
		private void hifeToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			//Button 20
			System.Windows.Forms.Help.ShowHelp(this, "Hilfe_Buch.chm", HelpNavigator.KeywordIndex, "Mehrwertsteuer eingeben/berechnen");
		}




		private void hifeToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			//Button 21
			System.Windows.Forms.Help.ShowHelp(this, "Hilfe_Buch.chm", HelpNavigator.KeywordIndex, "Skonto eingeben/berechnen");
		}
		private void hifeToolStripMenuItem2_Click(object sender, System.EventArgs e)
		{
			//Button 22
			System.Windows.Forms.Help.ShowHelp(this, "Hilfe_Buch.chm", HelpNavigator.KeywordIndex, "Skonto mit Mehrwertsteuer eingeben/berechnen");
		}
		private void hifeToolStripMenuItem3_Click(object sender, System.EventArgs e)
		{
			//Button23
			System.Windows.Forms.Help.ShowHelp(this, "Hilfe_Buch.chm", HelpNavigator.KeywordIndex, "Mitbuchkonto auswählen");
		}

		private void contextMenuStrip14_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}
		private void hifeToolStripMenuItem4_Click(object sender, System.EventArgs e)
		{
			//Button 24
			System.Windows.Forms.Help.ShowHelp(this, "Hilfe_Buch.chm", HelpNavigator.KeywordIndex, "Fomular Buchen");
		}
		private void hilfeToolStripMenuItem9_Click(object sender, System.EventArgs e)
		{
			//Button 25
			System.Windows.Forms.Help.ShowHelp(this, "Hilfe_Buch.chm", HelpNavigator.KeywordIndex, "Fomular Buchen");
		}
		#endregion
		#endregion
	}//end of BookingForm
}
