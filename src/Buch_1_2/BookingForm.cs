/*
 * Sets up the booking window and fills its lists. The constructor reads the account file through
 * AccountService, fills four account pick lists sorted by account number, and puts the three
 * fixed-booking titles on the menus. It then loads the booking file through BookingService and
 * shows one record along with a "von {n}" count. If an exception leaves the constructor, the
 * finally block disposes the half-built form. The journal print helpers share the spJou array:
 * setSpUeberschriftJou writes the column titles into it, setZeileDr overwrites it with one
 * booking's values, and defSpaltenDrJou gives the print position of each index.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.ComponentModel;

namespace Buch_1_2
{
    /// <summary>
    /// Die Klasse BookingForm beinhaltet alle Formfunktionen für Buchen
    /// </summary>
    public partial class BookingForm : System.Windows.Forms.Form
    {
        #region variable Deklaration
        // benötigt zum Ausdrucken des Journals
        static string buchungsnummer;
        /// <summary>
        /// These static fields, with buchungsnummer above, are filled by setZeileDr. Because they
        /// are static, every BookingForm instance shares them, so they hold the row loaded most
        /// recently by any form.
        /// </summary>
        static string datum;
        static string anzahl;
        static string kg_l_st;
        static string text;
        static string soll;
        static string haben;
        static string betrag;
        static string mwst;

        /// <summary>
        /// The constructor sets both flags to true before any record is read.
        /// </summary>
        bool boolEinlesen, boolEinlesenSatz;

        int zaehlBu;

        /// <summary>
        /// datei is reused in the constructor for each fixed-booking title in turn, so afterwards
        /// it holds the third title. dateiKonten and dateiBuchen hold what oeffnenSystem and
        /// oeffnenSystemBu return.
        /// </summary>
        string datei, dateiBuchen, dateiKonten;

        /// <summary>
        /// Set from the record count of the booking file after that count is raised to at least 2,
        /// so it is never 0 or 1 once bookings are loaded.
        /// </summary>
        int anzDatensaetzeBu;

        private ToolStripContainer toolStripContainer3;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonFirst;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonVor;
        private ToolStripTextBox toolStripTextBoxNr;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripLabel toolStripLabel1;
        private ToolStripButton toolStripButtonNaechst;
        private ToolStripButton toolStripButtonEnd;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButtonNeu;
        private ToolStripButton toolStripButtonLoesch;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripLabel toolStripLblKtoNr;
        private ToolStripTextBox toolStripTextBoxSuchen;
        private ToolStripButton toolStripButtonSuchen;
        public bool boolHfgEinlesen;
        private TextBox txtBuchungsnummer_3;
        private TextBox txtText_3;
        private TextBox txtMwst_3;
        private TextBox txtBetrag_3;
        /// <summary>
        /// The constructor leaves intKennBuch at 9 when the booking file had content and sets it to
        /// 0 when the content was empty.
        /// </summary>
        private int intKennBuch, zwischKennBuch;

        bool lstFlagFirst, lstFlagSecond;
        private ToolStripMenuItem stornierenToolStripMenuItem;
        private int intKennHfg;
        private ToolTip toolTipSoll;
        private ToolStripMenuItem übertragAufNächstesJahrToolStripMenuItem;

        bool boolNSp;
        private string dateiFBU_1;
        private ListBox lstFestBu;
        private ListBox lstHfgBu;

        private int anfangSuHfg;

        #region Kontextmenuhandling für DataGrid
        private ToolStripMenuItem ohne_Betrag_toolStripMenuItem2;
        private ToolStripMenuItem neu_ohne_toolStripMenuItem2;
        private ToolStripMenuItem aendern_ohne_toolStripMenuItem2;
        private ToolStripMenuItem loeschen_ohne_toolStripMenuItem2;
        private ToolStripMenuItem auswaehlen_ohne_toolStripMenuItem2;
        private ToolStripMenuItem buchungenOhneBetragToolStripMenuItem;
        private ToolStripMenuItem auswählenToolStripMenuItem2;
        private ToolStripMenuItem ändernToolStripMenuItem4;
        private ToolStripMenuItem löschenToolStripMenuItem3;
        private ContextMenuStrip contextBuchen;
        private ToolStripMenuItem ändernToolStripMenuItem5;
        private ToolStripMenuItem löschenToolStripMenuItem4;
        private ToolStripMenuItem anzeigenToolStripMenuItem;
        #endregion

        private Panel panelKorrBu;

        private bool kennFBuBetr;
        private bool kennFBuOhne;

        #region Kostenkorrektur
        private GroupBox grpKorr_j_n;
        private TextBox txtKorrBu;
        private Label label2;
        private RadioButton radioKorrBu_N;
        private RadioButton radioKorrBu_J;
        private Panel panelKorr_2;
        #endregion

        #region Beleg
        private ToolStripMenuItem aktualisierenToolStripMenuItem;
        private ToolStripMenuItem belegToolStripMenuItem;
        private PrintDocument printDocBeleg;
        private PrintDialog printDialogBeleg;
        private PrintPreviewDialog printPreviewBeleg;
        private ToolStripMenuItem druckenToolStripMenuItem1;
        private ToolStripMenuItem ansichtToolStripMenuItem;
        private Label lblKorrI;
        #endregion

        private TextBox txtKorrK_I;
        private TextBox txtKorrProzI;
        private TextBox txtKorrPr_G;
        private TextBox txtKorrK_W;
        private Label lblKorrW;

        private int kennKorr;

        private Button cmdKorrAbbrechen;
        private Button cmdKorrOK;

        private PrintDocument printDocumentBeleg;
        private ToolStripMenuItem belegDruckenToolStripMenuItem;

        #region Kontextmenü
        private ContextMenuStrip contextMenuStrip1;
        private ContextMenuStrip contextMenuStrip2;
        private ContextMenuStrip contextMenuStrip3;
        private ContextMenuStrip contextMenuStrip4;
        private ContextMenuStrip contextMenuStrip5;
        private ContextMenuStrip contextMenuStrip6;
        #endregion

        private TextBox txtSoll_ideell;
        private TextBox txtHaben_ideell;
        private Label lblBetrag_ideell;
        private TextBox txtBetrag_ideell;
        private TextBox txtBetrag_w;
        private Label lblBetrag_w;
        private Label lblKorrBetr;
        private TextBox txtKorrrGesBetr;
        private TextBox txtMitbuchKost_ideel;
        private Label lblKorresponK;
        private Label lblKorrNetto;
        private Label lblKorrBrutto;
        private TextBox txtKorrBrutto;
        private TextBox txtKorrNetto;
        private Label label4;
        private Label label3;
        private Label lblKorrProz_G;

        private Label lblHinweisKorr;
        private Label label1;
        private TextBox textBox2;
        private TextBox textBox1;

        private bool kennTeilen;

        #region contextMenuStrip
        private ContextMenuStrip contextMenuStrip7;
        private ContextMenuStrip contextMenuStrip8;
        private ContextMenuStrip contextMenuStrip9;
        private ContextMenuStrip contextMenuStrip10;
        private ContextMenuStrip contextMenuStrip11;
        private ContextMenuStrip contextMenuStrip12;
        private ContextMenuStrip contextMenuStrip13;
        private ContextMenuStrip contextMenuStrip14;
        private ContextMenuStrip contextMenuStrip15;
        private ContextMenuStrip contextMenuStrip16;
        #endregion

        #region Hilfe
        private ToolStripMenuItem hilfeToolStripMenuItem1;
        private ToolStripMenuItem hilfeToolStripMenuItem2;
        private ToolStripMenuItem hilfeToolStripMenuItem;
        private ToolStripMenuItem hilfeToolStripMenuItem3;
        private ToolStripMenuItem hilfeToolStripMenuItem4;
        private ToolStripMenuItem hilfeToolStripMenuItem5;
        private ToolStripMenuItem hilfeToolStripMenuItem6;
        private ToolStripMenuItem hilfeToolStripMenuItem7;
        private ToolStripMenuItem hilfeToolStripMenuItem8;
        private ToolStripMenuItem hifeToolStripMenuItem;
        private ToolStripMenuItem hifeToolStripMenuItem1;
        private ToolStripMenuItem hifeToolStripMenuItem2;
        private ToolStripMenuItem hifeToolStripMenuItem3;
        private ToolStripMenuItem hifeToolStripMenuItem4;
        private ContextMenuStrip contextMenuStrip17;

        private ToolStripMenuItem hifeToolStripMenuItem5;

        private ContextMenuStrip contextMenuStrip18;
        private ToolStripMenuItem hifeToolStripMenuItem6;

        #region variablen von Anfang an
        private bool kennImport;
        #endregion

        #endregion

        protected ContextMenuStrip contextMenuStripSpalteBuNr;
        private ToolStripMenuItem Aufwaertssortieren;
        private ToolStripMenuItem Abwaertssortieren;
        private ContextMenuStrip contextMenuStripSpalteDatum;
        private ToolStripMenuItem datum_aufwaerts_sortieren;
        private ContextMenuStrip contextMenuStripSpalteBetrag;
        private ToolStripMenuItem Aufwaerts_Sorteiern;
        private ToolStripMenuItem abwaerts_sortieren;
        private ToolStripMenuItem hifeToolStripMenuItem8;
        private ToolStripMenuItem hilfeToolStripMenuItem9;
        private ToolStripMenuItem importToolStripMenuItem;
        private ToolStripMenuItem importBuchenToolStripMenuItem;
        /// <summary>
        /// The constructor starts this counter at 1, not 0.
        /// </summary>
        private int satzImp;
        private int anzDatensaetzeImp;
        private string dateiImp;
        private ToolStripMenuItem neuSortierenToolStripMenuItem;
        private ToolStripMenuItem neuSortierenToolStripMenuItem1;
        private ToolStrip toolStrip2;
        private ToolStripButton toolStripButton1;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton toolStripButton2;
        private ToolStripTextBox toolStripTextBox1;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripLabel toolStripLabel2;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem importdateiLöschenToolStripMenuItem;
        private ToolStripMenuItem titelÄndernToolStripMenuItem;
        private ToolStripMenuItem ersteFesteBuchungToolStripMenuItem3;
        private ToolStripMenuItem zweiteFesteBuchungToolStripMenuItem3;
        private ToolStripMenuItem dritteFesteBuchungToolStripMenuItem3;
        private TextBox txtHfgSu;
        private Button cmbHfgSu;
        private ToolStripMenuItem summeToolStripMenuItem;
        /// <summary>
        /// Static, so it is shared by all instances, and each new BookingForm resets it to false
        /// for all of them.
        /// </summary>
        private static bool kennAeT;

        private Panel panelSumme;
        private TextBox txtSumme;
        private Button cmdSumme;
        private Label lblSumme;
        private ToolStripMenuItem exportierenJournalToolStripMenuItem;
        private ToolStripMenuItem extrasToolStripMenuItem;
        private ToolStripMenuItem rechnerToolStripMenuItem;
        private ContextMenuStrip contextMenuStripRechner;
        private ToolStripMenuItem kopierenToolStripMenuItem;
        private ToolStripMenuItem inRechnerÜbertragenToolStripMenuItem;
        private ContextMenuStrip contextMenuStripHfgBetrag;
        private ToolStripMenuItem abwaerts_sortieren_datum;
        private ToolStripMenuItem aufwaerts_sortieren_hfg_Betr;
        private ToolStripMenuItem abwaerts_sortieren_Hfg_Betr;
        private DataGridViewTextBoxColumn anzH;
        private DataGridViewTextBoxColumn kg_l_st_H;
        private DataGridViewTextBoxColumn textH;
        private DataGridViewTextBoxColumn sollH;
        private DataGridViewTextBoxColumn habenH;
        private DataGridViewTextBoxColumn betrH;
        private DataGridViewTextBoxColumn mwstH;
        private ContextMenuStrip contextMenuStripZeile_verschieben;
        private ContextMenuStrip contextMenuStrip_hfgBuchungen;
        private ToolStripMenuItem toolStripMenuItemZeileUnt;
        private ToolStripMenuItem toolStripMenuItemZeileOben;
        private ToolStripMenuItem toolStripMenuItemKopieren;
        private ProgressBar progressBar2;
        private DataGridViewTextBoxColumn buNr;
        private DataGridViewTextBoxColumn dat;
        private DataGridViewTextBoxColumn anz;
        private DataGridViewTextBoxColumn St_kg_l;
        private DataGridViewTextBoxColumn txt;
        private DataGridViewTextBoxColumn sol;
        private DataGridViewTextBoxColumn hab;
        private DataGridViewTextBoxColumn bet;
        private DataGridViewTextBoxColumn mws;
        private ToolStripMenuItem kontenToolStripMenuItem;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem dateiToolStripMenuItem;
        private ToolStripMenuItem beendenToolStripMenuItem;
        private ToolStripMenuItem buchenToolStripMenuItem;
        private ToolStripMenuItem neuToolStripMenuItem;
        private ToolStripMenuItem ändernToolStripMenuItem;
        private ToolStripMenuItem löschenToolStripMenuItem;
        private ToolStripMenuItem konten_ToolStripMenuItem;
        private ToolStripMenuItem bearbeitenToolStripMenuItem;
        private ToolStripMenuItem informationToolStripMenuItem;
        private ToolStripMenuItem abrechnungToolStripMenuItem;
        private ToolStripMenuItem druckenToolStripMenuItem;
        private ToolStripMenuItem journalToolStripMenuItem;
        private ToolStripMenuItem häufigeBuchungenToolStripMenuItem;
        private ToolStripMenuItem mitBetragToolStripMenuItem;
        private ToolStripMenuItem neuToolStripMenuItem1;
        private ToolStripMenuItem ändernToolStripMenuItem1;
        private ToolStripMenuItem löschenToolStripMenuItem1;
        private ToolStripMenuItem auswählenToolStripMenuItem;
        private ToolStripMenuItem festeBuchungenToolStripMenuItem;
        private ToolStripMenuItem neuToolStripMenuItem2;
        private ToolStripMenuItem ändernToolStripMenuItem2;
        private ToolStripMenuItem auswählenToolStripMenuItem1;
        private ToolStripMenuItem ersteFesteBuchungToolStripMenuItem;
        private ToolStripMenuItem zweiteFesteBuchungToolStripMenuItem;
        private ToolStripMenuItem dritteFesteBuchungToolStripMenuItem;
        private ToolStripMenuItem ersteFesteBuchungToolStripMenuItem1;
        private ToolStripMenuItem zweiteFesteBuchungToolStripMenuItem1;
        private ToolStripMenuItem dritteFesteBuchungToolStripMenuItem1;
        private ToolStripMenuItem ersteFesteBuchungToolStripMenuItem2;
        private ToolStripMenuItem zweiteFesteBuchungToolStripMenuItem2;
        private ToolStripMenuItem dritteFesteBuchungToolStripMenuItem2;
        private ToolStripMenuItem abschlussToolStripMenuItem;
        private ToolStripMenuItem abschreibungenToolStripMenuItem;
        private ToolStripMenuItem datenübernahmeToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        private ContextMenuStrip contextHfgBu;
        private ToolStripMenuItem HäufigeBuchungen;
        private ToolStripMenuItem Auswählen;
        private ToolStripMenuItem ändernToolStripMenuItem3;
        private ToolStripMenuItem löschenToolStripMenuItem2;
        private PrintDialog printDialogJournal;
        private PrintDocument docJournal;
        private Button cmbAbbrHfg;
        private Button cmbKontrolle;
        private Panel panelKontrolle;
        private Label lblKontrolle;
        private ListBox lstKost;
        private Button cmdHf;
        private Button cmdKostentraeger;
        private Panel panel1;
        private Button cmbAbrFesteBu;
        private Button cmbFesteBu;
        private TextBox txtFesteBu;
        private Label labelFesteBu;
        private Button cmdKostenstelle;
        private TextBox txtMitbuchKost;
        private Label lblMitbuchKost;
        private TextBox txtMWSTAe_3;
        private TextBox txtBetragAe_3;
        private DataGridView gridBuchen;
        private TextBox txtKgAe_3;
        private DataGridView grdFest;
        private DataGridViewTextBoxColumn anz_fest;
        private DataGridViewTextBoxColumn kg_st_fest;
        private DataGridViewTextBoxColumn text_fest;
        private DataGridViewTextBoxColumn soll_fest;
        private DataGridViewTextBoxColumn haben_fest;
        private DataGridViewTextBoxColumn gesBetr;
        private DataGridViewTextBoxColumn betr_1;
        private DataGridViewTextBoxColumn betr_2;
        private DataGridViewTextBoxColumn betr_3;
        private DataGridViewTextBoxColumn betr_4;
        private DataGridViewTextBoxColumn betr_5;
        private DataGridViewTextBoxColumn mwst_fest;
        private TextBox txtAnzahlAe_3;
        private TextBox txtDatum_3;
        private TextBox txtDatumAe_3;
        private Button cmdAbbrechen;
        private MonthCalendar monthCalendar1;
        private TextBox txtTextAe_3;
        private Button cmdOKBu;
        private TextBox txtMWST_Skonto;
        private TextBox txtSkontoBetrag;
        private DataGridView grdHf;
        private Label lblMWST_Skonto;
        private Label lblSkontoBetr;
        private TextBox txtMWSTBetrag;
        private Label lblMWSTBetr;
        private Label lblBetrag;
        private ComboBox cmbSoll;
        private TextBox txtSkonto;
        private TextBox txtNetto;
        private TextBox txtBrutto;
        private Label lblSkonto;
        private Label lblNetto;
        private Label lblKg;
        private Label lblMWST;
        private Label lblBrutto;
        private Label lblSoll;
        private Label lblText;
        private Label lblAnzahl;
        private Label lblDatum;
        private Label lblBuchungsnummer;
        private TextBox txtKg_3;
        private TextBox txtAnzahl_3;
        private ComboBox cmbHaben;
        private TextBox txtKontrolle;
        private TextBox txtKg_4;
        private TextBox txtAnzahl_4;
        private IContainer components;
        #endregion

        #region Konstruktor BookingForm
        public BookingForm()
        {
            // Each early return and the normal end set valide to true. As a result, the finally
            // block disposes the form only when an exception escapes the try block.
            bool valide = false;
            try
            {
                #region Konstruktoreinstellungen
                int i;
                string s;
                string hr = "";

                satzImp = 1;

                dateiKonten = "";
                dateiKonten = AccountService.oeffnenSystem();
                // No file is signalled by the literal string "null", not by a null reference. The
                // form is closed before InitializeComponent has run, so none of its controls have
                // been created.
                if (dateiKonten == "null")
                {
                    this.Close();
                    valide = true;
                    return;
                }

                // A read failure comes back as the string "false". In that case check(6) is called
                // and construction stops, again before any control exists.
                s = AccountService.oeffnenDatei(dateiKonten);
                if (s == "false")
                {
                    AccountService.check(6);
                    valide = true;
                    return;
                }

                // i is the number of records split out of the account file content. setListSoll
                // takes it and uses the first i-1 entries of kontenliste.
                i = AccountService.stringTeilenSaetze(s);
                // Everything below sets menu texts, combo boxes, list boxes and toolstrip fields,
                // so it must run after this call.
                InitializeComponent();
                #endregion

                boolHfgEinlesen = true;
                boolEinlesen = true;
                boolEinlesenSatz = true;
                lstFlagFirst = false;
                lstFlagSecond = false;
                boolNSp = false;
                kennKorr = 0;
                kennTeilen = false;
                intKennBuch = 9;
                intKennHfg = 12;
                anfangSuHfg = 0;
                kennImport = false;
                kennAeT = false;

                // Each fixed-booking title, fetched by number 1, 2 and 3, is copied to four menu
                // items, so all four menus show the same three entries.
                datei = FesteBu_1_2.oeffnenSystemFB_1_Titel(1);
                ersteFesteBuchungToolStripMenuItem.Text = datei;
                ersteFesteBuchungToolStripMenuItem1.Text = datei;
                ersteFesteBuchungToolStripMenuItem2.Text = datei;
                ersteFesteBuchungToolStripMenuItem3.Text = datei;

                datei = FesteBu_1_2.oeffnenSystemFB_1_Titel(2);
                zweiteFesteBuchungToolStripMenuItem.Text = datei;
                zweiteFesteBuchungToolStripMenuItem1.Text = datei;
                zweiteFesteBuchungToolStripMenuItem2.Text = datei;
                zweiteFesteBuchungToolStripMenuItem3.Text = datei;

                datei = FesteBu_1_2.oeffnenSystemFB_1_Titel(3);
                dritteFesteBuchungToolStripMenuItem.Text = datei;
                dritteFesteBuchungToolStripMenuItem1.Text = datei;
                dritteFesteBuchungToolStripMenuItem2.Text = datei;
                dritteFesteBuchungToolStripMenuItem3.Text = datei;

                #region Konstruktor_Buchen
                // Fills cmbSoll, cmbHaben, lstFestBu and lstHfgBu with the sorted "number name"
                // strings. This happens whether or not any bookings exist.
                setListSoll(i);

                dateiBuchen = BookingService.oeffnenSystemBu();

                s = BookingService.oeffnenDateiBu(dateiBuchen);

                i = 0;
                // An empty booking file content leads to the else branch, which shows record 1 of
                // 1 and lets the user start entering bookings.
                if (s != (""))
                {
                    i = BookingService.stringTeilenSaetzeBu(s);
                    // Counts below 2 are raised to 2. For a count of 0 or 1, einlesenBu(0) is
                    // called and the label reads "von {1}".
                    if (i < 2)
                        i = 2;
                    anzDatensaetzeBu = i;
                    einlesenBu(i - 2);
                    setGrid(i);
                    // The shown total is i-1, and the record at index i-2 is loaded, which is the
                    // highest index for that total. Example: i = 7 gives einlesenBu(5), the
                    // booking number of record 5 in the text box, and "von {6}" in the label.
                    string nuMax = (i - 1).ToString();
                    hr = BookingService.holenBuchungsnummer(i - 2);
                    toolStripTextBoxNr.Text = hr;
                    toolStripLabel1.Text = "von {" + nuMax + "}";
                    intKennBuch = 9;
                    lstFlagFirst = false;
                }
                else
                {
                    toolStripTextBoxNr.Text = "1";
                    toolStripLabel1.Text = "von {1}";
                    // 0 marks the state with no bookings loaded; the other branch leaves it at 9.
                    intKennBuch = 0;
                    txtBuchungsnummer_3.Focus();
                }

                // Runs on both branches, after the account lists and bookings are in place.
                holenFesteKonten();
                #endregion
                valide = true;
            }
            finally
            {
                // With no catch clause, the exception still propagates to the caller after the
                // form is disposed.
                if (!valide)
                    base.Dispose(true);
            }
        }
        #endregion

        #region Journal drucken
        /// <summary>
        /// Horizontal print positions of the nine journal columns, increasing from left to right.
        /// Index i matches spJou[i]. The text column runs from 310 to 630, which makes it
        /// the widest.
        /// </summary>
        public void defSpaltenDrJou()
        {
            // Gaps between positions give each column's room. For example, the date has 70 (60 to
            // 130), the quantity 40 (130 to 170), and the amount 70 (630 to 700). The last column,
            // MWST, has no right bound set here.
            spalte[0] = 30;
            spalte[1] = 60;
            spalte[2] = 130;
            spalte[3] = 170;
            spalte[4] = 210;
            spalte[5] = 260;
            spalte[6] = 310;
            spalte[7] = 630;
            spalte[8] = 700;
        }

        /// <summary>
        /// Writes the titles into the same slots that setZeileDr fills with values. Each index
        /// therefore lines up with the position spalte gives it in defSpaltenDrJou.
        /// </summary>
        public void setSpUeberschriftJou()
        {
            // Order is number, date, quantity, unit, debit, credit, text, amount, VAT. The text
            // comes after both accounts, not in the order BookingService is queried.
            spJou[0] = "BNr";
            spJou[1] = "Datum";
            spJou[2] = "Men.";
            spJou[3] = "St/Kg/l";
            spJou[4] = "Soll";
            spJou[5] = "Haben";
            spJou[6] = "Text";
            spJou[7] = "Betrag";
            spJou[8] = "MWST";
        }

        /// <summary>
        /// Loads booking e into the same spJou array that holds the column titles and
        /// overwrites them. setSpUeberschriftJou must therefore run again before titles are printed
        /// on a new page.
        /// </summary>
        public void setZeileDr(int e)
        {
            // All nine values are fetched for the same index e, so the printed row reflects one
            // booking. The fetch order does not matter, because the values are placed into spJou
            // afterwards.
            buchungsnummer = BookingService.holenBuchungsnummer(e);
            datum = BookingService.holenDatum(e);
            anzahl = BookingService.holenAnzahl(e);
            kg_l_st = BookingService.holenKgStL(e);
            text = BookingService.holenText(e);
            soll = BookingService.holenSoll(e);
            haben = BookingService.holenHaben(e);
            betrag = BookingService.holenBetrag(e);
            mwst = BookingService.holenMWST(e);
            spJou[0] = buchungsnummer;
            spJou[1] = datum;
            spJou[2] = anzahl;
            spJou[3] = kg_l_st;
            // Soll and Haben go to indexes 4 and 5, and the text, although fetched before them,
            // goes to 6. This matches the title layout.
            spJou[4] = soll;
            spJou[5] = haben;
            spJou[6] = text;
            spJou[7] = betrag;
            spJou[8] = mwst;
        }
        #endregion

        #region setListSoll
        ////////////////////////////////////////////////
        //
        // setListSoll
        // sortiert nach Kontonummern
        // 
        ///////////////////////////////////////////////
        public void setListSoll(int e)
        {
            // Builds sorted "number name" entries from the account list and appends them to both
            // account combo boxes and to the two list boxes used for fixed and frequent bookings.
            int i, j;
            string[] koNr = null;
            string[] kon = null;
            string[] ges = null;
            int k = 0;
            string hilf = null;

            // e arrives as the record count from stringTeilenSaetze and is reduced by one, so
            // accounts 0 to e-2 of the original count are used. Example: 5 gives arrays of 4 and
            // accounts 0 to 3. An input of 0 makes the size -1, and allocating the array throws.
            e = e - 1;
            koNr = new string[e];
            kon = new string[e];
            ges = new string[e];

            #region nach KNr und Konto laden
            // koNr and kon are filled from the same index, so position i in both arrays describes
            // one account. The sort keeps them paired.
            for (i = 0; i < e; i++)
            {
                koNr[i] = AccountService.kontenliste[i].kontonummer;
                kon[i] = AccountService.kontenliste[i].konto;
            }
            #endregion

            #region sortiere
            // A bubble sort: pass k compares neighbours up to index e-k-1, so after pass k the k
            // largest numbers sit at the end. With e = 4 there are three passes of 3, 2 and 1
            // comparisons.
            for (k = 1; k < (e); k++)
            {
                for (j = 0; j < (e - k); j++)
                {
                    // Account numbers are compared as text, not as integers. For example, "9",
                    // "10" and "100" sort to "10", "100", "9" because the comparison goes
                    // character by character.
                    int nVgl = String.Compare(koNr[j], koNr[j + 1]);

                    // A swap happens when the left number sorts after the right one. The name in
                    // kon is swapped in the same step, so each name stays with its number.
                    if (nVgl == 1)
                    {
                        hilf = koNr[j]; koNr[j] = koNr[j + 1]; koNr[j + 1] = hilf;
                        hilf = kon[j]; kon[j] = kon[j + 1]; kon[j + 1] = hilf;
                    }
                }
            }
            #endregion

            #region kombiniere (Knr und konto)
            // Items are appended without clearing the lists first, so each call adds one entry per
            // account after whatever the lists already hold. With e = 1, the arrays are empty and
            // nothing is added.
            for (i = 0; i < e; i++)
            {
                // A single space joins number and name, for example "4400 Erlöse". The identical
                // string goes into all four lists.
                ges[i] = koNr[i] + " " + kon[i];
                cmbSoll.Items.Add(ges[i]);
                cmbHaben.Items.Add(ges[i]);
                lstFestBu.Items.Add(ges[i]);
                lstHfgBu.Items.Add(ges[i]);
            }
            #endregion
        }
        #endregion
    }
}
