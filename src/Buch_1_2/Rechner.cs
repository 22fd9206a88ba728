/*
 * Implements a Windows Forms calculator that evaluates strictly left to right, one operator at a
 * time. Button clicks and keystrokes add to the input box txtEin, and its TextChanged handler
 * looks at the last character: a digit or comma continues the operand, and anything else is taken
 * as an operator. On an operator, setZwischZeichen records the operand and extends the history
 * line, then berechnen applies the previously stored operator to the running sum and the new
 * operand and stores the new operator for the next step. The operand, running sum, stored operator
 * and history text are kept in DatenRechner, while kennBeginn marks that no operator has been
 * processed since start or C.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Buch_1_2
{
	public class Rechner : System.Windows.Forms.Form
	{
		/// <summary>
		/// True until the first operator of a chain is processed; while set, berechnen only
		/// remembers the operator instead of computing, and txtEin_TextChanged mirrors the input
		/// into the display.
		/// </summary>
		private bool kennBeginn;
		private bool kennErg;
		private bool kennKlick;
		/// <summary>
		/// Main display for the current operand or the latest result; txtEingabe holds the history
		/// line and txtEin takes the input.
		/// </summary>
		private System.Windows.Forms.TextBox txtEin_Aus;
		private System.Windows.Forms.Button cmd1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button cmd8;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.Button cmd9;
		private System.Windows.Forms.Button cmdTeilen;
		private System.Windows.Forms.Button cmd4;
		private System.Windows.Forms.Button cmd5;
		private System.Windows.Forms.Button cmd6;
		private System.Windows.Forms.Button cmdMal;
		private System.Windows.Forms.Button cmd7;
		private System.Windows.Forms.Button cmd2;
		private System.Windows.Forms.Button cmd3;
		private System.Windows.Forms.Button cmdMinus;
		private System.Windows.Forms.Button cmd0;
		private System.Windows.Forms.Button cmdKomma;
		private System.Windows.Forms.Button cmdPlus;
		private System.Windows.Forms.Button cmdIst;
		private System.Windows.Forms.Button cmdPlusMinus;
		private System.Windows.Forms.Button cmdC;
		private System.Windows.Forms.Button cmdCE;
		private System.Windows.Forms.Button cmdEinsRueck;
		private System.Windows.Forms.Button cmdRezi;
		private System.Windows.Forms.Button cmdProz;
		private System.Windows.Forms.Button cmdWurzel;
		private System.Windows.Forms.TextBox txtEingabe;
		private System.Windows.Forms.TextBox txtEin;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripRechner;
		private System.Windows.Forms.ToolStripMenuItem einfügenToolStripMenuItem;
		private System.ComponentModel.IContainer components;

		//Init-Klasse
		public Rechner()
		{
			//Initialisiert alle Formularelemente
			InitializeComponent();

			// Replaces the '+/-' text the designer sets, because InitializeComponent has already
			// run.
			cmdPlusMinus.Text = "±";

			kennBeginn = true;
			kennErg = true;
			kennKlick = true;

			//holen des letzten Stands falls das Calc abgestürzt ist.
			String zwischensumme = DatenRechner.holenZwischensumme();
			// Assigning txtEin raises its TextChanged, so a restored value is processed like typed
			// input before clearDaten runs.
			txtEin.Text = zwischensumme;

			//Löscht alle Daten In-Memory
			DatenRechner.clearDaten();
		}
		#region
		/// <summary>
		/// Appends zahl to the stored operand, shows the combined text in all three boxes and
		/// stores it back; refilling txtEin with AppendText leaves the caret after the last digit.
		/// </summary>
		private void setZwischZahl(String zahl)
		{
			String zwSumme = "";
					

			zwSumme = DatenRechner.holenZwischensumme();
			txtEin.Text = zwSumme + zahl;
			txtEin_Aus.Text = zwSumme + zahl;
			txtEingabe.Text = zwSumme + zahl;
			
			DatenRechner.setZwischensumme(zwSumme + zahl);
			kennKlick = true;
			
			zwSumme = DatenRechner.holenZwischensumme();
			txtEin.Focus();
		
			txtEin.Text = "";
			txtEin.AppendText(zwSumme);
			
		}

		
		/// <summary>
		/// Receives the operator just typed and the operand before it, appends both to the history,
		/// moves the stored operand into the running sum, empties the operand and then passes the
		/// previous running sum and the operand to berechnen.
		/// </summary>
		private void setZwischZeichen(char zeichen, String zwSumme)
		{
			//Kommt aus dem TextChanged von txtEin.
			String gesSumme;

			/*überprüfen, ob die erste eingabe ein Minus ist, falls ja =>
			Text in txtEingabe.Text und txtEin_Aus.Text kopieren*/
 
			String zeichenConv = System.Convert.ToString(zeichen);

			if (kennBeginn == true && zeichenConv == "-")
			{
				txtEingabe.Text = zeichenConv;
				txtEin_Aus.Text = zeichenConv;
			}

			// Read before setSumme below overwrites it, because berechnen needs the previous
			// total: after '5+' the total is 5 when '3*' arrives.
			gesSumme = DatenRechner.holenSumme();
			

			String summe = DatenRechner.holenZwischensumme();
			
			
			String gesEingabe = DatenRechner.holenGesEingabe();
			txtEingabe.Text = gesEingabe + " " + zwSumme + " " + zeichen;
			DatenRechner.setGesEingabe(gesEingabe + " " + zwSumme + " " + zeichen);
			

			// The operand is the running sum for now; berechnen then replaces it with the computed
			// result, while on the first operator it stays as the starting value.
			DatenRechner.setSumme(summe);
			DatenRechner.setZwischensumme("");

			txtEin_Aus.Text = "";
			// Clearing txtEin re-enters txtEin_TextChanged; with the operand emptied just above,
			// that call finds no text and no stored operand and does no arithmetic.
			txtEin.Text = "";

			bool bo = berechnen(gesSumme, summe, zeichen, zwSumme);
		}

		/// <summary>
		/// Here summe is the previous running sum, zwSumme and alleZahlen are the new operand and
		/// zeichen is the operator just typed. The operator stored by the previous call decides the
		/// arithmetic, so in '5+3*' the addition runs when '*' arrives, giving 8, and '*' waits for
		/// the next operand. The result is always false.
		/// </summary>
		private bool berechnen(String summe, String zwSumme,char zeichen, String alleZahlen)
		{
			//Kommt aus dem TextChanged von txtEin.
			
			String erg, zeichenConv;
			double zwischensumme, zw;
			char vorZeichen;
			 
			erg = null;
			zeichenConv = null;

			String komLetzte = alleZahlen;
			

			//Das Zeichen das aus txtEin kommt.
			char letztesZeichen = zeichen;
			
			zeichenConv = System.Convert.ToString(letztesZeichen);
			
			// The first operator of a chain has no earlier operator to apply, so the operand
			// already stored as running sum becomes the starting value.
			if(kennBeginn == true)
			{
				vorZeichen = zeichen;
				
				kennBeginn = false;
				
				txtEin_Aus.Text = alleZahlen;
			}
			else
			{
				vorZeichen = DatenRechner.holenZeichen();
			
				if (summe != "")
				{
					zwischensumme = System.Convert.ToDouble(summe);
				}
				else
				{
					zwischensumme = 0;
				}

				if (zwSumme != "")
				{
					zw = System.Convert.ToDouble(zwSumme);
				}
				else
				{
					zw = 0;
				}
			

				switch (vorZeichen)
				{
					case '*':
					{
						// Only an operand that was never typed counts as 1; a typed 0 stays 0.
						if (summe == "")
						{
							zwischensumme = 1;
						}
					
						if (zwSumme == "")
						{
							zw = 1; 
						}
					
						double ergebnis = zwischensumme * zw;


						erg = System.Convert.ToString(ergebnis);
				
						DatenRechner.setSumme(erg);
				
						txtEin_Aus.Text = erg;
						
						// This marker is replaced by the new operator at the end of the method.
						DatenRechner.setZeichen('0');
						break;
					}
					case '+':
					{
						double ergebnis = zwischensumme + zw;
						erg = System.Convert.ToString(ergebnis);
						
						DatenRechner.setSumme(erg);
						

									
						txtEin_Aus.Text = erg;
						
						DatenRechner.setZeichen('0');
						break;
					}
					case '-':
					{
						double ergebnis = zwischensumme - zw;
						erg = System.Convert.ToString(ergebnis);
						
						DatenRechner.setSumme(erg);
						

						txtEin_Aus.Text = erg;
				
						DatenRechner.setZeichen('0');
						break;
					}
					case '/':
					{
						// A running sum of 0 stays 0, as does the display.
						if (zwischensumme == 0)
						{
							DatenRechner.setSumme(summe);
							txtEin_Aus.Text = summe;
							break;
						}
					
						// A divisor of 0, including an empty operand, leaves the previous running
						// sum in place instead of dividing; the display is not updated here.
						if (zw == 0)
						{
							DatenRechner.setSumme(summe);
							break;
						}

						double ergebnis = zwischensumme / zw;

						erg = System.Convert.ToString(ergebnis);
				
						DatenRechner.setSumme(erg);
				
						txtEin_Aus.Text = erg;
				
						DatenRechner.setZeichen('0');
						break;
					}
					// Runs when the stored operator is '='. The stored running sum becomes both
					// result and operand, and the history gets the operand followed by '='.
					case '=':
					{
						String alleZahlen1 = DatenRechner.holenGesEingabe();
						erg = DatenRechner.holenSumme();
						txtEingabe.Text = alleZahlen1 + " " + alleZahlen + " =";
				
						DatenRechner.setGesEingabe(alleZahlen1 + " " + alleZahlen + " =");
				
						DatenRechner.setZwischensumme(erg);
				
						DatenRechner.setSumme(erg);

						txtEin_Aus.Text = erg;

						DatenRechner.setZeichen('0');
						break;
					}
					// Any other stored character, such as a letter that was taken as an operator,
					// computes nothing, so the running sum stays the operand that setZwischZeichen
					// stored.
					default:
					{

						break;
					}
				}
				
				String zc = System.Convert.ToString(vorZeichen);

				// After the '=' case, rewrites the history as the result, '=', the operand and
				// '='.
				if (zc == "=")
				{
					txtEingabe.Text = erg + " " + vorZeichen + " " + alleZahlen + " =";
					
					DatenRechner.setGesEingabe(erg + " " + vorZeichen + " " + alleZahlen + " =");
					
					txtEin.Focus();
					
				}
			}


			// Stores the operator just typed so the next call applies it.
			DatenRechner.setZeichen(zeichen);
			
			txtEin.Text = "";

			
			txtEin.Focus();
			
			kennErg = true;

			return false;
		}

		/// <summary>
		/// True only when the last character is a digit or a comma, meaning the text still ends
		/// inside an operand. An empty string makes Substring throw; the catch leaves buchstabe as
		/// the default char, so the result is false.
		/// </summary>
		private bool checkZahl(String zahl)
		{
			//Kommt aus dem TextChanged von txtEin.
			char buchstabe = new char();
			String buchst = null;
			String re = zahl;


			//Try/Catch falls aus irgend einem unerfindlichen Grund
			//leergetippt wird.
			try
			{
				int lenge = re.Length;
				buchst = re.Substring(lenge - 1);
				buchstabe = System.Convert.ToChar(buchst);
			}
			catch (Exception) 
			{

			}
			switch (buchstabe)
			{
				case ',':
				{

					return true;
				}
				case '1':
				{
					
					return true;
				}
				case '2':
				{

					return true;
				}
				case '3':
				{

					return true;
				}
				case '4':
				{
					
					return true;
				}
				case '5':
				{

					return true;
				}
				case '6':
				{

					return true;
				}
				case '7':
				{
					
					return true;
				}
				case '8':
				{

					return true;
				}
				case '9':
				{

					return true;
				}
				case '0':
				{

					return true;
				}
				default:
				{
		
					return false;
				}
			}
		}

		#endregion
		#region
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
		#endregion

		#region
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.txtEin_Aus = new System.Windows.Forms.TextBox();
			this.cmd1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.cmd8 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.cmd9 = new System.Windows.Forms.Button();
			this.cmdTeilen = new System.Windows.Forms.Button();
			this.cmd4 = new System.Windows.Forms.Button();
			this.cmd5 = new System.Windows.Forms.Button();
			this.cmd6 = new System.Windows.Forms.Button();
			this.cmdMal = new System.Windows.Forms.Button();
			this.cmd7 = new System.Windows.Forms.Button();
			this.cmd2 = new System.Windows.Forms.Button();
			this.cmd3 = new System.Windows.Forms.Button();
			this.cmdMinus = new System.Windows.Forms.Button();
			this.cmd0 = new System.Windows.Forms.Button();
			this.cmdKomma = new System.Windows.Forms.Button();
			this.cmdPlus = new System.Windows.Forms.Button();
			this.cmdIst = new System.Windows.Forms.Button();
			this.cmdPlusMinus = new System.Windows.Forms.Button();
			this.cmdC = new System.Windows.Forms.Button();
			this.cmdCE = new System.Windows.Forms.Button();
			this.cmdEinsRueck = new System.Windows.Forms.Button();
			this.cmdRezi = new System.Windows.Forms.Button();
			this.cmdProz = new System.Windows.Forms.Button();
			this.cmdWurzel = new System.Windows.Forms.Button();
			this.txtEingabe = new System.Windows.Forms.TextBox();
			this.txtEin = new System.Windows.Forms.TextBox();
			this.contextMenuStripRechner = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.einfügenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStripRechner.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtEin_Aus
			// 
			this.txtEin_Aus.BackColor = System.Drawing.SystemColors.Control;
			this.txtEin_Aus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtEin_Aus.Location = new System.Drawing.Point(38, 61);
			this.txtEin_Aus.Name = "txtEin_Aus";
			this.txtEin_Aus.Size = new System.Drawing.Size(238, 26);
			this.txtEin_Aus.TabIndex = 11;
			this.txtEin_Aus.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtEin_Aus.TextChanged += new System.EventHandler(this.txtEin_Aus_TextChanged);
			// 
			// cmd1
			// 
			this.cmd1.Location = new System.Drawing.Point(38, 259);
			this.cmd1.Name = "cmd1";
			this.cmd1.Size = new System.Drawing.Size(40, 32);
			this.cmd1.TabIndex = 1;
			this.cmd1.Text = "1";
			this.cmd1.UseVisualStyleBackColor = true;
			this.cmd1.Click += new System.EventHandler(this.cmd1_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(84, 180);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(40, 32);
			this.button2.TabIndex = 1;
			this.button2.Text = "button1";
			this.button2.UseVisualStyleBackColor = true;
			// 
			// cmd8
			// 
			this.cmd8.Location = new System.Drawing.Point(84, 180);
			this.cmd8.Name = "cmd8";
			this.cmd8.Size = new System.Drawing.Size(40, 32);
			this.cmd8.TabIndex = 1;
			this.cmd8.Text = "8";
			this.cmd8.UseVisualStyleBackColor = true;
			this.cmd8.Click += new System.EventHandler(this.cmd8_Click);
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(130, 180);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(40, 32);
			this.button4.TabIndex = 1;
			this.button4.Text = "button1";
			this.button4.UseVisualStyleBackColor = true;
			// 
			// cmd9
			// 
			this.cmd9.Location = new System.Drawing.Point(130, 180);
			this.cmd9.Name = "cmd9";
			this.cmd9.Size = new System.Drawing.Size(40, 32);
			this.cmd9.TabIndex = 1;
			this.cmd9.Text = "9";
			this.cmd9.UseVisualStyleBackColor = true;
			this.cmd9.Click += new System.EventHandler(this.cmd9_Click);
			// 
			// cmdTeilen
			// 
			this.cmdTeilen.Location = new System.Drawing.Point(176, 180);
			this.cmdTeilen.Name = "cmdTeilen";
			this.cmdTeilen.Size = new System.Drawing.Size(40, 32);
			this.cmdTeilen.TabIndex = 1;
			this.cmdTeilen.Text = "/";
			this.cmdTeilen.UseVisualStyleBackColor = true;
			this.cmdTeilen.Click += new System.EventHandler(this.button6_Click);
			// 
			// cmd4
			// 
			this.cmd4.Location = new System.Drawing.Point(40, 221);
			this.cmd4.Name = "cmd4";
			this.cmd4.Size = new System.Drawing.Size(40, 32);
			this.cmd4.TabIndex = 1;
			this.cmd4.Text = "4";
			this.cmd4.UseVisualStyleBackColor = true;
			this.cmd4.Click += new System.EventHandler(this.cmd4_Click);
			// 
			// cmd5
			// 
			this.cmd5.Location = new System.Drawing.Point(86, 221);
			this.cmd5.Name = "cmd5";
			this.cmd5.Size = new System.Drawing.Size(40, 32);
			this.cmd5.TabIndex = 1;
			this.cmd5.Text = "5";
			this.cmd5.UseVisualStyleBackColor = true;
			this.cmd5.Click += new System.EventHandler(this.cmd5_Click);
			// 
			// cmd6
			// 
			this.cmd6.Location = new System.Drawing.Point(132, 221);
			this.cmd6.Name = "cmd6";
			this.cmd6.Size = new System.Drawing.Size(40, 32);
			this.cmd6.TabIndex = 1;
			this.cmd6.Text = "6";
			this.cmd6.UseVisualStyleBackColor = true;
			this.cmd6.Click += new System.EventHandler(this.cmd6_Click);
			// 
			// cmdMal
			// 
			this.cmdMal.Location = new System.Drawing.Point(178, 221);
			this.cmdMal.Name = "cmdMal";
			this.cmdMal.Size = new System.Drawing.Size(40, 32);
			this.cmdMal.TabIndex = 1;
			this.cmdMal.Text = "*";
			this.cmdMal.UseVisualStyleBackColor = true;
			this.cmdMal.Click += new System.EventHandler(this.cmdMal_Click);
			// 
			// cmd7
			// 
			this.cmd7.Location = new System.Drawing.Point(38, 180);
			this.cmd7.Name = "cmd7";
			this.cmd7.Size = new System.Drawing.Size(40, 32);
			this.cmd7.TabIndex = 1;
			this.cmd7.Text = "7";
			this.cmd7.UseVisualStyleBackColor = true;
			this.cmd7.Click += new System.EventHandler(this.cmd7_Click);
			// 
			// cmd2
			// 
			this.cmd2.Location = new System.Drawing.Point(84, 259);
			this.cmd2.Name = "cmd2";
			this.cmd2.Size = new System.Drawing.Size(40, 32);
			this.cmd2.TabIndex = 1;
			this.cmd2.Text = "2";
			this.cmd2.UseVisualStyleBackColor = true;
			this.cmd2.Click += new System.EventHandler(this.cmd2_Click);
			// 
			// cmd3
			// 
			this.cmd3.Location = new System.Drawing.Point(130, 259);
			this.cmd3.Name = "cmd3";
			this.cmd3.Size = new System.Drawing.Size(40, 32);
			this.cmd3.TabIndex = 1;
			this.cmd3.Text = "3";
			this.cmd3.UseVisualStyleBackColor = true;
			this.cmd3.Click += new System.EventHandler(this.cmd3_Click);
			// 
			// cmdMinus
			// 
			this.cmdMinus.Location = new System.Drawing.Point(176, 259);
			this.cmdMinus.Name = "cmdMinus";
			this.cmdMinus.Size = new System.Drawing.Size(40, 32);
			this.cmdMinus.TabIndex = 1;
			this.cmdMinus.Text = "-";
			this.cmdMinus.UseVisualStyleBackColor = true;
			this.cmdMinus.Click += new System.EventHandler(this.cmdMinus_Click);
			// 
			// cmd0
			// 
			this.cmd0.Location = new System.Drawing.Point(38, 297);
			this.cmd0.Name = "cmd0";
			this.cmd0.Size = new System.Drawing.Size(86, 32);
			this.cmd0.TabIndex = 1;
			this.cmd0.Text = "0";
			this.cmd0.UseVisualStyleBackColor = true;
			this.cmd0.Click += new System.EventHandler(this.cmd0_Click);
			// 
			// cmdKomma
			// 
			this.cmdKomma.Location = new System.Drawing.Point(130, 297);
			this.cmdKomma.Name = "cmdKomma";
			this.cmdKomma.Size = new System.Drawing.Size(40, 32);
			this.cmdKomma.TabIndex = 1;
			this.cmdKomma.Text = ",";
			this.cmdKomma.UseVisualStyleBackColor = true;
			this.cmdKomma.Click += new System.EventHandler(this.cmdKomma_Click);
			// 
			// cmdPlus
			// 
			this.cmdPlus.Location = new System.Drawing.Point(176, 297);
			this.cmdPlus.Name = "cmdPlus";
			this.cmdPlus.Size = new System.Drawing.Size(40, 32);
			this.cmdPlus.TabIndex = 1;
			this.cmdPlus.Text = "+";
			this.cmdPlus.UseVisualStyleBackColor = true;
			this.cmdPlus.Click += new System.EventHandler(this.cmdPlus_Click);
			// 
			// cmdIst
			// 
			this.cmdIst.Location = new System.Drawing.Point(224, 260);
			this.cmdIst.Name = "cmdIst";
			this.cmdIst.Size = new System.Drawing.Size(52, 69);
			this.cmdIst.TabIndex = 2;
			this.cmdIst.Text = "=";
			this.cmdIst.UseVisualStyleBackColor = true;
			this.cmdIst.Click += new System.EventHandler(this.cmdIst_Click);
			// 
			// cmdPlusMinus
			// 
			this.cmdPlusMinus.Location = new System.Drawing.Point(178, 138);
			this.cmdPlusMinus.Name = "cmdPlusMinus";
			this.cmdPlusMinus.Size = new System.Drawing.Size(40, 32);
			this.cmdPlusMinus.TabIndex = 5;
			this.cmdPlusMinus.Text = "+/-";
			this.cmdPlusMinus.UseVisualStyleBackColor = true;
			this.cmdPlusMinus.Click += new System.EventHandler(this.cmdPlusMinus_Click);
			// 
			// cmdC
			// 
			this.cmdC.Location = new System.Drawing.Point(132, 138);
			this.cmdC.Name = "cmdC";
			this.cmdC.Size = new System.Drawing.Size(40, 32);
			this.cmdC.TabIndex = 6;
			this.cmdC.Text = "C";
			this.cmdC.UseVisualStyleBackColor = true;
			this.cmdC.Click += new System.EventHandler(this.cmdC_Click);
			// 
			// cmdCE
			// 
			this.cmdCE.Location = new System.Drawing.Point(86, 138);
			this.cmdCE.Name = "cmdCE";
			this.cmdCE.Size = new System.Drawing.Size(40, 32);
			this.cmdCE.TabIndex = 3;
			this.cmdCE.Text = "CE";
			this.cmdCE.UseVisualStyleBackColor = true;
			this.cmdCE.Click += new System.EventHandler(this.cmdCE_Click);
			// 
			// cmdEinsRueck
			// 
			this.cmdEinsRueck.Location = new System.Drawing.Point(40, 138);
			this.cmdEinsRueck.Name = "cmdEinsRueck";
			this.cmdEinsRueck.Size = new System.Drawing.Size(40, 32);
			this.cmdEinsRueck.TabIndex = 4;
			this.cmdEinsRueck.Text = "<--";
			this.cmdEinsRueck.UseVisualStyleBackColor = true;
			this.cmdEinsRueck.Click += new System.EventHandler(this.cmdEinsRueck_Click);
			// 
			// cmdRezi
			// 
			this.cmdRezi.Location = new System.Drawing.Point(224, 221);
			this.cmdRezi.Name = "cmdRezi";
			this.cmdRezi.Size = new System.Drawing.Size(52, 32);
			this.cmdRezi.TabIndex = 5;
			this.cmdRezi.UseVisualStyleBackColor = true;
			this.cmdRezi.Click += new System.EventHandler(this.cmdRezi_Click);
			// 
			// cmdProz
			// 
			this.cmdProz.Location = new System.Drawing.Point(223, 180);
			this.cmdProz.Name = "cmdProz";
			this.cmdProz.Size = new System.Drawing.Size(53, 32);
			this.cmdProz.TabIndex = 5;
			this.cmdProz.UseVisualStyleBackColor = true;
			// 
			// cmdWurzel
			// 
			this.cmdWurzel.Location = new System.Drawing.Point(223, 138);
			this.cmdWurzel.Name = "cmdWurzel";
			this.cmdWurzel.Size = new System.Drawing.Size(53, 32);
			this.cmdWurzel.TabIndex = 5;
			this.cmdWurzel.Text = "Wurzel";
			this.cmdWurzel.UseVisualStyleBackColor = true;
			this.cmdWurzel.Click += new System.EventHandler(this.cmdWurzel_Click);
			// 
			// txtEingabe
			// 
			this.txtEingabe.BackColor = System.Drawing.SystemColors.Control;
			this.txtEingabe.Location = new System.Drawing.Point(38, 35);
			this.txtEingabe.Name = "txtEingabe";
			this.txtEingabe.Size = new System.Drawing.Size(238, 20);
			this.txtEingabe.TabIndex = 10;
			this.txtEingabe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtEingabe.TextChanged += new System.EventHandler(this.txtEingabe_TextChanged);
			// 
			// txtEin
			// 
			this.txtEin.BackColor = System.Drawing.SystemColors.Window;
			this.txtEin.ContextMenuStrip = this.contextMenuStripRechner;
			this.txtEin.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtEin.Location = new System.Drawing.Point(38, 103);
			this.txtEin.Name = "txtEin";
			this.txtEin.Size = new System.Drawing.Size(233, 20);
			this.txtEin.TabIndex = 0;
			this.txtEin.TextChanged += new System.EventHandler(this.txtEin_TextChanged);
			// 
			// contextMenuStripRechner
			// 
			this.contextMenuStripRechner.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.einfügenToolStripMenuItem});
			this.contextMenuStripRechner.Name = "contextMenuStripRechner";
			this.contextMenuStripRechner.Size = new System.Drawing.Size(122, 26);
			// 
			// einfügenToolStripMenuItem
			// 
			this.einfügenToolStripMenuItem.Name = "einfügenToolStripMenuItem";
			this.einfügenToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
			this.einfügenToolStripMenuItem.Text = "Einfügen";
			this.einfügenToolStripMenuItem.Click += new System.EventHandler(this.einfügenToolStripMenuItem_Click);
			// 
			// Rechner
			// 
			this.AcceptButton = this.cmdIst;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.cmdC;
			this.ClientSize = new System.Drawing.Size(311, 367);
			this.Controls.Add(this.txtEin);
			this.Controls.Add(this.txtEingabe);
			this.Controls.Add(this.cmdWurzel);
			this.Controls.Add(this.cmdProz);
			this.Controls.Add(this.cmdRezi);
			this.Controls.Add(this.cmdPlusMinus);
			this.Controls.Add(this.cmdC);
			this.Controls.Add(this.cmdCE);
			this.Controls.Add(this.cmdEinsRueck);
			this.Controls.Add(this.cmdIst);
			this.Controls.Add(this.cmdPlus);
			this.Controls.Add(this.cmdMinus);
			this.Controls.Add(this.cmdMal);
			this.Controls.Add(this.cmdTeilen);
			this.Controls.Add(this.cmdKomma);
			this.Controls.Add(this.cmd3);
			this.Controls.Add(this.cmd6);
			this.Controls.Add(this.cmd9);
			this.Controls.Add(this.button4);
			this.Controls.Add(this.cmd2);
			this.Controls.Add(this.cmd5);
			this.Controls.Add(this.cmd8);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.cmd0);
			this.Controls.Add(this.cmd7);
			this.Controls.Add(this.cmd4);
			this.Controls.Add(this.cmd1);
			this.Controls.Add(this.txtEin_Aus);
			this.Name = "Rechner";
			this.Text = " ";
			this.Click += new System.EventHandler(this.Rechner_Click);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Rechner_KeyPress);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Rechner_KeyDown);
			this.contextMenuStripRechner.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region
		private void cmd1_Click(object sender, System.EventArgs e)
		{
			txtEin.AppendText("1");
			txtEin.Focus();
		}

		private void cmd2_Click(object sender, System.EventArgs e)
		{
			txtEin.AppendText("2");
			txtEin.Focus();
		}

		private void cmd3_Click(object sender, System.EventArgs e)
		{
			txtEin.AppendText("3");
			txtEin.Focus();
		}

		private void cmd4_Click(object sender, System.EventArgs e)
		{
			txtEin.AppendText("4");
			txtEin.Focus();
		}

		private void cmd5_Click(object sender, System.EventArgs e)
		{
			txtEin.AppendText("5");
			txtEin.Focus();
		}

		private void cmd6_Click(object sender, System.EventArgs e)
		{
			txtEin.AppendText("6");
			txtEin.Focus();
		}

		private void cmd7_Click(object sender, System.EventArgs e)
		{
			txtEin.AppendText("7");
			txtEin.Focus();
		}

		private void cmd8_Click(object sender, System.EventArgs e)
		{
			txtEin.AppendText("8");
			txtEin.Focus();
		}

		private void cmd9_Click(object sender, System.EventArgs e)
		{
			txtEin.AppendText("9");
			txtEin.Focus();
		}

		private void cmd0_Click(object sender, System.EventArgs e)
		{
			txtEin.AppendText("0");
			txtEin.Focus();
		}

		private void cmdKomma_Click(object sender, System.EventArgs e)
		{
			txtEin.AppendText(",");
			txtEin.Focus();
		}

		private void cmdPlus_Click(object sender, System.EventArgs e)
		{
			txtEin.AppendText("+");
			txtEin.Focus();
		}

		private void cmdMinus_Click(object sender, System.EventArgs e)
		{
			txtEin.AppendText("-");
			txtEin.Focus();
		}

		private void cmdMal_Click(object sender, System.EventArgs e)
		{
			txtEin.AppendText("*");
			txtEin.Focus();
		}

		private void button6_Click(object sender, System.EventArgs e)
		{
			txtEin.AppendText("/");
			txtEin.Focus();
		}

		private void cmdIst_Click(object sender, System.EventArgs e)
		{
			txtEin.AppendText("=");
			txtEin.Focus();
		}

		/// <summary>
		/// Only the display changes; the running sum and the stored operand keep their values.
		/// Math.Sqrt of a negative number gives NaN, which is shown as text.
		/// </summary>
		private void cmdWurzel_Click(object sender, System.EventArgs e)
		{
			String erg = null;

			String x = txtEin_Aus.Text;

			double y;

			double xk;
			// An empty display, or one that holds no number, has no root to take.
			if (!Double.TryParse(x, out xk))
			{
				return;
			}

			y = Math.Sqrt(xk);

			erg = System.Convert.ToString(y);

			txtEin_Aus.Text = "";
			txtEin_Aus.Text = erg;

		}

		private void cmdRezi_Click(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Negates the displayed number, so 8 becomes -8; like cmdWurzel, it changes only the
		/// display.
		/// </summary>
		private void cmdPlusMinus_Click(object sender, System.EventArgs e)
		{
			String zahl = null;
			zahl = txtEin_Aus.Text;

			// An empty display, or one that holds no number, has no sign to change.
			double zahl1;
			if (!Double.TryParse(zahl, out zahl1))
			{
				return;
			}

			zahl1 = zahl1 * (-1);
			zahl = System.Convert.ToString(zahl1);

			txtEin_Aus.Text = "";
			txtEin_Aus.Text = zahl;
			
		}

		/// <summary>
		/// Resetting kennBeginn makes the next operator start a new chain instead of applying the
		/// old stored operator.
		/// </summary>
		private void cmdC_Click(object sender, System.EventArgs e)
		{
			DatenRechner.clearDaten();
			txtEin_Aus.Text = "";
			txtEingabe.Text = "";
			txtEin.Text = "";
			kennBeginn = true;
			txtEin.Focus();
		}

		/// <summary>
		/// Clears the boxes and the current operand but keeps the running sum, the stored operator
		/// and kennBeginn, so the chain goes on with a new operand.
		/// </summary>
		private void cmdCE_Click(object sender, System.EventArgs e)
		{
			txtEin_Aus.Text = "";
			txtEingabe.Text = "";
			txtEin.Text = "";
			DatenRechner.setZwischensumme("");
			txtEin.Focus();
		}

		private void cmdEinsRueck_Click(object sender, System.EventArgs e)
		{
			
		
			String zahl = null;

			DatenRechner.setZwischensumme("");
			zahl = txtEin_Aus.Text;

			// Drops the last character of the display, so '123' becomes '12', and puts the result
			// into all three boxes and the stored operand; an empty display stays empty.
			int lenge = zahl.Length;

			if (lenge > 0)
			{
				zahl = zahl.Remove((lenge - 1), 1);
			}

			txtEin_Aus.Text = "";
			txtEin_Aus.Text = zahl;
			txtEingabe.Text = "";
			txtEingabe.Text = zahl;
			txtEin.Text = "";
			// This raises txtEin_TextChanged with the shortened text; if it now ends in a
			// non-digit, as '-5' becoming '-', that character is taken as an operator.
			txtEin.Text = zahl;

			DatenRechner.setZwischensumme(zahl);
		}

		private void txtEingabe_TextChanged(object sender, System.EventArgs e)
		{
			
		}

		private void txtEin_Aus_TextChanged(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Runs on every change of txtEin, including the clears made elsewhere in this class. A
		/// trailing digit or comma is only mirrored into the display; any other last character is
		/// split off as the operator, so '12+' gives operand '12' and operator '+'.
		/// </summary>
		private void txtEin_TextChanged(object sender, System.EventArgs e)
		{
			//Kann alle Tasteneingaben etwas nachmachen.. Sogar Buchstaben gehen wie man noch sieht.
			//Verursacht aber noch keine Errors.
			String zahl = null;

			zahl = txtEin.Text;
			txtEin_Aus.Text = zahl;

			if (zahl == "")
			{
				// Empty input falls back to the stored operand, which is empty right after an
				// operator has been processed.
				zahl = DatenRechner.holenZwischensumme();
			}

			bool ce = checkZahl(zahl);

			if (ce == false && zahl != "")
			{
				int lenge = zahl.Length;

				String fz = zahl.Substring((lenge - 1));
				zahl = zahl.Remove((lenge - 1), 1);


				// setZwischZeichen reads the operand back from DatenRechner, so it must be stored
				// first.
				DatenRechner.setZwischensumme(zahl);

				char zeichen = System.Convert.ToChar(fz);

				char letzterZeichen = DatenRechner.holenZeichen();
				String convLetter = System.Convert.ToString(letzterZeichen);

				// After '=', the new operator replaces the stored '=' so berechnen applies it to
				// the previous result. With a result of 8, pressing '*' alone counts the missing
				// operand as 1 and keeps 8.
				if (convLetter == "=")
				{
					DatenRechner.setZeichen(zeichen);
					String sum = DatenRechner.holenSumme();
				}

				setZwischZeichen(zeichen, zahl);

				txtEin.Text = "";

				txtEin.Focus();
			}

			//falls das erste Mal eine Taste gedrückt wurde, die keine Zahl ist.
			//=> primär zum Wiederherstellen im Falle eines Crashes
			if (kennBeginn == true)
			{
				txtEin_Aus.Text = zahl;
			}
		}

		private void einfügenToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Pasted text goes through txtEin_TextChanged like typed text, and only its last
			// character is checked, so pasting '7*' yields operand '7' and operator '*'.
			txtEin.Paste();
		}

		private void Rechner_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyData includes modifier keys, so only Return pressed without Shift, Ctrl or Alt
			// matches.
			if (e.KeyData == System.Windows.Forms.Keys.Return)
			{
				MessageBox.Show("Pressed enter.");
			}
		}

		private void Rechner_Click(object sender, System.EventArgs e)
		{
		}

		private void Rechner_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			
		}
		#endregion

	}

}
