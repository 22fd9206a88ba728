/*
 * Builds an expense analysis for one chosen level of the chart of accounts and shows it in a grid,
 * with printing and export. Picking a level reads that level's account numbers into the shared lev
 * array and sorts them. For each account whose kind is "Aufwand", it runs a full settlement
 * through the account and booking services and adds up the debit-minus-credit balances.
 * grdStatFuellen then settles each account again and writes its number, name, balance and share of
 * that sum into the grid, followed by a total row. Export and print read the grid only up to the
 * first row with an empty first cell, as found by checkLeereZeile.
 */
namespace Buch_1_2
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// 
	/// Die Klasse Statistik ist Teil des Hauptprogrammes. Die Klasse generiert ein Fenster, mit dem Auswertungen auf einem gewählten Level zst.
	/// Der Testlauf besteht aus zwei Teilen, im ersten Schritt werden die (Unter-)Konten auf dem gewählten Level gesucht und gleichzeitig die Umsätze
	/// aufgerufen und das Ergebnislevel gesetzt. Im zweiten Schritt werden die Salden der Unterkonten festgestellt. Darüber werden die Prozentanteile des
	/// Unterkontos am abrechneten Level festgestellt.
	/// Via eines Exportbutton stehen die Daten exportiert zur Verfügung. Ebenso gibt eine Druckausgabe.
	/// </summary>
	public class Statistik : System.Windows.Forms.Form
	{
		/// <summary>
		/// Account numbers of the selected level, shared by all instances because the field is
		/// static; every loop over it runs a fixed 100 entries.
		/// </summary>
		static String[] lev = new String[100];
		private System.Windows.Forms.Button tarten;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.MenuStrip menuStripDatei;
		private System.Windows.Forms.ToolStripMenuItem dateiToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem druckenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportierenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem beendenToolStripMenuItem;
		private System.Windows.Forms.PrintDialog PrintDialog1;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private System.Windows.Forms.ListBox lstStat;
		private System.Windows.Forms.DataGridViewTextBoxColumn Kontonummer;
		private System.Windows.Forms.DataGridViewTextBoxColumn Kontobez;
		private System.Windows.Forms.DataGridViewTextBoxColumn Bestand;
		private System.Windows.Forms.DataGridViewTextBoxColumn Prozente;
		private System.Windows.Forms.Label lblStatistik;
		private System.Windows.Forms.Button cmdStat_Levels;
		private System.ComponentModel.BackgroundWorker backgroundWorker1;
		private System.Windows.Forms.ProgressBar progressBar2;
		private System.Windows.Forms.DataGridView grdStat;
		private System.ComponentModel.Container components;

		/// <summary>
		/// Second pass: for each "Aufwand" entry of lev, it settles the account and writes one grid
		/// row. levi is the account record count and is passed to suchenIndexKonto; summ is the
		/// total from lstStat_SelectedIndexChanged and is the base for the percentages.
		/// </summary>
		protected void grdStatFuellen(int levi, double summ)
		{
			// das Datengrid wird gefüllt
			int m = 0;
			int k1;
			int k;
			String art = null;
			String kto = null;
			String ktonum = null;
			String summe = null;
			String prozent = null;
			String gesamt = null;
			double proz;
			double saldo;
			k1 = 0;
			
			k = 0;

			while (k < 100)
			{
				k1 = AccountService.suchenIndexKonto(levi, lev[k]);
				art = AccountService.holenKontenart(k1);
				if (art == "Aufwand")
				{
					kto = AccountService.holenKonto(k1);
					ktonum = AccountService.holenKontonummer(k1);
					// The settlement must run before the two TotalAccount reads below, because
					// those reads return the balances this call has just set.
					this.abrechnenSt(lev[k], k1);
					double sa = TotalAccount.holenSaldoSoll(k1);
					double ha = TotalAccount.holenSaldoHaben(k1);
					saldo = sa - ha;
					progressBar1.PerformStep();
					// Right-aligned in 8 characters with two decimals, e.g. 1234.5 becomes "
					// 1234.50".
					summe = String.Format("{0,8:#####0.00}", saldo);
					// Share of the level total, e.g. saldo 250 with summ 1000 gives 25. This is
					// double arithmetic, so a summ of 0 yields Infinity or NaN rather than an
					// exception.
					proz = 100 * saldo / summ;
					prozent = System.Convert.ToString(proz);
					prozent = String.Format("{0,8:##0.0}", proz);
					// Datengrid füllen
					grdStat.Rows.Add();
					grdStat[0,m].Value = ktonum;
					grdStat[1,m].Value = kto;
					grdStat[2,m].Value = summe;
					grdStat[3,m].Value = prozent;
					progressBar1.PerformStep();
					m += 1;

					
				}
				// The total row goes to index m. The next expense row overwrites the same cells,
				// so the total ends up right after the last expense row. A row is added only
				// when row m does not exist yet.
				gesamt = System.Convert.ToString(summ);
				if (grdStat.RowCount <= m + 1)
				{
					grdStat.Rows.Add();
				}
				grdStat[0,m].Value = "Gesamt";
				grdStat[2,m].Value = gesamt;
				grdStat[3,m].Value = "100";
				progressBar1.Step=20;
				progressBar1.PerformStep();
				k += 1;

			}
			



		}
		/// <summary>
		/// Reloads the account and booking files, then settles the accounts under the given level.
		/// It does this by building the list of settlement accounts, booking the debit and credit
		/// sides into them, and handing the list to TotalAccount. The step order follows the data
		/// each call needs: the record counts feed setLevel and abrechnen, and the level index
		/// feeds setListeAbrKto.
		/// </summary>
		protected void abrechnenSt(String ebene, int k1)
		{
			
			String textsys;
			String dsys = null;
			textsys = null;
			dsys = AccountService.oeffnenSystem();
			textsys = AccountService.oeffnenDatei(dsys);
			int sanzahle1 = AccountService.stringTeilenSaetze(textsys);
			dsys = BookingService.oeffnenSystemBu();
			textsys = BookingService.oeffnenDateiBu(dsys);
			int sanzahl = BookingService.stringTeilenSaetzeBu(textsys);
			AccountPlan.setLevel(sanzahle1);
			int iebene;
			int isvz;
			iebene = AccountPlan.suchenLevel(ebene);
			isvz = AccountPlan.setListeAbrKto(ebene, iebene, sanzahle1, 0);
			int gesanzahl = AccountPlan.abrechnen(isvz, sanzahl, sanzahle1 - 1);
			DebitAccount.setSollAbrKto(gesanzahl, ebene, 0);
			Abrechnungskonto_Haben_2.setHabenAbrKto(gesanzahl, ebene);
			TotalAccount.setDatenAbrKonten(isvz);
		
		}
		/// <summary>
		/// Serialises the filled grid rows for export. Each cell becomes "row_col_text!" with the
		/// row counted from 1, and each row ends with "~". For example, row 0 holding account 4000
		/// starts with "1_0_4000!". The fixed header uses row 0.
		/// </summary>
		protected String setExpFelderStat()
		{
			String grdtextexp = null;
			int i;
			int j;
			String text = null;
			String jind;
			String iind = null;
			int iZeile = checkLeereZeile();
			progressBar1.Refresh();
			progressBar2.Visible = true;
			progressBar2.Step = 1;
			progressBar2.PerformStep();
			grdtextexp = "0_0_KtoNr!0_1_KtoBez!0_2_Bestand!0_3_Proz!~";
			for (i = 0; i < iZeile; ++i)
			{
				for (j = 0; j < 4; ++j)
				{
					try
					{
						// A null cell value throws here and is exported as an empty text.
						text = grdStat[j, i].Value.ToString();
					}
					catch (Exception)
					{
						text = "";
					}
					jind = System.Convert.ToString(i + 1);
					iind = System.Convert.ToString(j);
					grdtextexp = grdtextexp + jind + "_" + iind + "_" + text + "!";
				}
				progressBar2.PerformStep();
				grdtextexp = grdtextexp + "~";
			}
			return grdtextexp;
		}
		/// <summary>
		/// Returns the index of the first row whose first cell is "" or null, or RowCount if there
		/// is none. A null value makes ToString throw, and the catch returns the current index. An
		/// empty placeholder row at the end of the grid therefore also ends the count.
		/// </summary>
		protected int checkLeereZeile()
		{
			int anzZeile;
			String field = null;
			int i = 0;
			int jg = grdStat.RowCount;
			try
			{
				for (i = 0; i < jg; ++i)
				{
					field = grdStat[0,i].Value.ToString();
					if (field == "")
					{
						anzZeile = i;
						return anzZeile;
					}
				}
				
			}
			catch (Exception)
			{
				anzZeile = i;
				return anzZeile;
			}
			anzZeile = i;
			return anzZeile;

		}
		public Statistik()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
	
		/// <summary>
		/// Ressourcen bereinigen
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
		
		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.grdStat = new System.Windows.Forms.DataGridView();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle1=new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2=new DataGridViewCellStyle();
			this.Kontonummer = new System.Windows.Forms.DataGridViewTextBoxColumn(); 
			this.Kontobez = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Bestand = new System.Windows.Forms.DataGridViewTextBoxColumn(); 
			this.Prozente = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tarten = new System.Windows.Forms.Button();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.menuStripDatei = new System.Windows.Forms.MenuStrip();
			this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.druckenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.PrintDialog1 = new System.Windows.Forms.PrintDialog();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.lstStat = new System.Windows.Forms.ListBox();
			this.lblStatistik = new System.Windows.Forms.Label();
			this.cmdStat_Levels = new System.Windows.Forms.Button();
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.progressBar2 = new System.Windows.Forms.ProgressBar();
			((System.ComponentModel.ISupportInitialize)(this.grdStat)).BeginInit();
			this.menuStripDatei.SuspendLayout();
			this.SuspendLayout();
			// 
			// grdStat
			// 
			this.grdStat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdStat.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Kontonummer,
            this.Kontobez,
            this.Bestand,
			this.Prozente});
			this.grdStat.Location = new System.Drawing.Point(36, 261);
			this.grdStat.Name = "grdStat";
			this.grdStat.Size = new System.Drawing.Size(626, 522);
			this.grdStat.TabIndex = 0;
			this.grdStat.Visible = false;
			this.grdStat.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdStat_CellContentClick);
			// 
			// Kontonummer
			// 
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.Kontonummer.DefaultCellStyle = dataGridViewCellStyle4;
			this.Kontonummer.HeaderText = "Kontonummer";
			this.Kontonummer.Name = "Kontonummer";
			// 
			// Kontobez
			// 
			this.Kontobez.HeaderText = "Kontobezeichnung";
			this.Kontobez.Name = "Kontobez";
			this.Kontobez.Width = 300;
			// 
			// Bestand
			// 
			this.Bestand.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle1.Format = "N2";
			dataGridViewCellStyle1.NullValue = null;
			this.Bestand.DefaultCellStyle = dataGridViewCellStyle1;
			this.Bestand.HeaderText = "Bestand";
			this.Bestand.Name = "Bestand";
			this.Bestand.Width = 71;
			// 
			// Prozente
			// 
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle2.Format = "N1";
			dataGridViewCellStyle2.NullValue = null;
			this.Prozente.DefaultCellStyle = dataGridViewCellStyle2;
			this.Prozente.HeaderText = "Prozente";
			this.Prozente.Name = "Prozente";
			this.Prozente.Width = 50;
			// 
			// tarten
			// 
			this.tarten.Location = new System.Drawing.Point(116, 343);
			this.tarten.Name = "tarten";
			this.tarten.Size = new System.Drawing.Size(402, 51);
			this.tarten.TabIndex = 1;
			this.tarten.Text = "starten";
			this.tarten.UseVisualStyleBackColor = true;
			this.tarten.Visible = false;
			this.tarten.Click += new System.EventHandler(this.tarten_Click);
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(134, 229);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(348, 26);
			this.progressBar1.TabIndex = 2;
			this.progressBar1.Visible = false;
			// 
			// menuStripDatei
			// 
			this.menuStripDatei.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateiToolStripMenuItem});
			this.menuStripDatei.Location = new System.Drawing.Point(0, 0);
			this.menuStripDatei.Name = "menuStripDatei";
			this.menuStripDatei.Size = new System.Drawing.Size(741, 24);
			this.menuStripDatei.TabIndex = 3;
			this.menuStripDatei.Text = "menuStrip1";
			// 
			// dateiToolStripMenuItem
			// 
			this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.druckenToolStripMenuItem,
            this.exportierenToolStripMenuItem,
            this.beendenToolStripMenuItem});
			this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
			this.dateiToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
			this.dateiToolStripMenuItem.Text = "Datei";
			// 
			// druckenToolStripMenuItem
			// 
			this.druckenToolStripMenuItem.Name = "druckenToolStripMenuItem";
			this.druckenToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.druckenToolStripMenuItem.Text = "Drucken";
			this.druckenToolStripMenuItem.Click += new System.EventHandler(this.druckenToolStripMenuItem_Click);
			// 
			// exportierenToolStripMenuItem
			// 
			this.exportierenToolStripMenuItem.Name = "exportierenToolStripMenuItem";
			this.exportierenToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.exportierenToolStripMenuItem.Text = "Exportieren";
			this.exportierenToolStripMenuItem.Click += new System.EventHandler(this.exportierenToolStripMenuItem_Click);
			// 
			// beendenToolStripMenuItem
			// 
			this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
			this.beendenToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.beendenToolStripMenuItem.Text = "Beenden";
			this.beendenToolStripMenuItem.Click += new System.EventHandler(this.beendenToolStripMenuItem_Click);
			// 
			// PrintDialog1
			// 
			this.PrintDialog1.UseEXDialog = true;
			// 
			// printDocument1
			// 
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			// 
			// lstStat
			// 
			this.lstStat.FormattingEnabled = true;
			this.lstStat.Items.AddRange(new object[] {
            "Level 1",
            "Level 2",
            "Level 3",
            "Level 4 (i.d.R. Ausgaben)",
			"Level 5",
			"Level 6"});
			this.lstStat.Location = new System.Drawing.Point(229, 99);
			this.lstStat.Name = "lstStat";
			this.lstStat.Size = new System.Drawing.Size(171, 95);
			this.lstStat.TabIndex = 4;
			this.lstStat.SelectedIndexChanged += new System.EventHandler(this.lstStat_SelectedIndexChanged);
			// 
			// lblStatistik
			// 
			this.lblStatistik.AutoSize = true;
			this.lblStatistik.Location = new System.Drawing.Point(172, 24);
			this.lblStatistik.Name = "lblStatistik";
			this.lblStatistik.Size = new System.Drawing.Size(0, 13);
			this.lblStatistik.TabIndex = 5;
			this.lblStatistik.Click += new System.EventHandler(this.lblStatistik_Click);
			// 
			// cmdStat_Levels
			// 
			this.cmdStat_Levels.Location = new System.Drawing.Point(434, 99);
			this.cmdStat_Levels.Name = "cmdStat_Levels";
			this.cmdStat_Levels.Size = new System.Drawing.Size(180, 53);
			this.cmdStat_Levels.TabIndex = 6;
			this.cmdStat_Levels.Text = "Levels anschauen";
			this.cmdStat_Levels.UseVisualStyleBackColor = true;
			this.cmdStat_Levels.Click += new System.EventHandler(this.cmdStat_Levels_Click);
			// 
			// backgroundWorker1
			// 
			this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
			// 
			// progressBar2
			// 
			this.progressBar2.Location = new System.Drawing.Point(97, 200);
			this.progressBar2.Name = "progressBar2";
			this.progressBar2.Size = new System.Drawing.Size(403, 23);
			this.progressBar2.TabIndex = 7;
			this.progressBar2.Visible = false;
			// 
			// Statistik
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(741, 582);
			this.Controls.Add(this.progressBar2);
			this.Controls.Add(this.cmdStat_Levels);
			this.Controls.Add(this.lblStatistik);
			this.Controls.Add(this.lstStat);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.tarten);
			this.Controls.Add(this.grdStat);
			this.Controls.Add(this.menuStripDatei);
			this.MainMenuStrip = this.menuStripDatei;
			this.Name = "Statistik";
			this.Text = "Statistik";
			this.Load += new System.EventHandler(this.Statistik_Load);
			((System.ComponentModel.ISupportInitialize)(this.grdStat)).EndInit();
			this.menuStripDatei.ResumeLayout(false);
			this.menuStripDatei.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void Statistik_Load(object sender, System.EventArgs e)
		{
			lblStatistik.Text =
				"Wählen Sie hier das Level aus für das Sie die Auswertung machen wollen." + "\n" + 
				"In der Regel werden die Ausgaben über das Level 4 abgerechnet";
		}

		private void beendenToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void tarten_Click(object sender, System.EventArgs e)
		{

		}

		private void grdStat_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{

		}

		private void exportierenToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// export ins Freie
			String textexp = null;
			bool rueckexp;
			String gesamttext = null;
			// The grid must have been filled through a level selection first; otherwise only the
			// header is exported.
			textexp = setExpFelderStat();
			progressBar2.Step =1;
			progressBar2.PerformStep();
			// The serialised text is passed on under the name "Auswertung" with the mode value 2.
			rueckexp = expKonto.expK(textexp, "Auswertung", 2);
			gesamttext = exportDaten.oeffnenSystemBu("Auswertung");

			progressBar2.PerformStep();
			progressBar2.Visible = false;
		}

		private void druckenToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Ausdruck
			DialogResult result;

			bool setup = true;
			// The document is attached first, so the printer chosen in the dialog is the one it
			// prints on.
			PrintDialog1.Document = this.printDocument1;
			result = PrintDialog1.ShowDialog();
			PrintDialog1.AllowSomePages = true;
			PrintDialog1.ShowHelp = true;
			if (result == DialogResult.OK)
			{
				printDocument1.Print();
			}
		}

		/// <summary>
		/// Draws the header and the filled grid rows on a single page. Columns start at x 50, 150,
		/// 400 and 500, the header sits at y 20, and the rows start at y 50, each 13 units below
		/// the last. Cells with a null value throw on ToString and are skipped, which leaves a gap.
		/// </summary>
		private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			float[] arr = null;
			int i;
			float ju;
			String[] ueberschrift = null;
			int jh;
			String text;
			System.Drawing.Font prtFont = null;
			text = null;
			int nfelder;
			int jz;
			float iZeilenAnzahl = default(float);
			arr = new float[4];
			ueberschrift = new string[4];
			nfelder = 4;
			prtFont = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular);
			System.Drawing.Rectangle pgsize = e.MarginBounds;
			iZeilenAnzahl = pgsize.Height / prtFont.GetHeight(e.Graphics);
			arr[0] = 50;
			arr[1] = 150;
			arr[2] = 400;
			arr[3] = 500;
			ueberschrift[0] = "Kontonummer";
			ueberschrift[1] = "Kontobezeichung";
			ueberschrift[2] = "Bestand";
			ueberschrift[3] = "Prozente";
			// Only one page is ever requested, however many rows follow.
			e.HasMorePages = false;
			ju = 20;
			for (i = 0; i < nfelder; ++i)
			{
				text = ueberschrift[i];
				e.Graphics.DrawString(text, prtFont, System.Drawing.Brushes.Black, arr[i], ju);
			}
			ju = ju + 30;
			jz = checkLeereZeile();
			for (jh = 0; jh < jz; ++jh)
			{
				for (i = 0; i < nfelder; ++i)
				{
					try
					{
						text = grdStat[i,jh].Value.ToString();
						e.Graphics.DrawString(text, prtFont, System.Drawing.Brushes.Black, arr[i], ju);
					}
					catch (Exception)
					{
					}
				}
				ju = ju + 13;
			}
		}

		/// <summary>
		/// First pass for the selected list entry: it builds lev for that level and sums the
		/// balances of all "Aufwand" accounts, then hands the sum to grdStatFuellen.
		/// </summary>
		private void lstStat_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int ii;
			int jj;
			int iebene;
			String iebene1;
			double summe;
			int ianzahle1;
			int lz;
			int ilevel;
			int iz;
			String ikonto;
			String itext;
			String textsys = null;
			itext = null;
			iebene1 = null;
			ikonto = null;
			progressBar1.Visible = true;
			progressBar1.Step = 10;
			progressBar1.PerformStep();
			progressBar1.PerformStep();
			double jg;
			int l;
			int lf = checkLeereZeile();
			// Rows are blanked rather than removed; grdStatFuellen writes its rows from index 0
			// over them.
			for (ii = 0; ii < lf; ++ii)
			{
				for (jj = 0; jj < 4; ++jj)
				{
					grdStat[jj,ii].Value = "";
				}
			}
			// The zero-based list index is used directly as the level index for holenLevel.
			iebene = lstStat.SelectedIndex;
			grdStat.Visible = true;
			progressBar1.Step = 1;
			textsys = AccountService.oeffnenSystem();
			itext = AccountService.oeffnenDatei(textsys);
			ianzahle1 = AccountService.stringTeilenSaetze(itext);
			summe = 0;
			AccountPlan.setLevel(ianzahle1);
			for (ii = 0; ii < 100; ++ii)
			{
				lev[ii] = AccountPlan.holenLevel(iebene, ii);
			}
			// Counts the entries up to the first one equal to 0. Convert.ToInt16 also turns a null
			// string into 0, while a non-numeric entry would throw.
			for (ii = 0; ii < 100; ++ii)
			{
				lz = System.Convert.ToInt16(lev[ii]);
				if (lz == 0)
				{
					break;
				}
			}
			ilevel = ii;
			// Selection sort of the first ilevel entries by string comparison, e.g. "3","1","2"
			// becomes "1","2","3". Because the comparison works on text, "10" sorts before "9".
			for (ii = 0; ii < ilevel; ++ii)
			{
				l = ii;
				iebene1 = lev[ii];
				for (jj = ii + 1; jj < ilevel; ++jj)
				{
					int jjj = string.Compare(iebene1, lev[jj]);
					if (jjj == 1)
					{
						l = jj;
						iebene1 = lev[jj];
					}
				}
				lev[l] = lev[ii];
				lev[ii] = iebene1;
			}
			// Runs over all 100 entries, not just ilevel, and with the same filter that
			// grdStatFuellen uses, so the sum matches the balances it writes.
			for (ii = 0; ii < 100; ++ii)
			{
				iz = AccountService.suchenIndexKonto(ianzahle1, lev[ii]);
				ikonto = AccountService.holenKontenart(iz);
				if (ikonto == "Aufwand")
				{
					this.abrechnenSt(lev[ii], iz);
					progressBar1.PerformStep();
					double sa = TotalAccount.holenSaldoSoll(iz);
					double ha = TotalAccount.holenSaldoHaben(iz);
					jg = sa - ha;
					summe = summe + jg;
				}
			}
			progressBar1.Step = 1;
			progressBar1.PerformStep();
			// grdStat füllen mit allen Werten
			this.grdStatFuellen(ianzahle1, summe);

			progressBar1.Visible = false;
		}

		private void lblStatistik_Click(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Show opens the plan non-modally, so the statistics window stays usable while the levels
		/// are viewed.
		/// </summary>
		private void cmdStat_Levels_Click(object sender, System.EventArgs e)
		{
			// in die Levels zurückschauen
			AccountPlanForm s = null;
			s = new AccountPlanForm();
			s.Text = "Kontenplan Levels";
			s.Show();
		}

		private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
		}
	}

}
