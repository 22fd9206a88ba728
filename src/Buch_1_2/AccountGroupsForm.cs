/*
 * Shows the chart of accounts in a ten-column grid, one column per account group, and lets the
 * user print the grid, view a summary of one account, open the account editor or open the
 * settlement window. The constructor fills the grid from the account records that AccountService
 * reads, sorted and sent to the column given by each account number's first digit. The
 * context-menu actions read the current cell's text and look the account up by it. Printing walks
 * the grid row by row, and the field zaehlKG carries the next row from page to page. The summary
 * panel and its close button share the grid's space; showing one hides the other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO;

namespace Buch_1_2
{
    /// <summary>
    /// Holds the grid, the summary text box and the print objects. The static arrays spKtoGrp and
    /// spalte are shared by the print steps.
    /// </summary>
    public class AccountGroupsForm : Form
    {
        /// <summary>
        /// datei is the path of the account file and s is its full text, both set while the grid is
        /// built.
        /// </summary>
        private string datei, s;
        /// <summary>
        /// Record count from the last parse of the account file. It is reset by setGridKtoGrp and
        /// again by each printed page, and the edit and settlement actions pass it to
        /// suchenIndexKonto.
        /// </summary>
        private int anzDatensaetze;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripMenuItem dateiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem druckenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem schließenToolStripMenuItem;
        private System.Windows.Forms.DataGridView grdKontengruppen;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.RichTextBox rtbKonto;
        private System.Windows.Forms.PrintDialog printDialogKtoGrp;
        private System.Drawing.Printing.PrintDocument docKontengruppen;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripGrp;
        private System.Windows.Forms.ToolStripMenuItem kontoBearbeitenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kurzinfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem abrechnungToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hilfeToolStripMenuItem;
        private System.Windows.Forms.Button cmdSchlKtoGrp;

        /// <summary>
        /// The grid is filled here, so the data is loaded once, when the form is created, and not
        /// on Load.
        /// </summary>
        public AccountGroupsForm() // Konstruktor
        {
            InitializeComponent();
            // Needs InitializeComponent first, because it writes into grdKontengruppen's cells.
            setGridKtoGrp();
        }

        /// <summary>
        /// One line of print text, one entry per group column; it holds the headings first and is
        /// then overwritten by each grid row.
        /// </summary>
        private static string[] spKtoGrp = new string[10];

        /// <summary>
        /// Loads all accounts, sorts their "number name" strings with a selection sort, and writes
        /// each into the first empty cell of the column for its group digit.
        /// </summary>
        protected void setGridKtoGrp()
        {
            int i, l;
            string[] gr = null; string z;
            string kt = null, ko = null, id = null;
            ko = null; id = null; kt = null;

            // These three calls must run in this order: path, then file text, then record count.
            // The holen... calls below read from the records this parse leaves behind.
            datei = AccountService.oeffnenSystem(); 				// liefert Pfad
            s = AccountService.oeffnenDatei(datei);					// liefert Inhalt der gesamten Datei
            anzDatensaetze = AccountService.stringTeilenSaetze(s);	// liefert Anzahl der Datensätze

            // The loop below fills only indices 0 to anzDatensaetze-2, so the last slot stays
            // null.
            gr = new string[anzDatensaetze];

            // sortiern Gruppen-Konten
            for (i = 0; i < anzDatensaetze - 1; i++)
            {
                kt = AccountService.holenKontonummer(i);
                ko = AccountService.holenKonto(i);
                // Example: number "4400" and name "Erlöse" give "4400 Erlöse", so sorting is by
                // the text of the number first.
                gr[i] = kt + " " + ko;
            }

            int j;
            // Each pass finds the smallest remaining string and swaps it into position i. A null
            // compares below any string, so the empty slot ends up at index 0.
            for (i = 0; i < anzDatensaetze; i++)
            {
                z = gr[i];
                int m = i;
                for (j = i + 1; j < anzDatensaetze; j++)
                {
                    int k = string.Compare(z, gr[j]);
                    // The test uses exactly 1, so only a Compare result of 1 moves the candidate.
                    if (k == 1)
                    {
                        m = j;
                        z = gr[j];
                    }
                }
                gr[m] = gr[i];
                gr[i] = z;
            }
            // übertragen in Grid
            for (i = 1; i < anzDatensaetze; i++)
            {
                // The group is the first character of the number: "4400 Erlöse" gives "4", so it
                // goes in column 4, headed "Gruppe 4". A first character that is not a digit makes
                // Convert.ToInt32 throw.
                id = gr[i].Substring(0, 1);
                // string in int wandeln
                int ir = System.Convert.ToInt32(id);
                // Every case does the same thing with its own digit as the column index. Since the
                // strings arrive sorted, each column lists its accounts in ascending order from
                // the top.
                switch (ir) // ir Gruppen-Nummer
                {
                    // < '0'> rechte Zelle suchen und gr[] übertragen
                    case (0):
                        l = suchLeereZelle(0);
                        grdKontengruppen.Rows[l].Cells[0].Value = gr[i];
                        break;

                    case (1):
                        l = suchLeereZelle(1);
                        grdKontengruppen.Rows[l].Cells[1].Value = gr[i];
                        break;

                    case (2):
                        l = suchLeereZelle(2);
                        grdKontengruppen.Rows[l].Cells[2].Value = gr[i];
                        break;

                    case (3):
                        l = suchLeereZelle(3);
                        grdKontengruppen.Rows[l].Cells[3].Value = gr[i];
                        break;

                    case (4):
                        l = suchLeereZelle(4);
                        grdKontengruppen.Rows[l].Cells[4].Value = gr[i];
                        break;

                    case (5):
                        l = suchLeereZelle(5);
                        grdKontengruppen.Rows[l].Cells[5].Value = gr[i];
                        break;

                    case (6):
                        l = suchLeereZelle(6);
                        grdKontengruppen.Rows[l].Cells[6].Value = gr[i];
                        break;

                    case (7):
                        l = suchLeereZelle(7);
                        grdKontengruppen.Rows[l].Cells[7].Value = gr[i];
                        break;

                    case (8):
                        l = suchLeereZelle(8);
                        grdKontengruppen.Rows[l].Cells[8].Value = gr[i];
                        break;

                    case (9):
                        l = suchLeereZelle(9);
                        grdKontengruppen.Rows[l].Cells[9].Value = gr[i];
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the index of the first row whose cell in column sp has no value, adding 100 rows
        /// first if the grid has only one row.
        /// </summary>
        protected int suchLeereZelle(int sp)
        {
            int k, j;
            string lr = null;
            int sz=sp;

            j = grdKontengruppen.RowCount;
            // A count of 1 means the grid has only its editing row, so 100 rows are added at once.
            // This happens on the first call only, and those 100 rows are all the space each
            // column has.
            if (j == 1)
            {
                grdKontengruppen.Rows.Add(100);
                j = grdKontengruppen.RowCount;
            }

            for (k = 0; k < j; k++)
            {
                try
                {
                    // An empty cell has a null Value, so ToString throws and the catch returns
                    // that row. A filled cell goes on to the next row.
                    lr = grdKontengruppen.Rows[k].Cells[sz].Value.ToString();
                    continue;
                }
                catch
                {
                    return k;
                }

            }
            // Reached only when every row of the column is filled, and then returns RowCount.
            return k;

        }

        /// <summary>
        /// Horizontal print position of each group column, in page units.
        /// </summary>
        private static float[] spalte = new float[10];

        /// <summary>
        /// Places column i at 20 + 105 * i; for example column 3 is at 20 + 315 = 335, and column 9
        /// at 965, which fits on a landscape page.
        /// </summary>
        protected void defSpaltenDrKGrp()
        {
            spalte[0] = 20;
            spalte[1] = 125;
            spalte[2] = 230;
            spalte[3] = 335;
            spalte[4] = 440;
            spalte[5] = 545;
            spalte[6] = 650;
            spalte[7] = 755;
            spalte[8] = 860;
            spalte[9] = 965;
        }

        /// <summary>
        /// Loads the heading texts into spKtoGrp. The headings must be drawn before setZeileDrKGrp
        /// is called, because that method overwrites the same array.
        /// </summary>
        protected void setSpUeberschriftKGrp()
        {
            spKtoGrp[0] = "Gruppe 0";
            spKtoGrp[1] = "Gruppe 1";
            spKtoGrp[2] = "Gruppe 2";
            spKtoGrp[3] = "Gruppe 3";
            spKtoGrp[4] = "Gruppe 4";
            spKtoGrp[5] = "Gruppe 5";
            spKtoGrp[6] = "Gruppe 6";
            spKtoGrp[7] = "Gruppe 7";
            spKtoGrp[8] = "Gruppe 8";
            spKtoGrp[9] = "Gruppe 9";
        }

        /// <summary>
        /// Copies row z of the grid into spKtoGrp. An empty cell throws on ToString and becomes "",
        /// so a fully empty row gives ten empty strings.
        /// </summary>
        protected void setZeileDrKGrp(int z)
        {
            for (int k = 0; k < 10; k++)
            {
                try
                {
                    spKtoGrp[k] = grdKontengruppen.Rows[z].Cells[k].Value.ToString();
                }
                catch { spKtoGrp[k] = ""; continue; }
            }
        }

        /// <summary>
        /// Fills the summary box for the account in txt: its master data first, then its debit and
        /// credit totals worked out from the booking file. Both exits return true.
        /// </summary>
        protected bool setRichTextB(string txt)
        {
            int i, anz;
            string text = null, text1 = null;
            string s = null, id = null, k = null, kon = null, abrKto = null, kontoart = null, kglst = null, kontengruppe = null;
            string abschrart = null, abschrbetrag = null, abschrbeginn = null, abschrdauer = null, abschrproz = null;
            string kom = null, buchungen = null, sA = null,il=null;
            double dk = 0, dh = 0, dks = 0, dkh = 0, dkss = 0, dksh = 0,g=0,h=0;
            
            
            id = AccountService.oeffnenSystem(); 				// liefert Pfad
            s = AccountService.oeffnenDatei(id);					// liefert Inhalt der gesamten Datei
            anz = AccountService.stringTeilenSaetze(s); // liefert Anzahl der Datensätze
            // The cell text is converted before the lookup; the same conversion is used by the
            // edit and settlement actions.
            text = BookingService.s_h_umwandeln(txt);

            //Index  suchen
            i = AccountService.suchenIndexKonto(anz, text);
            k = AccountService.holenKontonummer(i);
            kon = AccountService.holenKonto(i);
            abrKto = AccountService.holenAbrechnungskonto(i);
            kontoart = AccountService.holenKontenart(i);
            kglst = AccountService.holenKg_l_st(i);
            kontengruppe = AccountService.holenKontengruppe(i);
            abschrart = AccountService.holenAbschrArt(i);
            abschrbetrag = AccountService.holenAbschrBetrag(i);
            abschrbeginn = AccountService.holenAbschrBeginn(i);
            abschrdauer = AccountService.holenAbschrDauer(i);
            abschrproz = AccountService.holenAbschrProzente(i);
            // "nein" is the default, meaning no corresponding account. It stays unless the
            // percentage field holds one of the two marker values below.
            kom = "nein";
           
            // The two markers search in opposite directions, each with anz-1 records and the
            // account number k.
            if(abschrproz=="wy")
            {
                kom = AccountService.suchKorrKontoI(anz-1, k);
            }
            if(abschrproz=="iy")
            {
                kom = AccountService.suchKorrKontoW(anz - 1, k); // suchen Haben-Kto nach Soll-Kto
            }
          

            rtbKonto.Text = "Kontonummer:" + "\t\t\t" + k + "\n";
            rtbKonto.AppendText("Konto:" + "\t\t\t\t" + kon + "\n");
            rtbKonto.AppendText("Abrechnungkonto" + "\t:" + "\t\t" + abrKto + "\n");
            rtbKonto.AppendText("Kontenart:" + "\t\t\t" + kontoart + "\n");
            rtbKonto.AppendText("Kontengruppe:" + "\t\t\t" + kontengruppe + "\n");
            rtbKonto.AppendText("Kg/L/St:" + "\t\t\t\t" + kglst + "\n\n");
            rtbKonto.AppendText("Korrespondierendes Konto:" + "\t\t" + kom + "\n\n");
            rtbKonto.AppendText("ABSCHREIBUNG:\n");
            rtbKonto.AppendText("Abschreibungsart:" + "\t\t\t" + abschrart + "\n");
            rtbKonto.AppendText("Start-/Abschreibungsbetrag:" + "\t\t" + abschrbetrag + "\n");
            rtbKonto.AppendText("Abschreibungsbeginn (Jahr):" + "\t\t" + abschrbeginn + "\n");
            rtbKonto.AppendText("Abschreibungsdauer (Jahre):" + "\t\t" + abschrdauer + "\n");
            // The percentage line is shown only when no corresponding account was found, since in
            // that case the field held a marker rather than a percentage.
            if (kom == "nein")
            {
                rtbKonto.AppendText("Abschreibungsprozente:" + "\t\t" + abschrproz + "\n\n");
            }
         // Anfang Salden  
            id = BookingService.oeffnenSystemBu(); 				// liefert Pfad
            int izk = 0, anzBuchungen = 0;
            // If the booking file can't be opened or read, the method returns here, and the box
            // shows only the master data already written.
            try
            {
                StreamReader rs = new StreamReader(id);
                buchungen = rs.ReadToEnd(); 				// liefert Inhalt der gesamten Datei Buchungen
                anzBuchungen = BookingService.stringTeilenSaetzeBu(buchungen);
                rs.Close();
            }
            catch
            {
                return true;
            }

            // Each step below feeds the next: setLevel sizes the level table from the record
            // count, suchenLevel gives this account's level, setListeAbrKto turns it into level1,
            // and abrechnen uses level1 and the booking count to produce anzahl for the debit and
            // credit passes. Reordering these calls would break the chain.
            AccountPlan.setLevel(anz);			// gr level[]

            int level1, level, anzahl;

            level = AccountPlan.suchenLevel(k); // k = Ktonummer

            level1 = AccountPlan.setListeAbrKto(k, level, anz,0);

            anzahl = AccountPlan.abrechnen(level1, anzBuchungen, anz - 1);

            DebitAccount.setSollAbrKto(anzahl, k, izk);
            Abrechnungskonto_Haben_2.setHabenAbrKto(anzahl, k);

            // This must run after both the debit and credit passes, because the totals read next
            // are taken from it.
            TotalAccount.setDatenAbrKonten(level1);

            // Saldo: der größere der beiden Salden wird angezeigt

            dh = TotalAccount.holenSummeSoll(i);
            dk = TotalAccount.holenSummeHaben(i);

            dks = TotalAccount.holenSaldoSoll(i);
            dkh = TotalAccount.holenSaldoHaben(i);

            dksh = TotalAccount.holenSummeAnzSoll(i);
            dkss = TotalAccount.holenSummeAnzHaben(i);

            g = TotalAccount.holenSaldoAnzSoll(i);
            h = TotalAccount.holenSaldoAnzHaben(i);


            sA = System.Convert.ToString(dh);
            // k, the account number, is reused here to hold the credit total as text, so the
            // account number is no longer available below.
            k = System.Convert.ToString(dk);

            // Example: a debit balance of 150 and a credit balance of 0 show 150. When the two are
            // equal, the credit value is shown.
            if (dks > dkh)
            {
                text1 = System.Convert.ToString(dks);
            }
            else
            {
                text1 = System.Convert.ToString(dkh);
            }

            // Same choice for the count balances: the larger is shown, and on a tie the credit
            // value.
            if (g > h)
            {
                il = System.Convert.ToString(g);
            }
            else
            {
                il = System.Convert.ToString(h);
            }
            rtbKonto.AppendText("ABSCHLUSS:\n");
            rtbKonto.AppendText("Summe Soll:" + "\t\t\t" + sA + "\n");
            rtbKonto.AppendText("Summe Haben:" + "\t\t\t" + k + "\n");
            rtbKonto.AppendText("Saldo:" + "\t\t\t\t" + text1 + "\n");

            rtbKonto.AppendText("Saldo Anzahl:" + "\t\t\t" + il + "\n");

            return true;
        }

        private void aufraeumen()
        {
            if (components != null) { components.Dispose(); }
        }

        /// <summary>
        /// Releases the designer container's components (such as the context menu) when the form is
        /// disposed explicitly, then lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                aufraeumen();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events. The summary box and its close button start
        /// hidden behind the grid, and the grid's context menu holds the four account actions.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.druckenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.schließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grdKontengruppen = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripGrp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.kontoBearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kurzinfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.abrechnungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.rtbKonto = new System.Windows.Forms.RichTextBox();
            this.printDialogKtoGrp = new System.Windows.Forms.PrintDialog();
            this.docKontengruppen = new System.Drawing.Printing.PrintDocument();
            this.cmdSchlKtoGrp = new System.Windows.Forms.Button();
            this.hilfeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.grdKontengruppen)).BeginInit();
            this.contextMenuStripGrp.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dateiToolStripMenuItem
            // 
            this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.druckenToolStripMenuItem,
            this.schließenToolStripMenuItem});
            this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            this.dateiToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.dateiToolStripMenuItem.Text = "Datei";
            // 
            // druckenToolStripMenuItem
            // 
            this.druckenToolStripMenuItem.Name = "druckenToolStripMenuItem";
            this.druckenToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.druckenToolStripMenuItem.Text = "Drucken";
            this.druckenToolStripMenuItem.Click += new System.EventHandler(this.druckenToolStripMenuItem_Click);
            // 
            // schließenToolStripMenuItem
            // 
            this.schließenToolStripMenuItem.Name = "schließenToolStripMenuItem";
            this.schließenToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.schließenToolStripMenuItem.Text = "Schließen";
            this.schließenToolStripMenuItem.Click += new System.EventHandler(this.schließenToolStripMenuItem_Click);
            // 
            // grdKontengruppen
            // 
            this.grdKontengruppen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdKontengruppen.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10});
            this.grdKontengruppen.ContextMenuStrip = this.contextMenuStripGrp;
            this.grdKontengruppen.Location = new System.Drawing.Point(0, 27);
            this.grdKontengruppen.Name = "grdKontengruppen";
            this.grdKontengruppen.Size = new System.Drawing.Size(1200, 700);
            this.grdKontengruppen.TabIndex = 4;
            this.grdKontengruppen.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdKontengruppen_CellContentClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Gruppe 0";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Gruppe 1";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Gruppe 2";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Gruppe 3";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Gruppe 4";
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Gruppe 5";
            this.Column6.Name = "Column6";
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Gruppe 6";
            this.Column7.Name = "Column7";
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Gruppe 7";
            this.Column8.Name = "Column8";
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Gruppe 8";
            this.Column9.Name = "Column9";
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Gruppe 9";
            this.Column10.Name = "Column10";
            // 
            // contextMenuStripGrp
            // 
            this.contextMenuStripGrp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kontoBearbeitenToolStripMenuItem,
            this.kurzinfoToolStripMenuItem,
            this.abrechnungToolStripMenuItem,
            this.hilfeToolStripMenuItem});
            this.contextMenuStripGrp.Name = "contextMenuStripGrp";
            this.contextMenuStripGrp.Size = new System.Drawing.Size(166, 114);
            // 
            // kontoBearbeitenToolStripMenuItem
            // 
            this.kontoBearbeitenToolStripMenuItem.Name = "kontoBearbeitenToolStripMenuItem";
            this.kontoBearbeitenToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.kontoBearbeitenToolStripMenuItem.Text = "Konto bearbeiten";
            this.kontoBearbeitenToolStripMenuItem.Click += new System.EventHandler(this.kontoBearbeitenToolStripMenuItem_Click);
            // 
            // kurzinfoToolStripMenuItem
            // 
            this.kurzinfoToolStripMenuItem.Name = "kurzinfoToolStripMenuItem";
            this.kurzinfoToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.kurzinfoToolStripMenuItem.Text = "Kurzinfo";
            this.kurzinfoToolStripMenuItem.Click += new System.EventHandler(this.kurzinfoToolStripMenuItem_Click);
            // 
            // abrechnungToolStripMenuItem
            // 
            this.abrechnungToolStripMenuItem.Name = "abrechnungToolStripMenuItem";
            this.abrechnungToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.abrechnungToolStripMenuItem.Text = "Abrechnung";
            this.abrechnungToolStripMenuItem.Click += new System.EventHandler(this.abrechnungToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateiToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1033, 24);
            this.menuStrip1.TabIndex = 5;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // rtbKonto
            // 
            this.rtbKonto.Location = new System.Drawing.Point(163, 40);
            this.rtbKonto.Name = "rtbKonto";
            this.rtbKonto.Size = new System.Drawing.Size(422, 282);
            this.rtbKonto.TabIndex = 6;
            this.rtbKonto.Text = "";
            this.rtbKonto.Visible = false;
            // 
            // printDialogKtoGrp
            // 
            this.printDialogKtoGrp.UseEXDialog = true;
            // 
            // docKontengruppen
            // 
            this.docKontengruppen.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.docKontengruppen_PrintPage);
            // 
            // cmdSchlKtoGrp
            // 
            this.cmdSchlKtoGrp.Location = new System.Drawing.Point(335, 341);
            this.cmdSchlKtoGrp.Name = "cmdSchlKtoGrp";
            this.cmdSchlKtoGrp.Size = new System.Drawing.Size(110, 34);
            this.cmdSchlKtoGrp.TabIndex = 7;
            this.cmdSchlKtoGrp.Text = "Schließen";
            this.cmdSchlKtoGrp.UseVisualStyleBackColor = true;
            this.cmdSchlKtoGrp.Visible = false;
            this.cmdSchlKtoGrp.Click += new System.EventHandler(this.cmdSchlKtoGrp_Click);
            // 
            // hilfeToolStripMenuItem
            // 
            this.hilfeToolStripMenuItem.Name = "hilfeToolStripMenuItem";
            this.hilfeToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.hilfeToolStripMenuItem.Text = "Hilfe";
            this.hilfeToolStripMenuItem.Click += new System.EventHandler(this.hilfeToolStripMenuItem_Click);
            // 
            // AccountGroupsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1033, 462);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.rtbKonto);
            this.Controls.Add(this.cmdSchlKtoGrp);
            this.Controls.Add(this.grdKontengruppen);
            this.Name = "AccountGroupsForm";
            this.Text = "Kontengruppen_2";
            this.Load += new System.EventHandler(this.AccountGroupsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdKontengruppen)).EndInit();
            this.contextMenuStripGrp.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Index of the grid row where the next printed page starts; it lives across PrintPage
        /// calls and is reset only when Drucken is chosen.
        /// </summary>
        int zaehlKG = 0;

        private void AccountGroupsForm_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Starts a print job from row 0, and prints only if the dialog is confirmed.
        /// </summary>
        private void druckenToolStripMenuItem_Click(object sender, EventArgs e)
        {
	        zaehlKG=0;
            // Anzeigen Druckmenü
	        bool blSeite;
            // The document is attached first, so the printer chosen in the dialog is the one it
            // prints on.
            printDialogKtoGrp.Document = docKontengruppen;
            DialogResult result = printDialogKtoGrp.ShowDialog();

	        // These are set after ShowDialog, so they take effect only the next time the dialog is
	        // shown.
	        printDialogKtoGrp.AllowSomePages = true;
	        printDialogKtoGrp.ShowHelp = true;

            if (result == DialogResult.OK)
            {
                // Ten columns 105 units apart need the page's width, so the page is switched to
                // landscape if needed.
                blSeite = docKontengruppen.DefaultPageSettings.Landscape;
                if (blSeite != true)
                {
                    docKontengruppen.DefaultPageSettings.Landscape = true;
                }
                docKontengruppen.Print();
            }
        }

        private void schließenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void grdKontengruppen_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Hides the summary box and close button and shows the grid again, the same as
        /// cmdSchlKtoGrp_Click.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            rtbKonto.Visible = false;
            cmdSchlKtoGrp.Visible = false;

            rtbKonto.BringToFront();
            grdKontengruppen.Visible = true;
        }

        /// <summary>
        /// Draws one page: the headings at y = 20, then grid rows from zaehlKG, 15 units apart from
        /// y = 50. It sets HasMorePages so the print engine calls it again for the rest.
        /// </summary>
        private void docKontengruppen_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            e.HasMorePages = false;
	        int zeilen = 50;
	        Font font = new Font("Arial", 8, FontStyle.Regular);

            int i, zz, j = 10;
            float y;
            string schritt;
            string s = null, s1 = null;
            Font font1 = null;
          s = null; s1 = null;
          schritt = null;
          font1 = null;
            int len;

	        s = AccountService.oeffnenSystem(); 				// liefert Pfad
            s1 = AccountService.oeffnenDatei(s);					// liefert Inhalt der gesamten Datei
            // Parses the account file again on every page, which resets the shared anzDatensaetze.
            anzDatensaetze = AccountService.stringTeilenSaetze(s1);	// liefert Anzahl der Datensätze

            defSpaltenDrKGrp();

            setSpUeberschriftKGrp();

            y = 20;
            for (i = 0; i < j; i++)
            {
                schritt=spKtoGrp[i];
                e.Graphics.DrawString(schritt, font, Brushes.Black, spalte[i], y);
            }

            font1 = new Font("Arial", 7, FontStyle.Regular );
            y = y+30;

            // Prints every grid row up to the first empty one; the columns fill from the top.
            for (zz = zaehlKG;zz < grdKontengruppen.RowCount; zz++)
            {
                setZeileDrKGrp(zz);
                // Concatenating ten empty strings gives "", so the first fully empty row ends the
                // printout; rows below it are not printed.
                if (string.Concat(spKtoGrp) == "")
                {
                    break;
                }

                for (i = 0; i < j; i++)
                {
                    schritt = spKtoGrp[i];
                    len = schritt.Length;
                    // Text is cut to 20 characters so it stays within the 105-unit column width at
                    // 7 pt; for example, "4400 Umsatzerlöse 19 %" loses its last two characters.
                    if (len > 20)
                    {
                        schritt = schritt.Remove(20);
                    }
                    e.Graphics.DrawString(schritt, font1, Brushes.Black, spalte[i], y);
                }
                y = y + 15;
                // Page limit is 50 * 15 + 50 = 800, so a new page is needed after 51 rows
                // (50 + 51 * 15 = 815).
                if (y > zeilen*15+50)
                {
                    e.HasMorePages = true;
                    // The next page resumes at the row after the last one printed here.
                    zaehlKG = zz+1;
                    return;
                }
                else
                {
                    e.HasMorePages = false;
                    continue;
                }
            }
            // At the end of data, the row counter moves past the empty row; it is reset at the
            // start of the next print job.
            zaehlKG = zz+1;
            e.HasMorePages = false;
        }

        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Closes the summary view by hiding the box and button and showing the grid again.
        /// </summary>
        private void cmdSchlKtoGrp_Click(object sender, EventArgs e)
        {
            rtbKonto.Visible = false;
            cmdSchlKtoGrp.Visible = false;

            rtbKonto.BringToFront();
            grdKontengruppen.Visible = true;
        }

        /// <summary>
        /// Shows the summary box in place of the grid and fills it for the account in the current
        /// cell.
        /// </summary>
        private void kurzinfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string text = null;

            rtbKonto.Visible = true;
            cmdSchlKtoGrp.Visible = true;
            rtbKonto.BringToFront();
            grdKontengruppen.Visible = false;

            int j=grdKontengruppen.CurrentRow.Index;
            int i = grdKontengruppen.CurrentCell.ColumnIndex;

            try
            {
                // An empty cell has a null Value, so ToString throws; the catch shows message 9
                // and puts the grid back.
                text = grdKontengruppen.CurrentCell.Value.ToString();
            }
            catch
            {
                AccountService.check(9);
                rtbKonto.Visible = false;
                cmdSchlKtoGrp.Visible = false;
                rtbKonto.BringToFront();
                grdKontengruppen.Visible = true;
                return;
            }
            bool bl = setRichTextB(text);
        }

        /// <summary>
        /// Opens the account editor at the account in the current cell.
        /// </summary>
        private void kontoBearbeitenToolStripMenuItem_Click(object sender, EventArgs e)
        { 
            string text = null;

            int a=grdKontengruppen.RowCount;
            int n = grdKontengruppen.ColumnCount;

            int i, j;
            j=grdKontengruppen.CurrentRow.Index;
            i=grdKontengruppen.CurrentCell.ColumnIndex;

            try
            {
                // An empty cell throws here, and check(9) reports it instead of opening the
                // editor.
                text = grdKontengruppen.Rows[j].Cells[i].Value.ToString();
            }
            catch
            {
                AccountService.check(9);
                return;
            }
            
            text = BookingService.s_h_umwandeln(text);
            // Suchen des Kontos

	        int index;
            // The search uses the record count from the last parse, done by the constructor or by
            // a printed page.
            index = AccountService.suchenIndexKonto(anzDatensaetze, text);
     
            // The start index must be set before AccountEditorForm is created, so the editor can
            // open at this account.
            AccountService.setStart(index);
            AccountEditorForm konten = new AccountEditorForm();
            konten.Text = "Konten";
            konten.Show();
        }

        /// <summary>
        /// Opens the settlement window for the account in the current cell, unless AccountService
        /// reports an error flag.
        /// </summary>
        private void abrechnungToolStripMenuItem_Click(object sender, EventArgs e)
        {
	         bool blfehlAbr;
	         string text = null;
             frmAbrechnung abrechnung = null;

            int a = grdKontengruppen.RowCount;
            int n = grdKontengruppen.ColumnCount;

            int i, j;
            j = grdKontengruppen.CurrentRow.Index;
            i = grdKontengruppen.CurrentCell.ColumnIndex;

            try
            {
                text = grdKontengruppen.Rows[j].Cells[i].Value.ToString();
            }
            catch
            {
                AccountService.check(9);
                return;
            }

	        text=BookingService.s_h_umwandeln(text);
            // Suchen des Kontos
           
	        int index;
            index = AccountService.suchenIndexKonto(anzDatensaetze, text);
            AccountService.setStart(index);

            // The window is created before the flag is read, so the flag checked is the one set
            // during construction; if it is set, the window is never shown.
            abrechnung = new frmAbrechnung();
	        blfehlAbr = AccountService.getFehlAbrech();
            if (blfehlAbr == true)
            {
                return;
            }
            abrechnung.Show();
        }


        /// <summary>
        /// Opens the keyword index of the help file at the entry for this form.
        /// </summary>
        private void hilfeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "Hilfe_Buch.chm", HelpNavigator.KeywordIndex, "Formular Kontengruppen");
        }
    }
}
