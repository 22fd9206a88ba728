using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace Buch_1_2
{
	public partial class BookingForm : System.Windows.Forms.Form
	{
		private void InitializeComponent()
		{
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(BookingForm));
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            aktualisierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            exportierenJournalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            buchenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            neuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ändernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            löschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            stornierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            kontenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            bearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            informationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            abrechnungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            druckenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            journalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            belegToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            druckenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            ansichtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            häufigeBuchungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mitBetragToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            neuToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            ändernToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            löschenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            auswählenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            neuSortierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ohne_Betrag_toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            neu_ohne_toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            aendern_ohne_toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            loeschen_ohne_toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            auswaehlen_ohne_toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            neuSortierenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            festeBuchungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            neuToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            ersteFesteBuchungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            zweiteFesteBuchungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            dritteFesteBuchungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ändernToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            ersteFesteBuchungToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            zweiteFesteBuchungToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            dritteFesteBuchungToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            auswählenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            ersteFesteBuchungToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            zweiteFesteBuchungToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            dritteFesteBuchungToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            titelÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ersteFesteBuchungToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            zweiteFesteBuchungToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            dritteFesteBuchungToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            abschlussToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            abschreibungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            übertragAufNächstesJahrToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            datenübernahmeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            importBuchenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            importdateiLöschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            extrasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            rechnerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            contextHfgBu = new System.Windows.Forms.ContextMenuStrip(components);
            HäufigeBuchungen = new System.Windows.Forms.ToolStripMenuItem();
            Auswählen = new System.Windows.Forms.ToolStripMenuItem();
            ändernToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            löschenToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            buchungenOhneBetragToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            auswählenToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            ändernToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            löschenToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            printDialogJournal = new System.Windows.Forms.PrintDialog();
            docJournal = new System.Drawing.Printing.PrintDocument();
            cmbAbbrHfg = new System.Windows.Forms.Button();
            cmbKontrolle = new System.Windows.Forms.Button();
            panelKontrolle = new System.Windows.Forms.Panel();
            lblKontrolle = new System.Windows.Forms.Label();
            txtKontrolle = new System.Windows.Forms.TextBox();
            cmbAbrFesteBu = new System.Windows.Forms.Button();
            cmbFesteBu = new System.Windows.Forms.Button();
            txtFesteBu = new System.Windows.Forms.TextBox();
            lstKost = new System.Windows.Forms.ListBox();
            contextMenuStrip13 = new System.Windows.Forms.ContextMenuStrip(components);
            hifeToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            cmdHf = new System.Windows.Forms.Button();
            cmdKostentraeger = new System.Windows.Forms.Button();
            contextMenuStrip14 = new System.Windows.Forms.ContextMenuStrip(components);
            hifeToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            panel1 = new System.Windows.Forms.Panel();
            labelFesteBu = new System.Windows.Forms.Label();
            txtBetrag_w = new System.Windows.Forms.TextBox();
            txtBetrag_ideell = new System.Windows.Forms.TextBox();
            lblBetrag_w = new System.Windows.Forms.Label();
            lblBetrag_ideell = new System.Windows.Forms.Label();
            txtKg_3 = new System.Windows.Forms.TextBox();
            txtAnzahl_3 = new System.Windows.Forms.TextBox();
            txtDatum_3 = new System.Windows.Forms.TextBox();
            contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(components);
            hilfeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            txtBetrag_3 = new System.Windows.Forms.TextBox();
            contextMenuStrip8 = new System.Windows.Forms.ContextMenuStrip(components);
            hilfeToolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            txtMwst_3 = new System.Windows.Forms.TextBox();
            contextMenuStrip10 = new System.Windows.Forms.ContextMenuStrip(components);
            hifeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            txtText_3 = new System.Windows.Forms.TextBox();
            contextMenuStrip5 = new System.Windows.Forms.ContextMenuStrip(components);
            hilfeToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            cmdKostenstelle = new System.Windows.Forms.Button();
            txtMitbuchKost = new System.Windows.Forms.TextBox();
            lblMitbuchKost = new System.Windows.Forms.Label();
            txtMWSTAe_3 = new System.Windows.Forms.TextBox();
            txtBetragAe_3 = new System.Windows.Forms.TextBox();
            gridBuchen = new System.Windows.Forms.DataGridView();
            contextMenuStripSpalteBuNr = new System.Windows.Forms.ContextMenuStrip(components);
            Aufwaertssortieren = new System.Windows.Forms.ToolStripMenuItem();
            Abwaertssortieren = new System.Windows.Forms.ToolStripMenuItem();
            contextMenuStripSpalteDatum = new System.Windows.Forms.ContextMenuStrip(components);
            datum_aufwaerts_sortieren = new System.Windows.Forms.ToolStripMenuItem();
            abwaerts_sortieren_datum = new System.Windows.Forms.ToolStripMenuItem();
            contextMenuStripSpalteBetrag = new System.Windows.Forms.ContextMenuStrip(components);
            Aufwaerts_Sorteiern = new System.Windows.Forms.ToolStripMenuItem();
            abwaerts_sortieren = new System.Windows.Forms.ToolStripMenuItem();
            contextBuchen = new System.Windows.Forms.ContextMenuStrip(components);
            ändernToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            löschenToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            anzeigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            belegDruckenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            summeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            hilfeToolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            txtKgAe_3 = new System.Windows.Forms.TextBox();
            grdFest = new System.Windows.Forms.DataGridView();
            anz_fest = new System.Windows.Forms.DataGridViewTextBoxColumn();
            kg_st_fest = new System.Windows.Forms.DataGridViewTextBoxColumn();
            text_fest = new System.Windows.Forms.DataGridViewTextBoxColumn();
            soll_fest = new System.Windows.Forms.DataGridViewTextBoxColumn();
            haben_fest = new System.Windows.Forms.DataGridViewTextBoxColumn();
            gesBetr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            betr_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            betr_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            betr_3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            betr_4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            betr_5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            mwst_fest = new System.Windows.Forms.DataGridViewTextBoxColumn();
            txtAnzahlAe_3 = new System.Windows.Forms.TextBox();
            txtDatumAe_3 = new System.Windows.Forms.TextBox();
            cmdAbbrechen = new System.Windows.Forms.Button();
            monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            txtTextAe_3 = new System.Windows.Forms.TextBox();
            cmdOKBu = new System.Windows.Forms.Button();
            txtMWST_Skonto = new System.Windows.Forms.TextBox();
            contextMenuStrip12 = new System.Windows.Forms.ContextMenuStrip(components);
            hifeToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            txtSkontoBetrag = new System.Windows.Forms.TextBox();
            contextMenuStrip11 = new System.Windows.Forms.ContextMenuStrip(components);
            hifeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            grdHf = new System.Windows.Forms.DataGridView();
            anzH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            kg_l_st_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            textH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sollH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            habenH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            betrH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            contextMenuStripHfgBetrag = new System.Windows.Forms.ContextMenuStrip(components);
            aufwaerts_sortieren_hfg_Betr = new System.Windows.Forms.ToolStripMenuItem();
            abwaerts_sortieren_Hfg_Betr = new System.Windows.Forms.ToolStripMenuItem();
            mwstH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            contextMenuStrip_hfgBuchungen = new System.Windows.Forms.ContextMenuStrip(components);
            toolStripMenuItemZeileUnt = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItemZeileOben = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItemKopieren = new System.Windows.Forms.ToolStripMenuItem();
            lblMWST_Skonto = new System.Windows.Forms.Label();
            lblSkontoBetr = new System.Windows.Forms.Label();
            txtMWSTBetrag = new System.Windows.Forms.TextBox();
            lblMWSTBetr = new System.Windows.Forms.Label();
            lblBetrag = new System.Windows.Forms.Label();
            cmbSoll = new System.Windows.Forms.ComboBox();
            contextMenuStrip6 = new System.Windows.Forms.ContextMenuStrip(components);
            hilfeToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            txtSkonto = new System.Windows.Forms.TextBox();
            txtNetto = new System.Windows.Forms.TextBox();
            contextMenuStrip9 = new System.Windows.Forms.ContextMenuStrip(components);
            hilfeToolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            txtBrutto = new System.Windows.Forms.TextBox();
            lblSkonto = new System.Windows.Forms.Label();
            lblNetto = new System.Windows.Forms.Label();
            lblKg = new System.Windows.Forms.Label();
            lblMWST = new System.Windows.Forms.Label();
            lblBrutto = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            lblSoll = new System.Windows.Forms.Label();
            lblText = new System.Windows.Forms.Label();
            lblAnzahl = new System.Windows.Forms.Label();
            lblDatum = new System.Windows.Forms.Label();
            lblBuchungsnummer = new System.Windows.Forms.Label();
            cmbHaben = new System.Windows.Forms.ComboBox();
            contextMenuStrip7 = new System.Windows.Forms.ContextMenuStrip(components);
            hilfeToolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            txtKg_4 = new System.Windows.Forms.TextBox();
            contextMenuStrip4 = new System.Windows.Forms.ContextMenuStrip(components);
            hilfeToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(components);
            hilfeToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            txtAnzahl_4 = new System.Windows.Forms.TextBox();
            toolStripContainer3 = new System.Windows.Forms.ToolStripContainer();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            toolStripButtonFirst = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButtonVor = new System.Windows.Forms.ToolStripButton();
            toolStripTextBoxNr = new System.Windows.Forms.ToolStripTextBox();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            toolStripButtonNaechst = new System.Windows.Forms.ToolStripButton();
            toolStripButtonEnd = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButtonNeu = new System.Windows.Forms.ToolStripButton();
            toolStripButtonLoesch = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            toolStripLblKtoNr = new System.Windows.Forms.ToolStripLabel();
            toolStripTextBoxSuchen = new System.Windows.Forms.ToolStripTextBox();
            toolStripButtonSuchen = new System.Windows.Forms.ToolStripButton();
            txtBuchungsnummer_3 = new System.Windows.Forms.TextBox();
            contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
            hilfeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolTipSoll = new System.Windows.Forms.ToolTip(components);
            txtSumme = new System.Windows.Forms.TextBox();
            contextMenuStripRechner = new System.Windows.Forms.ContextMenuStrip(components);
            kopierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            inRechnerÜbertragenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            lstFestBu = new System.Windows.Forms.ListBox();
            lstHfgBu = new System.Windows.Forms.ListBox();
            panelKorrBu = new System.Windows.Forms.Panel();
            grpKorr_j_n = new System.Windows.Forms.GroupBox();
            radioKorrBu_N = new System.Windows.Forms.RadioButton();
            radioKorrBu_J = new System.Windows.Forms.RadioButton();
            txtKorrBu = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            panelKorr_2 = new System.Windows.Forms.Panel();
            cmdKorrAbbrechen = new System.Windows.Forms.Button();
            cmdKorrOK = new System.Windows.Forms.Button();
            lblKorrNetto = new System.Windows.Forms.Label();
            lblKorrBrutto = new System.Windows.Forms.Label();
            lblKorrBetr = new System.Windows.Forms.Label();
            lblKorrI = new System.Windows.Forms.Label();
            txtKorrK_I = new System.Windows.Forms.TextBox();
            txtKorrBrutto = new System.Windows.Forms.TextBox();
            txtKorrNetto = new System.Windows.Forms.TextBox();
            txtKorrrGesBetr = new System.Windows.Forms.TextBox();
            txtKorrProzI = new System.Windows.Forms.TextBox();
            txtKorrPr_G = new System.Windows.Forms.TextBox();
            txtKorrK_W = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            lblHinweisKorr = new System.Windows.Forms.Label();
            lblKorrProz_G = new System.Windows.Forms.Label();
            lblKorrW = new System.Windows.Forms.Label();
            txtSoll_ideell = new System.Windows.Forms.TextBox();
            txtHaben_ideell = new System.Windows.Forms.TextBox();
            txtMitbuchKost_ideel = new System.Windows.Forms.TextBox();
            lblKorresponK = new System.Windows.Forms.Label();
            printDocBeleg = new System.Drawing.Printing.PrintDocument();
            printDialogBeleg = new System.Windows.Forms.PrintDialog();
            printPreviewBeleg = new System.Windows.Forms.PrintPreviewDialog();
            printDocumentBeleg = new System.Drawing.Printing.PrintDocument();
            contextMenuStrip15 = new System.Windows.Forms.ContextMenuStrip(components);
            hifeToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            contextMenuStrip16 = new System.Windows.Forms.ContextMenuStrip(components);
            hifeToolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            contextMenuStrip18 = new System.Windows.Forms.ContextMenuStrip(components);
            hifeToolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            toolStrip2 = new System.Windows.Forms.ToolStrip();
            toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            txtHfgSu = new System.Windows.Forms.TextBox();
            cmbHfgSu = new System.Windows.Forms.Button();
            panelSumme = new System.Windows.Forms.Panel();
            lblSumme = new System.Windows.Forms.Label();
            cmdSumme = new System.Windows.Forms.Button();
            contextMenuStrip17 = new System.Windows.Forms.ContextMenuStrip(components);
            contextMenuStripZeile_verschieben = new System.Windows.Forms.ContextMenuStrip(components);
            progressBar2 = new System.Windows.Forms.ProgressBar();
            buNr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            anz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            St_kg_l = new System.Windows.Forms.DataGridViewTextBoxColumn();
            txt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            hab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            bet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            mws = new System.Windows.Forms.DataGridViewTextBoxColumn();
            menuStrip1.SuspendLayout();
            contextHfgBu.SuspendLayout();
            panelKontrolle.SuspendLayout();
            contextMenuStrip13.SuspendLayout();
            contextMenuStrip14.SuspendLayout();
            panel1.SuspendLayout();
            contextMenuStrip2.SuspendLayout();
            contextMenuStrip8.SuspendLayout();
            contextMenuStrip10.SuspendLayout();
            contextMenuStrip5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridBuchen).BeginInit();
            contextMenuStripSpalteBuNr.SuspendLayout();
            contextMenuStripSpalteDatum.SuspendLayout();
            contextMenuStripSpalteBetrag.SuspendLayout();
            contextBuchen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdFest).BeginInit();
            contextMenuStrip12.SuspendLayout();
            contextMenuStrip11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdHf).BeginInit();
            contextMenuStripHfgBetrag.SuspendLayout();
            contextMenuStrip_hfgBuchungen.SuspendLayout();
            contextMenuStrip6.SuspendLayout();
            contextMenuStrip9.SuspendLayout();
            contextMenuStrip7.SuspendLayout();
            contextMenuStrip4.SuspendLayout();
            contextMenuStrip3.SuspendLayout();
            toolStripContainer3.SuspendLayout();
            toolStrip1.SuspendLayout();
            contextMenuStrip1.SuspendLayout();
            contextMenuStripRechner.SuspendLayout();
            panelKorrBu.SuspendLayout();
            grpKorr_j_n.SuspendLayout();
            panelKorr_2.SuspendLayout();
            contextMenuStrip15.SuspendLayout();
            contextMenuStrip16.SuspendLayout();
            contextMenuStrip18.SuspendLayout();
            toolStrip2.SuspendLayout();
            panelSumme.SuspendLayout();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { dateiToolStripMenuItem, buchenToolStripMenuItem, kontenToolStripMenuItem, druckenToolStripMenuItem, häufigeBuchungenToolStripMenuItem, abschlussToolStripMenuItem, datenübernahmeToolStripMenuItem, extrasToolStripMenuItem, toolStripMenuItem1 });
            menuStrip1.Location = new System.Drawing.Point(8, 8);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(615, 24);
            menuStrip1.TabIndex = 0;
            menuStrip1.Text = "menuStrip1";
            // 
            // dateiToolStripMenuItem
            // 
            dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { aktualisierenToolStripMenuItem, exportierenJournalToolStripMenuItem, beendenToolStripMenuItem });
            dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            dateiToolStripMenuItem.ShortcutKeyDisplayString = "D";
            dateiToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            dateiToolStripMenuItem.Text = "Datei";
            // 
            // aktualisierenToolStripMenuItem
            // 
            aktualisierenToolStripMenuItem.Name = "aktualisierenToolStripMenuItem";
            aktualisierenToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            aktualisierenToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            aktualisierenToolStripMenuItem.Text = "Aktualisieren";
            aktualisierenToolStripMenuItem.ToolTipText = "Erforderlich z.B. wenn Sie ein neues Konto erstellt haben!";
            aktualisierenToolStripMenuItem.Click += new System.EventHandler(aktualisierenToolStripMenuItem_Click);
            // 
            // exportierenJournalToolStripMenuItem
            // 
            exportierenJournalToolStripMenuItem.Name = "exportierenJournalToolStripMenuItem";
            exportierenJournalToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            exportierenJournalToolStripMenuItem.Text = "Exportieren (Journal)";
            exportierenJournalToolStripMenuItem.Click += new System.EventHandler(exportierenJournalToolStripMenuItem_Click);
            // 
            // beendenToolStripMenuItem
            // 
            beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
            beendenToolStripMenuItem.ShortcutKeyDisplayString = "";
            beendenToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.B;
            beendenToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            beendenToolStripMenuItem.Tag = "";
            beendenToolStripMenuItem.Text = "Beenden";
            beendenToolStripMenuItem.Click += new System.EventHandler(beendenToolStripMenuItem_Click);
            // 
            // buchenToolStripMenuItem
            // 
            buchenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { neuToolStripMenuItem, ändernToolStripMenuItem, löschenToolStripMenuItem, stornierenToolStripMenuItem });
            buchenToolStripMenuItem.Name = "buchenToolStripMenuItem";
            buchenToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            buchenToolStripMenuItem.Text = "Buchen";
            buchenToolStripMenuItem.Click += new System.EventHandler(buchenToolStripMenuItem_Click);
            // 
            // neuToolStripMenuItem
            // 
            neuToolStripMenuItem.Name = "neuToolStripMenuItem";
            neuToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            neuToolStripMenuItem.Text = "Neu";
            neuToolStripMenuItem.Click += new System.EventHandler(neuToolStripMenuItem_Click);
            // 
            // ändernToolStripMenuItem
            // 
            ändernToolStripMenuItem.Name = "ändernToolStripMenuItem";
            ändernToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            ändernToolStripMenuItem.Text = "Ändern";
            ändernToolStripMenuItem.Click += new System.EventHandler(ändernToolStripMenuItem_Click);
            // 
            // löschenToolStripMenuItem
            // 
            löschenToolStripMenuItem.Name = "löschenToolStripMenuItem";
            löschenToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            löschenToolStripMenuItem.Text = "Löschen";
            löschenToolStripMenuItem.Click += new System.EventHandler(löschenToolStripMenuItem_Click);
            // 
            // stornierenToolStripMenuItem
            // 
            stornierenToolStripMenuItem.Name = "stornierenToolStripMenuItem";
            stornierenToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            stornierenToolStripMenuItem.Text = "Stornieren";
            stornierenToolStripMenuItem.Click += new System.EventHandler(stornierenToolStripMenuItem_Click);
            // 
            // kontenToolStripMenuItem
            // 
            kontenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { bearbeitenToolStripMenuItem, informationToolStripMenuItem, abrechnungToolStripMenuItem });
            kontenToolStripMenuItem.Name = "kontenToolStripMenuItem";
            kontenToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            kontenToolStripMenuItem.Text = "Konten";
            kontenToolStripMenuItem.Click += new System.EventHandler(kontenToolStripMenuItem_Click);
            // 
            // bearbeitenToolStripMenuItem
            // 
            bearbeitenToolStripMenuItem.Name = "bearbeitenToolStripMenuItem";
            bearbeitenToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            bearbeitenToolStripMenuItem.Text = "Bearbeiten";
            bearbeitenToolStripMenuItem.Click += new System.EventHandler(bearbeitenToolStripMenuItem_Click);
            // 
            // informationToolStripMenuItem
            // 
            informationToolStripMenuItem.Name = "informationToolStripMenuItem";
            informationToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            informationToolStripMenuItem.Text = "Information";
            informationToolStripMenuItem.Click += new System.EventHandler(informationToolStripMenuItem_Click);
            // 
            // abrechnungToolStripMenuItem
            // 
            abrechnungToolStripMenuItem.Name = "abrechnungToolStripMenuItem";
            abrechnungToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            abrechnungToolStripMenuItem.Text = "Abrechnung";
            abrechnungToolStripMenuItem.Click += new System.EventHandler(abrechnungToolStripMenuItem_Click);
            // 
            // druckenToolStripMenuItem
            // 
            druckenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { journalToolStripMenuItem, belegToolStripMenuItem });
            druckenToolStripMenuItem.Name = "druckenToolStripMenuItem";
            druckenToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            druckenToolStripMenuItem.Text = "Drucken";
            // 
            // journalToolStripMenuItem
            // 
            journalToolStripMenuItem.Name = "journalToolStripMenuItem";
            journalToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            journalToolStripMenuItem.Text = "Journal";
            journalToolStripMenuItem.Click += new System.EventHandler(journalToolStripMenuItem_Click);
            // 
            // belegToolStripMenuItem
            // 
            belegToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { druckenToolStripMenuItem1, ansichtToolStripMenuItem });
            belegToolStripMenuItem.Name = "belegToolStripMenuItem";
            belegToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            belegToolStripMenuItem.Text = "Beleg (Auswahl)";
            belegToolStripMenuItem.Click += new System.EventHandler(belegToolStripMenuItem_Click);
            // 
            // druckenToolStripMenuItem1
            // 
            druckenToolStripMenuItem1.Name = "druckenToolStripMenuItem1";
            druckenToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.F2;
            druckenToolStripMenuItem1.Size = new System.Drawing.Size(137, 22);
            druckenToolStripMenuItem1.Text = "Drucken";
            druckenToolStripMenuItem1.Click += new System.EventHandler(druckenToolStripMenuItem1_Click);
            // 
            // ansichtToolStripMenuItem
            // 
            ansichtToolStripMenuItem.Name = "ansichtToolStripMenuItem";
            ansichtToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
            ansichtToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            ansichtToolStripMenuItem.Text = "Ansicht";
            ansichtToolStripMenuItem.Click += new System.EventHandler(ansichtToolStripMenuItem_Click);
            // 
            // häufigeBuchungenToolStripMenuItem
            // 
            häufigeBuchungenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mitBetragToolStripMenuItem, ohne_Betrag_toolStripMenuItem2, festeBuchungenToolStripMenuItem });
            häufigeBuchungenToolStripMenuItem.Name = "häufigeBuchungenToolStripMenuItem";
            häufigeBuchungenToolStripMenuItem.Size = new System.Drawing.Size(125, 20);
            häufigeBuchungenToolStripMenuItem.Text = "Häufige Buchungen";
            häufigeBuchungenToolStripMenuItem.Click += new System.EventHandler(häufigeBuchungenToolStripMenuItem_Click);
            // 
            // mitBetragToolStripMenuItem
            // 
            mitBetragToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { neuToolStripMenuItem1, ändernToolStripMenuItem1, löschenToolStripMenuItem1, auswählenToolStripMenuItem, neuSortierenToolStripMenuItem });
            mitBetragToolStripMenuItem.Name = "mitBetragToolStripMenuItem";
            mitBetragToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            mitBetragToolStripMenuItem.Text = "mit Betrag";
            mitBetragToolStripMenuItem.Click += new System.EventHandler(mitBetragToolStripMenuItem_Click);
            // 
            // neuToolStripMenuItem1
            // 
            neuToolStripMenuItem1.Name = "neuToolStripMenuItem1";
            neuToolStripMenuItem1.Size = new System.Drawing.Size(143, 22);
            neuToolStripMenuItem1.Text = "neu";
            neuToolStripMenuItem1.Click += new System.EventHandler(neuToolStripMenuItem1_Click);
            // 
            // ändernToolStripMenuItem1
            // 
            ändernToolStripMenuItem1.Name = "ändernToolStripMenuItem1";
            ändernToolStripMenuItem1.Size = new System.Drawing.Size(143, 22);
            ändernToolStripMenuItem1.Text = "ändern";
            ändernToolStripMenuItem1.Click += new System.EventHandler(ändernToolStripMenuItem1_Click);
            // 
            // löschenToolStripMenuItem1
            // 
            löschenToolStripMenuItem1.Name = "löschenToolStripMenuItem1";
            löschenToolStripMenuItem1.Size = new System.Drawing.Size(143, 22);
            löschenToolStripMenuItem1.Text = "löschen";
            löschenToolStripMenuItem1.Click += new System.EventHandler(löschenToolStripMenuItem1_Click);
            // 
            // auswählenToolStripMenuItem
            // 
            auswählenToolStripMenuItem.Name = "auswählenToolStripMenuItem";
            auswählenToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            auswählenToolStripMenuItem.Text = "auswählen";
            auswählenToolStripMenuItem.Click += new System.EventHandler(auswählenToolStripMenuItem_Click);
            // 
            // neuSortierenToolStripMenuItem
            // 
            neuSortierenToolStripMenuItem.Name = "neuSortierenToolStripMenuItem";
            neuSortierenToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            neuSortierenToolStripMenuItem.Text = "neu sortieren";
            neuSortierenToolStripMenuItem.Click += new System.EventHandler(neuSortierenToolStripMenuItem_Click);
            // 
            // ohne_Betrag_toolStripMenuItem2
            // 
            ohne_Betrag_toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { neu_ohne_toolStripMenuItem2, aendern_ohne_toolStripMenuItem2, loeschen_ohne_toolStripMenuItem2, auswaehlen_ohne_toolStripMenuItem2, neuSortierenToolStripMenuItem1 });
            ohne_Betrag_toolStripMenuItem2.Name = "ohne_Betrag_toolStripMenuItem2";
            ohne_Betrag_toolStripMenuItem2.Size = new System.Drawing.Size(165, 22);
            ohne_Betrag_toolStripMenuItem2.Text = "ohne Betrag";
            // 
            // neu_ohne_toolStripMenuItem2
            // 
            neu_ohne_toolStripMenuItem2.Name = "neu_ohne_toolStripMenuItem2";
            neu_ohne_toolStripMenuItem2.Size = new System.Drawing.Size(143, 22);
            neu_ohne_toolStripMenuItem2.Text = "neu";
            neu_ohne_toolStripMenuItem2.Click += new System.EventHandler(neu_ohne_toolStripMenuItem2_Click);
            // 
            // aendern_ohne_toolStripMenuItem2
            // 
            aendern_ohne_toolStripMenuItem2.Name = "aendern_ohne_toolStripMenuItem2";
            aendern_ohne_toolStripMenuItem2.Size = new System.Drawing.Size(143, 22);
            aendern_ohne_toolStripMenuItem2.Text = "ändern";
            aendern_ohne_toolStripMenuItem2.Click += new System.EventHandler(aendern_ohne_toolStripMenuItem2_Click);
            // 
            // loeschen_ohne_toolStripMenuItem2
            // 
            loeschen_ohne_toolStripMenuItem2.Name = "loeschen_ohne_toolStripMenuItem2";
            loeschen_ohne_toolStripMenuItem2.Size = new System.Drawing.Size(143, 22);
            loeschen_ohne_toolStripMenuItem2.Text = "löschen";
            loeschen_ohne_toolStripMenuItem2.Click += new System.EventHandler(loeschen_ohne_toolStripMenuItem2_Click);
            // 
            // auswaehlen_ohne_toolStripMenuItem2
            // 
            auswaehlen_ohne_toolStripMenuItem2.Name = "auswaehlen_ohne_toolStripMenuItem2";
            auswaehlen_ohne_toolStripMenuItem2.Size = new System.Drawing.Size(143, 22);
            auswaehlen_ohne_toolStripMenuItem2.Text = "auswählen";
            auswaehlen_ohne_toolStripMenuItem2.Click += new System.EventHandler(auswaehlen_ohne_toolStripMenuItem2_Click);
            // 
            // neuSortierenToolStripMenuItem1
            // 
            neuSortierenToolStripMenuItem1.Name = "neuSortierenToolStripMenuItem1";
            neuSortierenToolStripMenuItem1.Size = new System.Drawing.Size(143, 22);
            neuSortierenToolStripMenuItem1.Text = "neu sortieren";
            neuSortierenToolStripMenuItem1.Click += new System.EventHandler(neuSortierenToolStripMenuItem1_Click);
            // 
            // festeBuchungenToolStripMenuItem
            // 
            festeBuchungenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { neuToolStripMenuItem2, ändernToolStripMenuItem2, auswählenToolStripMenuItem1, titelÄndernToolStripMenuItem });
            festeBuchungenToolStripMenuItem.Name = "festeBuchungenToolStripMenuItem";
            festeBuchungenToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            festeBuchungenToolStripMenuItem.Text = "Feste Buchungen";
            festeBuchungenToolStripMenuItem.Click += new System.EventHandler(festeBuchungenToolStripMenuItem_Click);
            // 
            // neuToolStripMenuItem2
            // 
            neuToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ersteFesteBuchungToolStripMenuItem, zweiteFesteBuchungToolStripMenuItem, dritteFesteBuchungToolStripMenuItem });
            neuToolStripMenuItem2.Name = "neuToolStripMenuItem2";
            neuToolStripMenuItem2.Size = new System.Drawing.Size(136, 22);
            neuToolStripMenuItem2.Text = "neu";
            // 
            // ersteFesteBuchungToolStripMenuItem
            // 
            ersteFesteBuchungToolStripMenuItem.Name = "ersteFesteBuchungToolStripMenuItem";
            ersteFesteBuchungToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            ersteFesteBuchungToolStripMenuItem.Text = "erste feste Buchung";
            ersteFesteBuchungToolStripMenuItem.Click += new System.EventHandler(ersteFesteBuchungToolStripMenuItem_Click);
            // 
            // zweiteFesteBuchungToolStripMenuItem
            // 
            zweiteFesteBuchungToolStripMenuItem.Name = "zweiteFesteBuchungToolStripMenuItem";
            zweiteFesteBuchungToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            zweiteFesteBuchungToolStripMenuItem.Text = "zweite feste Buchung";
            zweiteFesteBuchungToolStripMenuItem.Click += new System.EventHandler(zweiteFesteBuchungToolStripMenuItem_Click);
            // 
            // dritteFesteBuchungToolStripMenuItem
            // 
            dritteFesteBuchungToolStripMenuItem.Name = "dritteFesteBuchungToolStripMenuItem";
            dritteFesteBuchungToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            dritteFesteBuchungToolStripMenuItem.Text = "dritte feste Buchung";
            dritteFesteBuchungToolStripMenuItem.Click += new System.EventHandler(dritteFesteBuchungToolStripMenuItem_Click);
            // 
            // ändernToolStripMenuItem2
            // 
            ändernToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ersteFesteBuchungToolStripMenuItem1, zweiteFesteBuchungToolStripMenuItem1, dritteFesteBuchungToolStripMenuItem1 });
            ändernToolStripMenuItem2.Name = "ändernToolStripMenuItem2";
            ändernToolStripMenuItem2.Size = new System.Drawing.Size(136, 22);
            ändernToolStripMenuItem2.Text = "ändern";
            // 
            // ersteFesteBuchungToolStripMenuItem1
            // 
            ersteFesteBuchungToolStripMenuItem1.Name = "ersteFesteBuchungToolStripMenuItem1";
            ersteFesteBuchungToolStripMenuItem1.Size = new System.Drawing.Size(186, 22);
            ersteFesteBuchungToolStripMenuItem1.Text = "erste feste Buchung";
            ersteFesteBuchungToolStripMenuItem1.Click += new System.EventHandler(ersteFesteBuchungToolStripMenuItem1_Click);
            // 
            // zweiteFesteBuchungToolStripMenuItem1
            // 
            zweiteFesteBuchungToolStripMenuItem1.Name = "zweiteFesteBuchungToolStripMenuItem1";
            zweiteFesteBuchungToolStripMenuItem1.Size = new System.Drawing.Size(186, 22);
            zweiteFesteBuchungToolStripMenuItem1.Text = "zweite feste Buchung";
            zweiteFesteBuchungToolStripMenuItem1.Click += new System.EventHandler(zweiteFesteBuchungToolStripMenuItem1_Click);
            // 
            // dritteFesteBuchungToolStripMenuItem1
            // 
            dritteFesteBuchungToolStripMenuItem1.Name = "dritteFesteBuchungToolStripMenuItem1";
            dritteFesteBuchungToolStripMenuItem1.Size = new System.Drawing.Size(186, 22);
            dritteFesteBuchungToolStripMenuItem1.Text = "dritte feste Buchung";
            dritteFesteBuchungToolStripMenuItem1.Click += new System.EventHandler(dritteFesteBuchungToolStripMenuItem1_Click);
            // 
            // auswählenToolStripMenuItem1
            // 
            auswählenToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ersteFesteBuchungToolStripMenuItem2, zweiteFesteBuchungToolStripMenuItem2, dritteFesteBuchungToolStripMenuItem2 });
            auswählenToolStripMenuItem1.Name = "auswählenToolStripMenuItem1";
            auswählenToolStripMenuItem1.Size = new System.Drawing.Size(136, 22);
            auswählenToolStripMenuItem1.Text = "auswählen";
            auswählenToolStripMenuItem1.Click += new System.EventHandler(auswählenToolStripMenuItem1_Click);
            // 
            // ersteFesteBuchungToolStripMenuItem2
            // 
            ersteFesteBuchungToolStripMenuItem2.Name = "ersteFesteBuchungToolStripMenuItem2";
            ersteFesteBuchungToolStripMenuItem2.Size = new System.Drawing.Size(186, 22);
            ersteFesteBuchungToolStripMenuItem2.Text = "erste feste Buchung";
            ersteFesteBuchungToolStripMenuItem2.Click += new System.EventHandler(ersteFesteBuchungToolStripMenuItem2_Click);
            // 
            // zweiteFesteBuchungToolStripMenuItem2
            // 
            zweiteFesteBuchungToolStripMenuItem2.Name = "zweiteFesteBuchungToolStripMenuItem2";
            zweiteFesteBuchungToolStripMenuItem2.Size = new System.Drawing.Size(186, 22);
            zweiteFesteBuchungToolStripMenuItem2.Text = "zweite feste Buchung";
            zweiteFesteBuchungToolStripMenuItem2.Click += new System.EventHandler(zweiteFesteBuchungToolStripMenuItem2_Click);
            // 
            // dritteFesteBuchungToolStripMenuItem2
            // 
            dritteFesteBuchungToolStripMenuItem2.Name = "dritteFesteBuchungToolStripMenuItem2";
            dritteFesteBuchungToolStripMenuItem2.Size = new System.Drawing.Size(186, 22);
            dritteFesteBuchungToolStripMenuItem2.Text = "dritte feste Buchung";
            dritteFesteBuchungToolStripMenuItem2.Click += new System.EventHandler(dritteFesteBuchungToolStripMenuItem2_Click);
            // 
            // titelÄndernToolStripMenuItem
            // 
            titelÄndernToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ersteFesteBuchungToolStripMenuItem3, zweiteFesteBuchungToolStripMenuItem3, dritteFesteBuchungToolStripMenuItem3 });
            titelÄndernToolStripMenuItem.Name = "titelÄndernToolStripMenuItem";
            titelÄndernToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            titelÄndernToolStripMenuItem.Text = "Titel ändern";
            // 
            // ersteFesteBuchungToolStripMenuItem3
            // 
            ersteFesteBuchungToolStripMenuItem3.Name = "ersteFesteBuchungToolStripMenuItem3";
            ersteFesteBuchungToolStripMenuItem3.Size = new System.Drawing.Size(186, 22);
            ersteFesteBuchungToolStripMenuItem3.Text = "erste feste Buchung";
            ersteFesteBuchungToolStripMenuItem3.Click += new System.EventHandler(ersteFesteBuchungToolStripMenuItem3_Click);
            // 
            // zweiteFesteBuchungToolStripMenuItem3
            // 
            zweiteFesteBuchungToolStripMenuItem3.Name = "zweiteFesteBuchungToolStripMenuItem3";
            zweiteFesteBuchungToolStripMenuItem3.Size = new System.Drawing.Size(186, 22);
            zweiteFesteBuchungToolStripMenuItem3.Text = "zweite feste Buchung";
            zweiteFesteBuchungToolStripMenuItem3.Click += new System.EventHandler(zweiteFesteBuchungToolStripMenuItem3_Click);
            // 
            // dritteFesteBuchungToolStripMenuItem3
            // 
            dritteFesteBuchungToolStripMenuItem3.Name = "dritteFesteBuchungToolStripMenuItem3";
            dritteFesteBuchungToolStripMenuItem3.Size = new System.Drawing.Size(186, 22);
            dritteFesteBuchungToolStripMenuItem3.Text = "dritte feste Buchung";
            dritteFesteBuchungToolStripMenuItem3.Click += new System.EventHandler(dritteFesteBuchungToolStripMenuItem3_Click);
            // 
            // abschlussToolStripMenuItem
            // 
            abschlussToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { abschreibungenToolStripMenuItem, übertragAufNächstesJahrToolStripMenuItem });
            abschlussToolStripMenuItem.Name = "abschlussToolStripMenuItem";
            abschlussToolStripMenuItem.Size = new System.Drawing.Size(72, 20);
            abschlussToolStripMenuItem.Text = "Abschluss";
            // 
            // abschreibungenToolStripMenuItem
            // 
            abschreibungenToolStripMenuItem.Name = "abschreibungenToolStripMenuItem";
            abschreibungenToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            abschreibungenToolStripMenuItem.Text = "Abschreibungen";
            abschreibungenToolStripMenuItem.Click += new System.EventHandler(abschreibungenToolStripMenuItem_Click);
            // 
            // übertragAufNächstesJahrToolStripMenuItem
            // 
            übertragAufNächstesJahrToolStripMenuItem.Name = "übertragAufNächstesJahrToolStripMenuItem";
            übertragAufNächstesJahrToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            übertragAufNächstesJahrToolStripMenuItem.Text = "Übertrag auf nächstes Jahr";
            übertragAufNächstesJahrToolStripMenuItem.Click += new System.EventHandler(übertragAufNächstesJahrToolStripMenuItem_Click);
            // 
            // datenübernahmeToolStripMenuItem
            // 
            datenübernahmeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { importToolStripMenuItem, importBuchenToolStripMenuItem, importdateiLöschenToolStripMenuItem });
            datenübernahmeToolStripMenuItem.Name = "datenübernahmeToolStripMenuItem";
            datenübernahmeToolStripMenuItem.Size = new System.Drawing.Size(111, 20);
            datenübernahmeToolStripMenuItem.Text = "Datenübernahme";
            // 
            // importToolStripMenuItem
            // 
            importToolStripMenuItem.Name = "importToolStripMenuItem";
            importToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            importToolStripMenuItem.Text = "Importieren";
            importToolStripMenuItem.Click += new System.EventHandler(importToolStripMenuItem_Click);
            // 
            // importBuchenToolStripMenuItem
            // 
            importBuchenToolStripMenuItem.Name = "importBuchenToolStripMenuItem";
            importBuchenToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            importBuchenToolStripMenuItem.Text = "Import buchen";
            importBuchenToolStripMenuItem.Click += new System.EventHandler(importBuchenToolStripMenuItem_Click);
            // 
            // importdateiLöschenToolStripMenuItem
            // 
            importdateiLöschenToolStripMenuItem.Name = "importdateiLöschenToolStripMenuItem";
            importdateiLöschenToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            importdateiLöschenToolStripMenuItem.Text = "Importdatei löschen";
            importdateiLöschenToolStripMenuItem.Click += new System.EventHandler(importdateiLöschenToolStripMenuItem_Click);
            // 
            // extrasToolStripMenuItem
            // 
            extrasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { rechnerToolStripMenuItem });
            extrasToolStripMenuItem.Name = "extrasToolStripMenuItem";
            extrasToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            extrasToolStripMenuItem.Text = "Extras";
            // 
            // rechnerToolStripMenuItem
            // 
            rechnerToolStripMenuItem.Name = "rechnerToolStripMenuItem";
            rechnerToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            rechnerToolStripMenuItem.Text = "Rechner";
            rechnerToolStripMenuItem.Click += new System.EventHandler(rechnerToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(24, 20);
            toolStripMenuItem1.Text = "?";
            toolStripMenuItem1.Click += new System.EventHandler(toolStripMenuItem1_Click);
            // 
            // contextHfgBu
            // 
            contextHfgBu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { HäufigeBuchungen, buchungenOhneBetragToolStripMenuItem });
            contextHfgBu.Name = "contextHfgBu";
            contextHfgBu.ShowCheckMargin = true;
            contextHfgBu.Size = new System.Drawing.Size(225, 48);
            contextHfgBu.Text = "Häufige Buchungen";
            contextHfgBu.DoubleClick += new System.EventHandler(contextHfgBu_DoubleClick);
            contextHfgBu.Opening += new System.ComponentModel.CancelEventHandler(contextHfgBu_Opening);
            contextHfgBu.Click += new System.EventHandler(contextHfgBu_Click);
            // 
            // HäufigeBuchungen
            // 
            HäufigeBuchungen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { Auswählen, ändernToolStripMenuItem3, löschenToolStripMenuItem2 });
            HäufigeBuchungen.Name = "HäufigeBuchungen";
            HäufigeBuchungen.Size = new System.Drawing.Size(224, 22);
            HäufigeBuchungen.Text = "Buchungen mit Betrag";
            // 
            // Auswählen
            // 
            Auswählen.Name = "Auswählen";
            Auswählen.Size = new System.Drawing.Size(132, 22);
            Auswählen.Text = "Auswählen";
            Auswählen.Click += new System.EventHandler(Auswählen_Click);
            // 
            // ändernToolStripMenuItem3
            // 
            ändernToolStripMenuItem3.Name = "ändernToolStripMenuItem3";
            ändernToolStripMenuItem3.Size = new System.Drawing.Size(132, 22);
            ändernToolStripMenuItem3.Text = "Ändern";
            ändernToolStripMenuItem3.Click += new System.EventHandler(ändernToolStripMenuItem3_Click);
            // 
            // löschenToolStripMenuItem2
            // 
            löschenToolStripMenuItem2.Name = "löschenToolStripMenuItem2";
            löschenToolStripMenuItem2.Size = new System.Drawing.Size(132, 22);
            löschenToolStripMenuItem2.Text = "Löschen";
            löschenToolStripMenuItem2.Click += new System.EventHandler(löschenToolStripMenuItem2_Click);
            // 
            // buchungenOhneBetragToolStripMenuItem
            // 
            buchungenOhneBetragToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { auswählenToolStripMenuItem2, ändernToolStripMenuItem4, löschenToolStripMenuItem3 });
            buchungenOhneBetragToolStripMenuItem.Name = "buchungenOhneBetragToolStripMenuItem";
            buchungenOhneBetragToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            buchungenOhneBetragToolStripMenuItem.Text = "Buchungen ohne Betrag";
            // 
            // auswählenToolStripMenuItem2
            // 
            auswählenToolStripMenuItem2.Name = "auswählenToolStripMenuItem2";
            auswählenToolStripMenuItem2.Size = new System.Drawing.Size(132, 22);
            auswählenToolStripMenuItem2.Text = "Auswählen";
            auswählenToolStripMenuItem2.Click += new System.EventHandler(auswählenToolStripMenuItem2_Click);
            // 
            // ändernToolStripMenuItem4
            // 
            ändernToolStripMenuItem4.Name = "ändernToolStripMenuItem4";
            ändernToolStripMenuItem4.Size = new System.Drawing.Size(132, 22);
            ändernToolStripMenuItem4.Text = "Ändern";
            ändernToolStripMenuItem4.Click += new System.EventHandler(ändernToolStripMenuItem4_Click);
            // 
            // löschenToolStripMenuItem3
            // 
            löschenToolStripMenuItem3.Name = "löschenToolStripMenuItem3";
            löschenToolStripMenuItem3.Size = new System.Drawing.Size(132, 22);
            löschenToolStripMenuItem3.Text = "Löschen";
            löschenToolStripMenuItem3.Click += new System.EventHandler(löschenToolStripMenuItem3_Click);
            // 
            // printDialogJournal
            // 
            printDialogJournal.UseEXDialog = true;
            // 
            // docJournal
            // 
            docJournal.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(docJournal_PrintPage_1);
            // 
            // cmbAbbrHfg
            // 
            cmbAbbrHfg.BackColor = System.Drawing.Color.FromArgb(128, 255, 255);
            cmbAbbrHfg.Location = new System.Drawing.Point(872, 227);
            cmbAbbrHfg.Name = "cmbAbbrHfg";
            cmbAbbrHfg.Size = new System.Drawing.Size(170, 20);
            cmbAbbrHfg.TabIndex = 83;
            cmbAbbrHfg.Text = "Abbrechen Häufige Buchungen";
            cmbAbbrHfg.UseVisualStyleBackColor = false;
            cmbAbbrHfg.Visible = false;
            cmbAbbrHfg.Click += new System.EventHandler(cmbAbbrHfg_Click);
            // 
            // cmbKontrolle
            // 
            cmbKontrolle.BackColor = System.Drawing.Color.Cyan;
            cmbKontrolle.Location = new System.Drawing.Point(0, 8);
            cmbKontrolle.Name = "cmbKontrolle";
            cmbKontrolle.Size = new System.Drawing.Size(84, 24);
            cmbKontrolle.TabIndex = 81;
            cmbKontrolle.Text = "Kontrolle";
            cmbKontrolle.UseVisualStyleBackColor = false;
            cmbKontrolle.Visible = false;
            cmbKontrolle.Click += new System.EventHandler(cmbKontrolle_Click);
            // 
            // panelKontrolle
            // 
            panelKontrolle.BackColor = System.Drawing.Color.FromArgb(128, 255, 255);
            panelKontrolle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            panelKontrolle.Controls.Add(lblKontrolle);
            panelKontrolle.Controls.Add(cmbKontrolle);
            panelKontrolle.Controls.Add(txtKontrolle);
            panelKontrolle.Location = new System.Drawing.Point(1041, 250);
            panelKontrolle.Name = "panelKontrolle";
            panelKontrolle.Size = new System.Drawing.Size(244, 32);
            panelKontrolle.TabIndex = 82;
            panelKontrolle.Visible = false;
            // 
            // lblKontrolle
            // 
            lblKontrolle.AutoSize = true;
            lblKontrolle.Location = new System.Drawing.Point(113, 14);
            lblKontrolle.Name = "lblKontrolle";
            lblKontrolle.Size = new System.Drawing.Size(45, 13);
            lblKontrolle.TabIndex = 36;
            lblKontrolle.Text = "Summe:";
            lblKontrolle.Visible = false;
            // 
            // txtKontrolle
            // 
            txtKontrolle.Location = new System.Drawing.Point(164, 7);
            txtKontrolle.Name = "txtKontrolle";
            txtKontrolle.Size = new System.Drawing.Size(77, 20);
            txtKontrolle.TabIndex = 37;
            txtKontrolle.Visible = false;
            txtKontrolle.TextChanged += new System.EventHandler(txtKontrolle_TextChanged);
            // 
            // cmbAbrFesteBu
            // 
            cmbAbrFesteBu.Location = new System.Drawing.Point(116, 83);
            cmbAbrFesteBu.Name = "cmbAbrFesteBu";
            cmbAbrFesteBu.Size = new System.Drawing.Size(72, 20);
            cmbAbrFesteBu.TabIndex = 3;
            cmbAbrFesteBu.Text = "Abbrechen";
            cmbAbrFesteBu.UseVisualStyleBackColor = true;
            cmbAbrFesteBu.Visible = false;
            cmbAbrFesteBu.Click += new System.EventHandler(cmbAbrFesteBu_Click);
            // 
            // cmbFesteBu
            // 
            cmbFesteBu.Location = new System.Drawing.Point(19, 86);
            cmbFesteBu.Name = "cmbFesteBu";
            cmbFesteBu.Size = new System.Drawing.Size(51, 20);
            cmbFesteBu.TabIndex = 2;
            cmbFesteBu.Text = "ok";
            cmbFesteBu.UseVisualStyleBackColor = true;
            cmbFesteBu.Visible = false;
            cmbFesteBu.Click += new System.EventHandler(cmbFesteBu_Click);
            // 
            // txtFesteBu
            // 
            txtFesteBu.Location = new System.Drawing.Point(19, 43);
            txtFesteBu.Name = "txtFesteBu";
            txtFesteBu.Size = new System.Drawing.Size(188, 20);
            txtFesteBu.TabIndex = 1;
            txtFesteBu.Visible = false;
            // 
            // lstKost
            // 
            lstKost.ContextMenuStrip = contextMenuStrip13;
            lstKost.Enabled = false;
            lstKost.FormattingEnabled = true;
            lstKost.Location = new System.Drawing.Point(224, 390);
            lstKost.Name = "lstKost";
            lstKost.Size = new System.Drawing.Size(136, 69);
            lstKost.TabIndex = 78;
            lstKost.SelectedIndexChanged += new System.EventHandler(lstKost_SelectedIndexChanged);
            // 
            // contextMenuStrip13
            // 
            contextMenuStrip13.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { hifeToolStripMenuItem3 });
            contextMenuStrip13.Name = "contextMenuStrip13";
            contextMenuStrip13.Size = new System.Drawing.Size(97, 26);
            // 
            // hifeToolStripMenuItem3
            // 
            hifeToolStripMenuItem3.Name = "hifeToolStripMenuItem3";
            hifeToolStripMenuItem3.Size = new System.Drawing.Size(96, 22);
            hifeToolStripMenuItem3.Text = "Hife";
            hifeToolStripMenuItem3.Click += new System.EventHandler(hifeToolStripMenuItem3_Click);
            // 
            // cmdHf
            // 
            cmdHf.BackColor = System.Drawing.Color.FromArgb(128, 255, 255);
            cmdHf.Location = new System.Drawing.Point(717, 227);
            cmdHf.Name = "cmdHf";
            cmdHf.Size = new System.Drawing.Size(149, 20);
            cmdHf.TabIndex = 79;
            cmdHf.Text = "ok Häufige Buchungen";
            cmdHf.UseVisualStyleBackColor = false;
            cmdHf.Visible = false;
            cmdHf.Click += new System.EventHandler(cmdHf_Click);
            // 
            // cmdKostentraeger
            // 
            cmdKostentraeger.ContextMenuStrip = contextMenuStrip14;
            cmdKostentraeger.Enabled = false;
            cmdKostentraeger.Location = new System.Drawing.Point(33, 430);
            cmdKostentraeger.Name = "cmdKostentraeger";
            cmdKostentraeger.Size = new System.Drawing.Size(168, 29);
            cmdKostentraeger.TabIndex = 77;
            cmdKostentraeger.Text = "Mitbuchkonto Kostenträger";
            cmdKostentraeger.UseVisualStyleBackColor = true;
            cmdKostentraeger.Click += new System.EventHandler(cmdKostentraeger_Click);
            // 
            // contextMenuStrip14
            // 
            contextMenuStrip14.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { hifeToolStripMenuItem4 });
            contextMenuStrip14.Name = "contextMenuStrip14";
            contextMenuStrip14.Size = new System.Drawing.Size(97, 26);
            contextMenuStrip14.Opening += new System.ComponentModel.CancelEventHandler(contextMenuStrip14_Opening);
            // 
            // hifeToolStripMenuItem4
            // 
            hifeToolStripMenuItem4.Name = "hifeToolStripMenuItem4";
            hifeToolStripMenuItem4.Size = new System.Drawing.Size(96, 22);
            hifeToolStripMenuItem4.Text = "Hife";
            hifeToolStripMenuItem4.Click += new System.EventHandler(hifeToolStripMenuItem4_Click);
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.FromArgb(128, 255, 255);
            panel1.Controls.Add(cmbAbrFesteBu);
            panel1.Controls.Add(cmbFesteBu);
            panel1.Controls.Add(txtFesteBu);
            panel1.Controls.Add(labelFesteBu);
            panel1.Location = new System.Drawing.Point(992, 355);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(244, 131);
            panel1.TabIndex = 80;
            panel1.Visible = false;
            panel1.Paint += new System.Windows.Forms.PaintEventHandler(panel1_Paint);
            // 
            // labelFesteBu
            // 
            labelFesteBu.AutoSize = true;
            labelFesteBu.Location = new System.Drawing.Point(16, 19);
            labelFesteBu.Name = "labelFesteBu";
            labelFesteBu.Size = new System.Drawing.Size(68, 13);
            labelFesteBu.TabIndex = 0;
            labelFesteBu.Text = "labelFesteBu";
            labelFesteBu.Visible = false;
            // 
            // txtBetrag_w
            // 
            txtBetrag_w.Location = new System.Drawing.Point(1008, 300);
            txtBetrag_w.Name = "txtBetrag_w";
            txtBetrag_w.Size = new System.Drawing.Size(68, 20);
            txtBetrag_w.TabIndex = 8;
            txtBetrag_w.Visible = false;
            txtBetrag_w.TextChanged += new System.EventHandler(txtBetrag_3_TextChanged);
            // 
            // txtBetrag_ideell
            // 
            txtBetrag_ideell.Location = new System.Drawing.Point(1007, 276);
            txtBetrag_ideell.Name = "txtBetrag_ideell";
            txtBetrag_ideell.Size = new System.Drawing.Size(68, 20);
            txtBetrag_ideell.TabIndex = 8;
            txtBetrag_ideell.Visible = false;
            txtBetrag_ideell.TextChanged += new System.EventHandler(txtBetrag_3_TextChanged);
            // 
            // lblBetrag_w
            // 
            lblBetrag_w.AutoSize = true;
            lblBetrag_w.Location = new System.Drawing.Point(1008, 323);
            lblBetrag_w.Name = "lblBetrag_w";
            lblBetrag_w.Size = new System.Drawing.Size(102, 13);
            lblBetrag_w.TabIndex = 86;
            lblBetrag_w.Text = "Betrag wirtschaftlich";
            lblBetrag_w.Visible = false;
            lblBetrag_w.Click += new System.EventHandler(lblBetrag_Click);
            // 
            // lblBetrag_ideell
            // 
            lblBetrag_ideell.AutoSize = true;
            lblBetrag_ideell.Location = new System.Drawing.Point(1005, 260);
            lblBetrag_ideell.Name = "lblBetrag_ideell";
            lblBetrag_ideell.Size = new System.Drawing.Size(65, 13);
            lblBetrag_ideell.TabIndex = 86;
            lblBetrag_ideell.Text = "Betrag ideell";
            lblBetrag_ideell.Visible = false;
            lblBetrag_ideell.Click += new System.EventHandler(lblBetrag_Click);
            // 
            // txtKg_3
            // 
            txtKg_3.Location = new System.Drawing.Point(-84, 64);
            txtKg_3.Name = "txtKg_3";
            txtKg_3.Size = new System.Drawing.Size(68, 20);
            txtKg_3.TabIndex = 105;
            txtKg_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtAnzahl_3
            // 
            txtAnzahl_3.Location = new System.Drawing.Point(-84, 22);
            txtAnzahl_3.Name = "txtAnzahl_3";
            txtAnzahl_3.Size = new System.Drawing.Size(68, 20);
            txtAnzahl_3.TabIndex = 104;
            txtAnzahl_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtDatum_3
            // 
            txtDatum_3.ContextMenuStrip = contextMenuStrip2;
            txtDatum_3.Location = new System.Drawing.Point(160, 133);
            txtDatum_3.Name = "txtDatum_3";
            txtDatum_3.Size = new System.Drawing.Size(68, 20);
            txtDatum_3.TabIndex = 2;
            txtDatum_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtDatum_3.TextChanged += new System.EventHandler(txtDatum_3_TextChanged);
            // 
            // contextMenuStrip2
            // 
            contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { hilfeToolStripMenuItem1 });
            contextMenuStrip2.Name = "contextMenuStrip2";
            contextMenuStrip2.Size = new System.Drawing.Size(100, 26);
            // 
            // hilfeToolStripMenuItem1
            // 
            hilfeToolStripMenuItem1.Name = "hilfeToolStripMenuItem1";
            hilfeToolStripMenuItem1.Size = new System.Drawing.Size(99, 22);
            hilfeToolStripMenuItem1.Text = "Hilfe";
            hilfeToolStripMenuItem1.Click += new System.EventHandler(hilfeToolStripMenuItem1_Click);
            // 
            // txtBetrag_3
            // 
            txtBetrag_3.ContextMenuStrip = contextMenuStrip8;
            txtBetrag_3.Location = new System.Drawing.Point(934, 301);
            txtBetrag_3.Name = "txtBetrag_3";
            txtBetrag_3.Size = new System.Drawing.Size(68, 20);
            txtBetrag_3.TabIndex = 8;
            txtBetrag_3.TextChanged += new System.EventHandler(txtBetrag_3_TextChanged);
            // 
            // contextMenuStrip8
            // 
            contextMenuStrip8.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { hilfeToolStripMenuItem7 });
            contextMenuStrip8.Name = "contextMenuStrip8";
            contextMenuStrip8.Size = new System.Drawing.Size(100, 26);
            // 
            // hilfeToolStripMenuItem7
            // 
            hilfeToolStripMenuItem7.Name = "hilfeToolStripMenuItem7";
            hilfeToolStripMenuItem7.Size = new System.Drawing.Size(99, 22);
            hilfeToolStripMenuItem7.Text = "Hilfe";
            hilfeToolStripMenuItem7.Click += new System.EventHandler(hilfeToolStripMenuItem7_Click);
            // 
            // txtMwst_3
            // 
            txtMwst_3.ContextMenuStrip = contextMenuStrip10;
            txtMwst_3.Enabled = false;
            txtMwst_3.Location = new System.Drawing.Point(752, 301);
            txtMwst_3.Name = "txtMwst_3";
            txtMwst_3.Size = new System.Drawing.Size(68, 20);
            txtMwst_3.TabIndex = 113;
            txtMwst_3.TextChanged += new System.EventHandler(txtMwst_3_TextChanged);
            txtMwst_3.Leave += new System.EventHandler(txtMwst_3_Leave);
            // 
            // contextMenuStrip10
            // 
            contextMenuStrip10.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { hifeToolStripMenuItem });
            contextMenuStrip10.Name = "contextMenuStrip10";
            contextMenuStrip10.Size = new System.Drawing.Size(97, 26);
            // 
            // hifeToolStripMenuItem
            // 
            hifeToolStripMenuItem.Name = "hifeToolStripMenuItem";
            hifeToolStripMenuItem.Size = new System.Drawing.Size(96, 22);
            hifeToolStripMenuItem.Text = "Hife";
            hifeToolStripMenuItem.Click += new System.EventHandler(hifeToolStripMenuItem_Click);
            // 
            // txtText_3
            // 
            txtText_3.ContextMenuStrip = contextMenuStrip5;
            txtText_3.Location = new System.Drawing.Point(160, 250);
            txtText_3.Name = "txtText_3";
            txtText_3.Size = new System.Drawing.Size(842, 20);
            txtText_3.TabIndex = 5;
            txtText_3.TextChanged += new System.EventHandler(txtText_3_TextChanged);
            // 
            // contextMenuStrip5
            // 
            contextMenuStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { hilfeToolStripMenuItem4 });
            contextMenuStrip5.Name = "contextMenuStrip5";
            contextMenuStrip5.Size = new System.Drawing.Size(100, 26);
            // 
            // hilfeToolStripMenuItem4
            // 
            hilfeToolStripMenuItem4.Name = "hilfeToolStripMenuItem4";
            hilfeToolStripMenuItem4.Size = new System.Drawing.Size(99, 22);
            hilfeToolStripMenuItem4.Text = "Hilfe";
            hilfeToolStripMenuItem4.Click += new System.EventHandler(hilfeToolStripMenuItem4_Click);
            // 
            // cmdKostenstelle
            // 
            cmdKostenstelle.ContextMenuStrip = contextMenuStrip13;
            cmdKostenstelle.Enabled = false;
            cmdKostenstelle.Location = new System.Drawing.Point(33, 386);
            cmdKostenstelle.Name = "cmdKostenstelle";
            cmdKostenstelle.Size = new System.Drawing.Size(168, 30);
            cmdKostenstelle.TabIndex = 76;
            cmdKostenstelle.Text = "Mitbuchkonto Kostenstelle";
            cmdKostenstelle.UseVisualStyleBackColor = true;
            cmdKostenstelle.Click += new System.EventHandler(cmdKostenstelle_Click);
            // 
            // txtMitbuchKost
            // 
            txtMitbuchKost.ContextMenuStrip = contextMenuStrip13;
            txtMitbuchKost.Enabled = false;
            txtMitbuchKost.Location = new System.Drawing.Point(378, 390);
            txtMitbuchKost.Name = "txtMitbuchKost";
            txtMitbuchKost.Size = new System.Drawing.Size(112, 20);
            txtMitbuchKost.TabIndex = 9;
            txtMitbuchKost.TextChanged += new System.EventHandler(txtMitbuchKost_TextChanged);
            // 
            // lblMitbuchKost
            // 
            lblMitbuchKost.AutoSize = true;
            lblMitbuchKost.Enabled = false;
            lblMitbuchKost.Location = new System.Drawing.Point(284, 360);
            lblMitbuchKost.Name = "lblMitbuchKost";
            lblMitbuchKost.Size = new System.Drawing.Size(206, 13);
            lblMitbuchKost.TabIndex = 74;
            lblMitbuchKost.Text = "Mitbuchkonto Kostenstellen/Kostenträger\u001f: ";
            // 
            // txtMWSTAe_3
            // 
            txtMWSTAe_3.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            txtMWSTAe_3.Location = new System.Drawing.Point(752, 300);
            txtMWSTAe_3.Name = "txtMWSTAe_3";
            txtMWSTAe_3.Size = new System.Drawing.Size(68, 20);
            txtMWSTAe_3.TabIndex = 72;
            txtMWSTAe_3.Visible = false;
            // 
            // txtBetragAe_3
            // 
            txtBetragAe_3.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            txtBetragAe_3.Location = new System.Drawing.Point(934, 301);
            txtBetragAe_3.Name = "txtBetragAe_3";
            txtBetragAe_3.Size = new System.Drawing.Size(68, 20);
            txtBetragAe_3.TabIndex = 71;
            txtBetragAe_3.Visible = false;
            // 
            // gridBuchen
            // 
            gridBuchen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridBuchen.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { buNr, dat, anz, St_kg_l, txt, sol, hab, bet, mws });
            gridBuchen.ContextMenuStrip = contextBuchen;
            gridBuchen.Location = new System.Drawing.Point(457, 72);
            gridBuchen.Name = "gridBuchen";
            gridBuchen.ReadOnly = true;
            gridBuchen.ShowEditingIcon = false;
            gridBuchen.Size = new System.Drawing.Size(750, 173);
            gridBuchen.TabIndex = 73;
            gridBuchen.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(gridBuchen_ColumnHeaderMouseClick);
            gridBuchen.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(gridBuchen_RowHeaderMouseClick);
            gridBuchen.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(gridBuchen_CellContentClick);
            // 
            // contextMenuStripSpalteBuNr
            // 
            contextMenuStripSpalteBuNr.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { Aufwaertssortieren, Abwaertssortieren });
            contextMenuStripSpalteBuNr.Name = "contextMenuStrip17";
            contextMenuStripSpalteBuNr.Size = new System.Drawing.Size(172, 48);
            contextMenuStripSpalteBuNr.Opening += new System.ComponentModel.CancelEventHandler(contextMenuStripSpalteBuNr_Opening);
            // 
            // Aufwaertssortieren
            // 
            Aufwaertssortieren.Name = "Aufwaertssortieren";
            Aufwaertssortieren.Size = new System.Drawing.Size(171, 22);
            Aufwaertssortieren.Text = "Aufwärts Sortieren";
            Aufwaertssortieren.Click += new System.EventHandler(Aufwärtssortieren_Click);
            // 
            // Abwaertssortieren
            // 
            Abwaertssortieren.Name = "Abwaertssortieren";
            Abwaertssortieren.Size = new System.Drawing.Size(171, 22);
            Abwaertssortieren.Text = "Abwärts Sortieren";
            Abwaertssortieren.Click += new System.EventHandler(Abwärtssortieren_Click);
            // 
            // contextMenuStripSpalteDatum
            // 
            contextMenuStripSpalteDatum.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { datum_aufwaerts_sortieren, abwaerts_sortieren_datum });
            contextMenuStripSpalteDatum.Name = "contextMenuStripSpalteDatum";
            contextMenuStripSpalteDatum.Size = new System.Drawing.Size(171, 48);
            // 
            // datum_aufwaerts_sortieren
            // 
            datum_aufwaerts_sortieren.Name = "datum_aufwaerts_sortieren";
            datum_aufwaerts_sortieren.Size = new System.Drawing.Size(170, 22);
            datum_aufwaerts_sortieren.Text = "Aufwärts sortieren";
            datum_aufwaerts_sortieren.Click += new System.EventHandler(datum_aufwaerts_sortieren_Click);
            // 
            // abwaerts_sortieren_datum
            // 
            abwaerts_sortieren_datum.Name = "abwaerts_sortieren_datum";
            abwaerts_sortieren_datum.Size = new System.Drawing.Size(170, 22);
            abwaerts_sortieren_datum.Text = "Abwärts sortieren";
            abwaerts_sortieren_datum.Click += new System.EventHandler(abwaerts_sortieren_datum_Click);
            // 
            // contextMenuStripSpalteBetrag
            // 
            contextMenuStripSpalteBetrag.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { Aufwaerts_Sorteiern, abwaerts_sortieren });
            contextMenuStripSpalteBetrag.Name = "contextMenuStripSpalteBetrag";
            contextMenuStripSpalteBetrag.Size = new System.Drawing.Size(172, 48);
            // 
            // Aufwaerts_Sorteiern
            // 
            Aufwaerts_Sorteiern.Name = "Aufwaerts_Sorteiern";
            Aufwaerts_Sorteiern.Size = new System.Drawing.Size(171, 22);
            Aufwaerts_Sorteiern.Text = "Aufwärts Sortieren";
            Aufwaerts_Sorteiern.Click += new System.EventHandler(Aufwaerts_Sorteiern_Click);
            // 
            // abwaerts_sortieren
            // 
            abwaerts_sortieren.Name = "abwaerts_sortieren";
            abwaerts_sortieren.Size = new System.Drawing.Size(171, 22);
            abwaerts_sortieren.Text = "Abwärts Sortieren";
            abwaerts_sortieren.Click += new System.EventHandler(abwaerts_sortieren_Click);
            // 
            // contextBuchen
            // 
            contextBuchen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { ändernToolStripMenuItem5, löschenToolStripMenuItem4, anzeigenToolStripMenuItem, belegDruckenToolStripMenuItem, summeToolStripMenuItem, hilfeToolStripMenuItem9 });
            contextBuchen.Name = "contextBuchen";
            contextBuchen.Size = new System.Drawing.Size(167, 136);
            contextBuchen.Text = "Buchen";
            contextBuchen.Opening += new System.ComponentModel.CancelEventHandler(contextBuchen_Opening);
            // 
            // ändernToolStripMenuItem5
            // 
            ändernToolStripMenuItem5.Name = "ändernToolStripMenuItem5";
            ändernToolStripMenuItem5.Size = new System.Drawing.Size(166, 22);
            ändernToolStripMenuItem5.Text = "ändern";
            ändernToolStripMenuItem5.Click += new System.EventHandler(ändernToolStripMenuItem5_Click);
            // 
            // löschenToolStripMenuItem4
            // 
            löschenToolStripMenuItem4.Name = "löschenToolStripMenuItem4";
            löschenToolStripMenuItem4.Size = new System.Drawing.Size(166, 22);
            löschenToolStripMenuItem4.Text = "löschen";
            löschenToolStripMenuItem4.Click += new System.EventHandler(löschenToolStripMenuItem4_Click);
            // 
            // anzeigenToolStripMenuItem
            // 
            anzeigenToolStripMenuItem.Name = "anzeigenToolStripMenuItem";
            anzeigenToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            anzeigenToolStripMenuItem.Text = "stornieren";
            anzeigenToolStripMenuItem.Click += new System.EventHandler(anzeigenToolStripMenuItem_Click);
            // 
            // belegDruckenToolStripMenuItem
            // 
            belegDruckenToolStripMenuItem.Name = "belegDruckenToolStripMenuItem";
            belegDruckenToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            belegDruckenToolStripMenuItem.Text = "Beleg drucken";
            belegDruckenToolStripMenuItem.Click += new System.EventHandler(belegDruckenToolStripMenuItem_Click);
            // 
            // summeToolStripMenuItem
            // 
            summeToolStripMenuItem.Name = "summeToolStripMenuItem";
            summeToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            summeToolStripMenuItem.Text = "Summe ermitteln";
            summeToolStripMenuItem.Click += new System.EventHandler(summeToolStripMenuItem_Click);
            // 
            // hilfeToolStripMenuItem9
            // 
            hilfeToolStripMenuItem9.Name = "hilfeToolStripMenuItem9";
            hilfeToolStripMenuItem9.Size = new System.Drawing.Size(166, 22);
            hilfeToolStripMenuItem9.Text = "Hilfe";
            hilfeToolStripMenuItem9.Click += new System.EventHandler(hilfeToolStripMenuItem9_Click);
            // 
            // txtKgAe_3
            // 
            txtKgAe_3.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            txtKgAe_3.Location = new System.Drawing.Point(160, 214);
            txtKgAe_3.Name = "txtKgAe_3";
            txtKgAe_3.Size = new System.Drawing.Size(68, 20);
            txtKgAe_3.TabIndex = 69;
            txtKgAe_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtKgAe_3.Visible = false;
            txtKgAe_3.TextChanged += new System.EventHandler(txtKgAe_3_TextChanged);
            // 
            // grdFest
            // 
            grdFest.BackgroundColor = System.Drawing.Color.FromArgb(128, 255, 255);
            grdFest.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grdFest.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { anz_fest, kg_st_fest, text_fest, soll_fest, haben_fest, gesBetr, betr_1, betr_2, betr_3, betr_4, betr_5, mwst_fest });
            grdFest.Location = new System.Drawing.Point(417, 72);
            grdFest.Name = "grdFest";
            grdFest.Size = new System.Drawing.Size(896, 149);
            grdFest.TabIndex = 102;
            grdFest.Visible = false;
            grdFest.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(grdFest_CellValueChanged);
            grdFest.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(grdFest_CellClick);
            grdFest.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(grdFest_CellContentClick);
            // 
            // anz_fest
            // 
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            anz_fest.DefaultCellStyle = dataGridViewCellStyle25;
            anz_fest.HeaderText = "Anzahl";
            anz_fest.Name = "anz_fest";
            anz_fest.Width = 50;
            // 
            // kg_st_fest
            // 
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            kg_st_fest.DefaultCellStyle = dataGridViewCellStyle26;
            kg_st_fest.HeaderText = "Kg/St/l";
            kg_st_fest.Name = "kg_st_fest";
            kg_st_fest.Width = 50;
            // 
            // text_fest
            // 
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            text_fest.DefaultCellStyle = dataGridViewCellStyle27;
            text_fest.HeaderText = "Text";
            text_fest.Name = "text_fest";
            // 
            // soll_fest
            // 
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            soll_fest.DefaultCellStyle = dataGridViewCellStyle28;
            soll_fest.HeaderText = "Soll";
            soll_fest.Name = "soll_fest";
            soll_fest.Width = 50;
            // 
            // haben_fest
            // 
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            haben_fest.DefaultCellStyle = dataGridViewCellStyle29;
            haben_fest.HeaderText = "Haben";
            haben_fest.Name = "haben_fest";
            haben_fest.Width = 50;
            // 
            // gesBetr
            // 
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle30.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            gesBetr.DefaultCellStyle = dataGridViewCellStyle30;
            gesBetr.HeaderText = "Betrag";
            gesBetr.Name = "gesBetr";
            gesBetr.ReadOnly = true;
            gesBetr.Width = 70;
            // 
            // betr_1
            // 
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            betr_1.DefaultCellStyle = dataGridViewCellStyle31;
            betr_1.HeaderText = "1. Betrag";
            betr_1.Name = "betr_1";
            betr_1.Width = 70;
            // 
            // betr_2
            // 
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            betr_2.DefaultCellStyle = dataGridViewCellStyle32;
            betr_2.HeaderText = "2. Betrag";
            betr_2.Name = "betr_2";
            betr_2.Width = 70;
            // 
            // betr_3
            // 
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            betr_3.DefaultCellStyle = dataGridViewCellStyle33;
            betr_3.HeaderText = "3. Betrag";
            betr_3.Name = "betr_3";
            betr_3.Width = 70;
            // 
            // betr_4
            // 
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            betr_4.DefaultCellStyle = dataGridViewCellStyle34;
            betr_4.HeaderText = "4. Betrag";
            betr_4.Name = "betr_4";
            betr_4.Width = 70;
            // 
            // betr_5
            // 
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            betr_5.DefaultCellStyle = dataGridViewCellStyle35;
            betr_5.HeaderText = "5. Betrag";
            betr_5.Name = "betr_5";
            betr_5.Width = 70;
            // 
            // mwst_fest
            // 
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            mwst_fest.DefaultCellStyle = dataGridViewCellStyle36;
            mwst_fest.HeaderText = "MWST";
            mwst_fest.Name = "mwst_fest";
            mwst_fest.Width = 70;
            // 
            // txtAnzahlAe_3
            // 
            txtAnzahlAe_3.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            txtAnzahlAe_3.Location = new System.Drawing.Point(160, 172);
            txtAnzahlAe_3.Name = "txtAnzahlAe_3";
            txtAnzahlAe_3.Size = new System.Drawing.Size(68, 20);
            txtAnzahlAe_3.TabIndex = 68;
            txtAnzahlAe_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtAnzahlAe_3.Visible = false;
            txtAnzahlAe_3.TextChanged += new System.EventHandler(txtAnzahlAe_3_TextChanged);
            // 
            // txtDatumAe_3
            // 
            txtDatumAe_3.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            txtDatumAe_3.Location = new System.Drawing.Point(160, 133);
            txtDatumAe_3.Name = "txtDatumAe_3";
            txtDatumAe_3.Size = new System.Drawing.Size(68, 20);
            txtDatumAe_3.TabIndex = 67;
            txtDatumAe_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtDatumAe_3.Visible = false;
            // 
            // cmdAbbrechen
            // 
            cmdAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cmdAbbrechen.Location = new System.Drawing.Point(746, 447);
            cmdAbbrechen.Name = "cmdAbbrechen";
            cmdAbbrechen.Size = new System.Drawing.Size(74, 22);
            cmdAbbrechen.TabIndex = 65;
            cmdAbbrechen.Text = "Abbrechen";
            cmdAbbrechen.UseVisualStyleBackColor = true;
            cmdAbbrechen.Click += new System.EventHandler(cmdAbbrechen_Click);
            // 
            // monthCalendar1
            // 
            monthCalendar1.ContextMenuStrip = contextMenuStrip2;
            monthCalendar1.Location = new System.Drawing.Point(240, 69);
            monthCalendar1.Name = "monthCalendar1";
            monthCalendar1.TabIndex = 66;
            monthCalendar1.DateSelected += new System.Windows.Forms.DateRangeEventHandler(monthCalendar1_DateSelected);
            // 
            // txtTextAe_3
            // 
            txtTextAe_3.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            txtTextAe_3.ForeColor = System.Drawing.Color.Black;
            txtTextAe_3.Location = new System.Drawing.Point(160, 250);
            txtTextAe_3.Name = "txtTextAe_3";
            txtTextAe_3.Size = new System.Drawing.Size(842, 20);
            txtTextAe_3.TabIndex = 70;
            txtTextAe_3.Visible = false;
            // 
            // cmdOKBu
            // 
            cmdOKBu.ContextMenuStrip = contextMenuStrip14;
            cmdOKBu.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cmdOKBu.Location = new System.Drawing.Point(586, 447);
            cmdOKBu.Name = "cmdOKBu";
            cmdOKBu.Size = new System.Drawing.Size(89, 39);
            cmdOKBu.TabIndex = 10;
            cmdOKBu.Tag = "jlklk";
            cmdOKBu.Text = "ok";
            cmdOKBu.UseVisualStyleBackColor = true;
            cmdOKBu.Click += new System.EventHandler(cmdOKBu_Click);
            // 
            // txtMWST_Skonto
            // 
            txtMWST_Skonto.ContextMenuStrip = contextMenuStrip12;
            txtMWST_Skonto.Enabled = false;
            txtMWST_Skonto.Location = new System.Drawing.Point(934, 411);
            txtMWST_Skonto.Name = "txtMWST_Skonto";
            txtMWST_Skonto.Size = new System.Drawing.Size(68, 20);
            txtMWST_Skonto.TabIndex = 63;
            // 
            // contextMenuStrip12
            // 
            contextMenuStrip12.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { hifeToolStripMenuItem2 });
            contextMenuStrip12.Name = "contextMenuStrip12";
            contextMenuStrip12.Size = new System.Drawing.Size(97, 26);
            // 
            // hifeToolStripMenuItem2
            // 
            hifeToolStripMenuItem2.Name = "hifeToolStripMenuItem2";
            hifeToolStripMenuItem2.Size = new System.Drawing.Size(96, 22);
            hifeToolStripMenuItem2.Text = "Hife";
            hifeToolStripMenuItem2.Click += new System.EventHandler(hifeToolStripMenuItem2_Click);
            // 
            // txtSkontoBetrag
            // 
            txtSkontoBetrag.ContextMenuStrip = contextMenuStrip11;
            txtSkontoBetrag.Enabled = false;
            txtSkontoBetrag.Location = new System.Drawing.Point(934, 372);
            txtSkontoBetrag.Name = "txtSkontoBetrag";
            txtSkontoBetrag.Size = new System.Drawing.Size(68, 20);
            txtSkontoBetrag.TabIndex = 64;
            // 
            // contextMenuStrip11
            // 
            contextMenuStrip11.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { hifeToolStripMenuItem1 });
            contextMenuStrip11.Name = "contextMenuStrip11";
            contextMenuStrip11.Size = new System.Drawing.Size(97, 26);
            // 
            // hifeToolStripMenuItem1
            // 
            hifeToolStripMenuItem1.Name = "hifeToolStripMenuItem1";
            hifeToolStripMenuItem1.Size = new System.Drawing.Size(96, 22);
            hifeToolStripMenuItem1.Text = "Hife";
            hifeToolStripMenuItem1.Click += new System.EventHandler(hifeToolStripMenuItem1_Click);
            // 
            // grdHf
            // 
            grdHf.BackgroundColor = System.Drawing.Color.FromArgb(128, 255, 255);
            grdHf.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grdHf.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { anzH, kg_l_st_H, textH, sollH, habenH, betrH, mwstH });
            grdHf.ContextMenuStrip = contextMenuStrip_hfgBuchungen;
            grdHf.Location = new System.Drawing.Point(506, 78);
            grdHf.Name = "grdHf";
            grdHf.Size = new System.Drawing.Size(614, 149);
            grdHf.TabIndex = 95;
            grdHf.Visible = false;
            grdHf.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(grdHf_ColumnHeaderMouseClick);
            grdHf.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(grdHf_CellClick);
            grdHf.RowHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(grdHf_RowHeaderMouseDoubleClick);
            grdHf.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(grdFest_CellContentClick);
            // 
            // anzH
            // 
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            anzH.DefaultCellStyle = dataGridViewCellStyle37;
            anzH.HeaderText = "Anzahl";
            anzH.Name = "anzH";
            anzH.Width = 50;
            // 
            // kg_l_st_H
            // 
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            kg_l_st_H.DefaultCellStyle = dataGridViewCellStyle38;
            kg_l_st_H.HeaderText = "Kg/l/St";
            kg_l_st_H.Name = "kg_l_st_H";
            kg_l_st_H.Width = 50;
            // 
            // textH
            // 
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            textH.DefaultCellStyle = dataGridViewCellStyle39;
            textH.HeaderText = "Text";
            textH.Name = "textH";
            textH.Width = 150;
            // 
            // sollH
            // 
            dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            sollH.DefaultCellStyle = dataGridViewCellStyle40;
            sollH.HeaderText = "Soll";
            sollH.Name = "sollH";
            sollH.Width = 50;
            // 
            // habenH
            // 
            dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            habenH.DefaultCellStyle = dataGridViewCellStyle41;
            habenH.HeaderText = "Haben";
            habenH.Name = "habenH";
            habenH.Width = 50;
            // 
            // betrH
            // 
            betrH.ContextMenuStrip = contextMenuStripHfgBetrag;
            dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            betrH.DefaultCellStyle = dataGridViewCellStyle42;
            betrH.HeaderText = "Betrag";
            betrH.Name = "betrH";
            betrH.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            betrH.ToolTipText = "zum Sortieren in der Spalte die erste Zelle mit rechts anklicken";
            betrH.Width = 70;
            // 
            // contextMenuStripHfgBetrag
            // 
            contextMenuStripHfgBetrag.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { aufwaerts_sortieren_hfg_Betr, abwaerts_sortieren_Hfg_Betr });
            contextMenuStripHfgBetrag.Name = "contextMenuStrip19";
            contextMenuStripHfgBetrag.Size = new System.Drawing.Size(172, 48);
            // 
            // aufwaerts_sortieren_hfg_Betr
            // 
            aufwaerts_sortieren_hfg_Betr.Name = "aufwaerts_sortieren_hfg_Betr";
            aufwaerts_sortieren_hfg_Betr.Size = new System.Drawing.Size(171, 22);
            aufwaerts_sortieren_hfg_Betr.Text = "Aufwärts Sortieren";
            aufwaerts_sortieren_hfg_Betr.Click += new System.EventHandler(aufwaerts_sortieren_hfg_Betr_Click);
            // 
            // abwaerts_sortieren_Hfg_Betr
            // 
            abwaerts_sortieren_Hfg_Betr.Name = "abwaerts_sortieren_Hfg_Betr";
            abwaerts_sortieren_Hfg_Betr.Size = new System.Drawing.Size(171, 22);
            abwaerts_sortieren_Hfg_Betr.Text = "Abwärts Sortieren";
            abwaerts_sortieren_Hfg_Betr.Click += new System.EventHandler(abwaerts_sortieren_Hfg_Betr_Click);
            // 
            // mwstH
            // 
            dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            mwstH.DefaultCellStyle = dataGridViewCellStyle43;
            mwstH.HeaderText = "MWST";
            mwstH.Name = "mwstH";
            mwstH.Width = 70;
            // 
            // contextMenuStrip_hfgBuchungen
            // 
            contextMenuStrip_hfgBuchungen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItemZeileUnt, toolStripMenuItemZeileOben, toolStripMenuItemKopieren });
            contextMenuStrip_hfgBuchungen.Name = "contextMenuStrip_hfgBuchungen";
            contextMenuStrip_hfgBuchungen.Size = new System.Drawing.Size(204, 70);
            contextMenuStrip_hfgBuchungen.Opening += new System.ComponentModel.CancelEventHandler(contextMenuStrip_hfgBuchungen_Opening);
            // 
            // toolStripMenuItemZeileUnt
            // 
            toolStripMenuItemZeileUnt.Name = "toolStripMenuItemZeileUnt";
            toolStripMenuItemZeileUnt.Size = new System.Drawing.Size(203, 22);
            toolStripMenuItemZeileUnt.Text = "Zeile unterhalb einfügen";
            toolStripMenuItemZeileUnt.Click += new System.EventHandler(toolStripMenuItemZeileUnt_Click);
            // 
            // toolStripMenuItemZeileOben
            // 
            toolStripMenuItemZeileOben.Name = "toolStripMenuItemZeileOben";
            toolStripMenuItemZeileOben.Size = new System.Drawing.Size(203, 22);
            toolStripMenuItemZeileOben.Text = "Zeile oberhalb einfügen";
            toolStripMenuItemZeileOben.Click += new System.EventHandler(toolStripMenuItemZeileOben_Click);
            // 
            // toolStripMenuItemKopieren
            // 
            toolStripMenuItemKopieren.Name = "toolStripMenuItemKopieren";
            toolStripMenuItemKopieren.Size = new System.Drawing.Size(203, 22);
            toolStripMenuItemKopieren.Text = "Zeile kopieren";
            toolStripMenuItemKopieren.Click += new System.EventHandler(toolStripMenuItemKopieren_Click);
            // 
            // lblMWST_Skonto
            // 
            lblMWST_Skonto.AutoSize = true;
            lblMWST_Skonto.Location = new System.Drawing.Point(847, 418);
            lblMWST_Skonto.Name = "lblMWST_Skonto";
            lblMWST_Skonto.Size = new System.Drawing.Size(81, 13);
            lblMWST_Skonto.TabIndex = 61;
            lblMWST_Skonto.Text = "MWST Skonto:";
            // 
            // lblSkontoBetr
            // 
            lblSkontoBetr.AutoSize = true;
            lblSkontoBetr.Location = new System.Drawing.Point(847, 379);
            lblSkontoBetr.Name = "lblSkontoBetr";
            lblSkontoBetr.Size = new System.Drawing.Size(44, 13);
            lblSkontoBetr.TabIndex = 62;
            lblSkontoBetr.Text = "Skonto:";
            // 
            // txtMWSTBetrag
            // 
            txtMWSTBetrag.ContextMenuStrip = contextMenuStrip10;
            txtMWSTBetrag.Enabled = false;
            txtMWSTBetrag.Location = new System.Drawing.Point(934, 331);
            txtMWSTBetrag.Name = "txtMWSTBetrag";
            txtMWSTBetrag.Size = new System.Drawing.Size(68, 20);
            txtMWSTBetrag.TabIndex = 84;
            txtMWSTBetrag.Leave += new System.EventHandler(txtMWSTBetrag_Leave);
            // 
            // lblMWSTBetr
            // 
            lblMWSTBetr.AutoSize = true;
            lblMWSTBetr.Location = new System.Drawing.Point(847, 343);
            lblMWSTBetr.Name = "lblMWSTBetr";
            lblMWSTBetr.Size = new System.Drawing.Size(41, 13);
            lblMWSTBetr.TabIndex = 85;
            lblMWSTBetr.Text = "MWST";
            // 
            // lblBetrag
            // 
            lblBetrag.AutoSize = true;
            lblBetrag.Location = new System.Drawing.Point(847, 304);
            lblBetrag.Name = "lblBetrag";
            lblBetrag.Size = new System.Drawing.Size(41, 13);
            lblBetrag.TabIndex = 86;
            lblBetrag.Text = "Betrag:";
            lblBetrag.Click += new System.EventHandler(lblBetrag_Click);
            // 
            // cmbSoll
            // 
            cmbSoll.ContextMenuStrip = contextMenuStrip6;
            cmbSoll.FormattingEnabled = true;
            cmbSoll.Location = new System.Drawing.Point(160, 300);
            cmbSoll.Name = "cmbSoll";
            cmbSoll.Size = new System.Drawing.Size(141, 21);
            cmbSoll.TabIndex = 6;
            cmbSoll.MouseHover += new System.EventHandler(cmbSoll_MouseHover);
            cmbSoll.SelectedIndexChanged += new System.EventHandler(cmbSoll_SelectedIndexChanged);
            cmbSoll.TextChanged += new System.EventHandler(cmbSoll_TextChanged);
            // 
            // contextMenuStrip6
            // 
            contextMenuStrip6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { hilfeToolStripMenuItem5 });
            contextMenuStrip6.Name = "contextMenuStrip6";
            contextMenuStrip6.Size = new System.Drawing.Size(100, 26);
            // 
            // hilfeToolStripMenuItem5
            // 
            hilfeToolStripMenuItem5.Name = "hilfeToolStripMenuItem5";
            hilfeToolStripMenuItem5.Size = new System.Drawing.Size(99, 22);
            hilfeToolStripMenuItem5.Text = "Hilfe";
            hilfeToolStripMenuItem5.Click += new System.EventHandler(hilfeToolStripMenuItem5_Click);
            // 
            // txtSkonto
            // 
            txtSkonto.ContextMenuStrip = contextMenuStrip11;
            txtSkonto.Enabled = false;
            txtSkonto.Location = new System.Drawing.Point(752, 331);
            txtSkonto.Name = "txtSkonto";
            txtSkonto.Size = new System.Drawing.Size(68, 20);
            txtSkonto.TabIndex = 87;
            txtSkonto.TextChanged += new System.EventHandler(txtSkonto_TextChanged);
            txtSkonto.Leave += new System.EventHandler(txtSkonto_Leave);
            // 
            // txtNetto
            // 
            txtNetto.ContextMenuStrip = contextMenuStrip9;
            txtNetto.Enabled = false;
            txtNetto.Location = new System.Drawing.Point(607, 331);
            txtNetto.Name = "txtNetto";
            txtNetto.Size = new System.Drawing.Size(68, 20);
            txtNetto.TabIndex = 88;
            txtNetto.TextChanged += new System.EventHandler(txtNetto_TextChanged);
            txtNetto.Leave += new System.EventHandler(txtNetto_Leave);
            // 
            // contextMenuStrip9
            // 
            contextMenuStrip9.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { hilfeToolStripMenuItem8 });
            contextMenuStrip9.Name = "contextMenuStrip9";
            contextMenuStrip9.Size = new System.Drawing.Size(100, 26);
            contextMenuStrip9.Opening += new System.ComponentModel.CancelEventHandler(contextMenuStrip9_Opening);
            // 
            // hilfeToolStripMenuItem8
            // 
            hilfeToolStripMenuItem8.Name = "hilfeToolStripMenuItem8";
            hilfeToolStripMenuItem8.Size = new System.Drawing.Size(99, 22);
            hilfeToolStripMenuItem8.Text = "Hilfe";
            hilfeToolStripMenuItem8.Click += new System.EventHandler(hilfeToolStripMenuItem8_Click);
            // 
            // txtBrutto
            // 
            txtBrutto.ContextMenuStrip = contextMenuStrip9;
            txtBrutto.Enabled = false;
            txtBrutto.Location = new System.Drawing.Point(607, 301);
            txtBrutto.Name = "txtBrutto";
            txtBrutto.Size = new System.Drawing.Size(68, 20);
            txtBrutto.TabIndex = 89;
            // 
            // lblSkonto
            // 
            lblSkonto.AutoSize = true;
            lblSkonto.Location = new System.Drawing.Point(682, 338);
            lblSkonto.Name = "lblSkonto";
            lblSkonto.Size = new System.Drawing.Size(55, 13);
            lblSkonto.TabIndex = 90;
            lblSkonto.Text = "Skonto %:";
            // 
            // lblNetto
            // 
            lblNetto.AutoSize = true;
            lblNetto.Location = new System.Drawing.Point(543, 338);
            lblNetto.Name = "lblNetto";
            lblNetto.Size = new System.Drawing.Size(36, 13);
            lblNetto.TabIndex = 91;
            lblNetto.Text = "Netto:";
            // 
            // lblKg
            // 
            lblKg.AutoSize = true;
            lblKg.Location = new System.Drawing.Point(30, 214);
            lblKg.Name = "lblKg";
            lblKg.Size = new System.Drawing.Size(78, 13);
            lblKg.TabIndex = 92;
            lblKg.Text = "Kg/Stück/Liter";
            // 
            // lblMWST
            // 
            lblMWST.AutoSize = true;
            lblMWST.Location = new System.Drawing.Point(681, 304);
            lblMWST.Name = "lblMWST";
            lblMWST.Size = new System.Drawing.Size(55, 13);
            lblMWST.TabIndex = 93;
            lblMWST.Text = "MWST %:";
            // 
            // lblBrutto
            // 
            lblBrutto.AutoSize = true;
            lblBrutto.Location = new System.Drawing.Point(543, 304);
            lblBrutto.Name = "lblBrutto";
            lblBrutto.Size = new System.Drawing.Size(38, 13);
            lblBrutto.TabIndex = 94;
            lblBrutto.Text = "Brutto:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(307, 304);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(42, 13);
            label1.TabIndex = 96;
            label1.Text = "Haben:";
            // 
            // lblSoll
            // 
            lblSoll.AutoSize = true;
            lblSoll.Location = new System.Drawing.Point(30, 304);
            lblSoll.Name = "lblSoll";
            lblSoll.Size = new System.Drawing.Size(27, 13);
            lblSoll.TabIndex = 97;
            lblSoll.Text = "Soll:";
            // 
            // lblText
            // 
            lblText.AutoSize = true;
            lblText.Location = new System.Drawing.Point(30, 250);
            lblText.Name = "lblText";
            lblText.Size = new System.Drawing.Size(31, 13);
            lblText.TabIndex = 98;
            lblText.Text = "Text:";
            // 
            // lblAnzahl
            // 
            lblAnzahl.AutoSize = true;
            lblAnzahl.Location = new System.Drawing.Point(30, 172);
            lblAnzahl.Name = "lblAnzahl";
            lblAnzahl.Size = new System.Drawing.Size(42, 13);
            lblAnzahl.TabIndex = 99;
            lblAnzahl.Text = "Anzahl:";
            // 
            // lblDatum
            // 
            lblDatum.AutoSize = true;
            lblDatum.Location = new System.Drawing.Point(30, 136);
            lblDatum.Name = "lblDatum";
            lblDatum.Size = new System.Drawing.Size(41, 13);
            lblDatum.TabIndex = 100;
            lblDatum.Text = "Datum:";
            // 
            // lblBuchungsnummer
            // 
            lblBuchungsnummer.AutoSize = true;
            lblBuchungsnummer.Location = new System.Drawing.Point(30, 98);
            lblBuchungsnummer.Name = "lblBuchungsnummer";
            lblBuchungsnummer.Size = new System.Drawing.Size(95, 13);
            lblBuchungsnummer.TabIndex = 101;
            lblBuchungsnummer.Text = "Buchungsnummer:";
            // 
            // cmbHaben
            // 
            cmbHaben.ContextMenuStrip = contextMenuStrip7;
            cmbHaben.FormattingEnabled = true;
            cmbHaben.Location = new System.Drawing.Point(358, 300);
            cmbHaben.Name = "cmbHaben";
            cmbHaben.Size = new System.Drawing.Size(148, 21);
            cmbHaben.TabIndex = 7;
            cmbHaben.MouseHover += new System.EventHandler(cmbHaben_MouseHover);
            cmbHaben.SelectedIndexChanged += new System.EventHandler(cmbHaben_SelectedIndexChanged);
            cmbHaben.TextChanged += new System.EventHandler(cmbHaben_TextChanged);
            // 
            // contextMenuStrip7
            // 
            contextMenuStrip7.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { hilfeToolStripMenuItem6 });
            contextMenuStrip7.Name = "contextMenuStrip7";
            contextMenuStrip7.Size = new System.Drawing.Size(100, 26);
            // 
            // hilfeToolStripMenuItem6
            // 
            hilfeToolStripMenuItem6.Name = "hilfeToolStripMenuItem6";
            hilfeToolStripMenuItem6.Size = new System.Drawing.Size(99, 22);
            hilfeToolStripMenuItem6.Text = "Hilfe";
            hilfeToolStripMenuItem6.Click += new System.EventHandler(hilfeToolStripMenuItem6_Click);
            // 
            // txtKg_4
            // 
            txtKg_4.ContextMenuStrip = contextMenuStrip4;
            txtKg_4.Location = new System.Drawing.Point(160, 214);
            txtKg_4.Name = "txtKg_4";
            txtKg_4.Size = new System.Drawing.Size(68, 20);
            txtKg_4.TabIndex = 4;
            txtKg_4.Tag = "";
            txtKg_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            toolTipSoll.SetToolTip(txtKg_4, "Kg,l,St");
            txtKg_4.TextChanged += new System.EventHandler(txtKg_4_TextChanged);
            txtKg_4.DragOver += new System.Windows.Forms.DragEventHandler(txtKg_4_DragOver);
            // 
            // contextMenuStrip4
            // 
            contextMenuStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { hilfeToolStripMenuItem3 });
            contextMenuStrip4.Name = "contextMenuStrip4";
            contextMenuStrip4.Size = new System.Drawing.Size(100, 26);
            // 
            // hilfeToolStripMenuItem3
            // 
            hilfeToolStripMenuItem3.Name = "hilfeToolStripMenuItem3";
            hilfeToolStripMenuItem3.Size = new System.Drawing.Size(99, 22);
            hilfeToolStripMenuItem3.Text = "Hilfe";
            hilfeToolStripMenuItem3.Click += new System.EventHandler(hilfeToolStripMenuItem3_Click);
            // 
            // contextMenuStrip3
            // 
            contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { hilfeToolStripMenuItem2 });
            contextMenuStrip3.Name = "contextMenuStrip3";
            contextMenuStrip3.Size = new System.Drawing.Size(100, 26);
            // 
            // hilfeToolStripMenuItem2
            // 
            hilfeToolStripMenuItem2.Name = "hilfeToolStripMenuItem2";
            hilfeToolStripMenuItem2.Size = new System.Drawing.Size(99, 22);
            hilfeToolStripMenuItem2.Text = "Hilfe";
            hilfeToolStripMenuItem2.Click += new System.EventHandler(hilfeToolStripMenuItem2_Click);
            // 
            // txtAnzahl_4
            // 
            txtAnzahl_4.ContextMenuStrip = contextMenuStrip3;
            txtAnzahl_4.Location = new System.Drawing.Point(160, 169);
            txtAnzahl_4.Name = "txtAnzahl_4";
            txtAnzahl_4.Size = new System.Drawing.Size(68, 20);
            txtAnzahl_4.TabIndex = 3;
            txtAnzahl_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            toolTipSoll.SetToolTip(txtAnzahl_4, "Menge Kg,l,St");
            txtAnzahl_4.TextChanged += new System.EventHandler(txtAnzahl_4_TextChanged);
            // 
            // toolStripContainer3
            // 
            // 
            // toolStripContainer3.ContentPanel
            // 
            toolStripContainer3.ContentPanel.Size = new System.Drawing.Size(703, 0);
            toolStripContainer3.Location = new System.Drawing.Point(8, 12);
            toolStripContainer3.Name = "toolStripContainer3";
            toolStripContainer3.Size = new System.Drawing.Size(703, 24);
            toolStripContainer3.TabIndex = 112;
            toolStripContainer3.Text = "toolStripContainer3";
            toolStripContainer3.TopToolStripPanel.Click += new System.EventHandler(toolStripContainer3_TopToolStripPanel_Click);
            // 
            // toolStrip1
            // 
            toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripButtonFirst, toolStripSeparator1, toolStripButtonVor, toolStripTextBoxNr, toolStripSeparator3, toolStripLabel1, toolStripButtonNaechst, toolStripButtonEnd, toolStripSeparator2, toolStripButtonNeu, toolStripButtonLoesch, toolStripSeparator4, toolStripLblKtoNr, toolStripTextBoxSuchen, toolStripButtonSuchen });
            toolStrip1.Location = new System.Drawing.Point(9, 37);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(527, 25);
            toolStrip1.TabIndex = 20;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonFirst
            // 
            toolStripButtonFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonFirst.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonFirst.Image");
            toolStripButtonFirst.Name = "toolStripButtonFirst";
            toolStripButtonFirst.RightToLeftAutoMirrorImage = true;
            toolStripButtonFirst.Size = new System.Drawing.Size(23, 22);
            toolStripButtonFirst.Text = "Erste verschieben";
            toolStripButtonFirst.Click += new System.EventHandler(toolStripButtonFirst_Click_1);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonVor
            // 
            toolStripButtonVor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonVor.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonVor.Image");
            toolStripButtonVor.Name = "toolStripButtonVor";
            toolStripButtonVor.RightToLeftAutoMirrorImage = true;
            toolStripButtonVor.Size = new System.Drawing.Size(23, 22);
            toolStripButtonVor.Text = "Vorherige verschieben";
            toolStripButtonVor.Click += new System.EventHandler(toolStripButtonVor_Click);
            // 
            // toolStripTextBoxNr
            // 
            toolStripTextBoxNr.AccessibleName = "Position";
            toolStripTextBoxNr.AutoSize = false;
            toolStripTextBoxNr.Name = "toolStripTextBoxNr";
            toolStripTextBoxNr.Size = new System.Drawing.Size(50, 23);
            toolStripTextBoxNr.Text = "0";
            toolStripTextBoxNr.ToolTipText = "Aktuelle Position";
            toolStripTextBoxNr.Click += new System.EventHandler(toolStripTextBoxNr_Click);
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            toolStripLabel1.Name = "toolStripLabel1";
            toolStripLabel1.Size = new System.Drawing.Size(44, 22);
            toolStripLabel1.Text = "von {0}";
            toolStripLabel1.ToolTipText = "Die Gesamtanzahl der Elemente.";
            toolStripLabel1.Click += new System.EventHandler(toolStripLabel1_Click);
            // 
            // toolStripButtonNaechst
            // 
            toolStripButtonNaechst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonNaechst.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonNaechst.Image");
            toolStripButtonNaechst.Name = "toolStripButtonNaechst";
            toolStripButtonNaechst.RightToLeftAutoMirrorImage = true;
            toolStripButtonNaechst.Size = new System.Drawing.Size(23, 22);
            toolStripButtonNaechst.Text = "Nächste verschieben";
            toolStripButtonNaechst.Click += new System.EventHandler(toolStripButtonNaechst_Click);
            // 
            // toolStripButtonEnd
            // 
            toolStripButtonEnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonEnd.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonEnd.Image");
            toolStripButtonEnd.Name = "toolStripButtonEnd";
            toolStripButtonEnd.RightToLeftAutoMirrorImage = true;
            toolStripButtonEnd.Size = new System.Drawing.Size(23, 22);
            toolStripButtonEnd.Text = "Letzte verschieben";
            toolStripButtonEnd.Click += new System.EventHandler(toolStripButtonEnd_Click);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonNeu
            // 
            toolStripButtonNeu.Checked = true;
            toolStripButtonNeu.CheckOnClick = true;
            toolStripButtonNeu.CheckState = System.Windows.Forms.CheckState.Checked;
            toolStripButtonNeu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonNeu.DoubleClickEnabled = true;
            toolStripButtonNeu.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonNeu.Image");
            toolStripButtonNeu.Name = "toolStripButtonNeu";
            toolStripButtonNeu.RightToLeftAutoMirrorImage = true;
            toolStripButtonNeu.Size = new System.Drawing.Size(23, 22);
            toolStripButtonNeu.Text = "Neu hinzufügen";
            toolStripButtonNeu.Click += new System.EventHandler(toolStripButtonNeu_Click);
            // 
            // toolStripButtonLoesch
            // 
            toolStripButtonLoesch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonLoesch.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonLoesch.Image");
            toolStripButtonLoesch.Name = "toolStripButtonLoesch";
            toolStripButtonLoesch.RightToLeftAutoMirrorImage = true;
            toolStripButtonLoesch.Size = new System.Drawing.Size(23, 22);
            toolStripButtonLoesch.Text = "Löschen";
            toolStripButtonLoesch.Click += new System.EventHandler(toolStripButtonLoesch_Click);
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLblKtoNr
            // 
            toolStripLblKtoNr.Name = "toolStripLblKtoNr";
            toolStripLblKtoNr.Size = new System.Drawing.Size(106, 22);
            toolStripLblKtoNr.Text = "Buchungsnummer";
            // 
            // toolStripTextBoxSuchen
            // 
            toolStripTextBoxSuchen.Name = "toolStripTextBoxSuchen";
            toolStripTextBoxSuchen.Size = new System.Drawing.Size(100, 25);
            // 
            // toolStripButtonSuchen
            // 
            toolStripButtonSuchen.CheckOnClick = true;
            toolStripButtonSuchen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            toolStripButtonSuchen.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonSuchen.Image");
            toolStripButtonSuchen.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonSuchen.Name = "toolStripButtonSuchen";
            toolStripButtonSuchen.Size = new System.Drawing.Size(49, 22);
            toolStripButtonSuchen.Text = "suchen";
            toolStripButtonSuchen.Click += new System.EventHandler(toolStripButtonSuchen_Click);
            // 
            // txtBuchungsnummer_3
            // 
            txtBuchungsnummer_3.ContextMenuStrip = contextMenuStrip1;
            txtBuchungsnummer_3.Location = new System.Drawing.Point(160, 91);
            txtBuchungsnummer_3.Name = "txtBuchungsnummer_3";
            txtBuchungsnummer_3.Size = new System.Drawing.Size(68, 20);
            txtBuchungsnummer_3.TabIndex = 1;
            txtBuchungsnummer_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtBuchungsnummer_3.TextChanged += new System.EventHandler(txtBuchungsnummer_3_TextChanged);
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { hilfeToolStripMenuItem });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new System.Drawing.Size(100, 26);
            // 
            // hilfeToolStripMenuItem
            // 
            hilfeToolStripMenuItem.Name = "hilfeToolStripMenuItem";
            hilfeToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
            hilfeToolStripMenuItem.Text = "Hilfe";
            hilfeToolStripMenuItem.Click += new System.EventHandler(hilfeToolStripMenuItem_Click);
            // 
            // toolTipSoll
            // 
            toolTipSoll.Popup += new System.Windows.Forms.PopupEventHandler(toolTipSoll_Popup);
            // 
            // txtSumme
            // 
            txtSumme.ContextMenuStrip = contextMenuStripRechner;
            txtSumme.Location = new System.Drawing.Point(11, 27);
            txtSumme.Name = "txtSumme";
            txtSumme.Size = new System.Drawing.Size(74, 20);
            txtSumme.TabIndex = 1;
            toolTipSoll.SetToolTip(txtSumme, "Summe aus den markierten Zellen");
            // 
            // contextMenuStripRechner
            // 
            contextMenuStripRechner.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { kopierenToolStripMenuItem, inRechnerÜbertragenToolStripMenuItem });
            contextMenuStripRechner.Name = "contextMenuStripRechner";
            contextMenuStripRechner.Size = new System.Drawing.Size(192, 48);
            // 
            // kopierenToolStripMenuItem
            // 
            kopierenToolStripMenuItem.Name = "kopierenToolStripMenuItem";
            kopierenToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            kopierenToolStripMenuItem.Text = "kopieren";
            kopierenToolStripMenuItem.Click += new System.EventHandler(kopierenToolStripMenuItem_Click);
            // 
            // inRechnerÜbertragenToolStripMenuItem
            // 
            inRechnerÜbertragenToolStripMenuItem.Name = "inRechnerÜbertragenToolStripMenuItem";
            inRechnerÜbertragenToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            inRechnerÜbertragenToolStripMenuItem.Text = "in Rechner übertragen";
            inRechnerÜbertragenToolStripMenuItem.Click += new System.EventHandler(inRechnerÜbertragenToolStripMenuItem_Click);
            // 
            // lstFestBu
            // 
            lstFestBu.BackColor = System.Drawing.Color.FromArgb(128, 255, 255);
            lstFestBu.FormattingEnabled = true;
            lstFestBu.Location = new System.Drawing.Point(754, 6);
            lstFestBu.Name = "lstFestBu";
            lstFestBu.Size = new System.Drawing.Size(121, 56);
            lstFestBu.TabIndex = 114;
            lstFestBu.Visible = false;
            lstFestBu.SelectedIndexChanged += new System.EventHandler(lstFestBu_SelectedIndexChanged);
            // 
            // lstHfgBu
            // 
            lstHfgBu.FormattingEnabled = true;
            lstHfgBu.Location = new System.Drawing.Point(885, 6);
            lstHfgBu.Name = "lstHfgBu";
            lstHfgBu.Size = new System.Drawing.Size(145, 56);
            lstHfgBu.TabIndex = 115;
            lstHfgBu.Visible = false;
            lstHfgBu.SelectedIndexChanged += new System.EventHandler(lstHfgBu_SelectedIndexChanged);
            // 
            // panelKorrBu
            // 
            panelKorrBu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panelKorrBu.Controls.Add(grpKorr_j_n);
            panelKorrBu.Controls.Add(txtKorrBu);
            panelKorrBu.Controls.Add(label2);
            panelKorrBu.Controls.Add(panelKorr_2);
            panelKorrBu.Location = new System.Drawing.Point(234, 188);
            panelKorrBu.Name = "panelKorrBu";
            panelKorrBu.Size = new System.Drawing.Size(239, 94);
            panelKorrBu.TabIndex = 116;
            panelKorrBu.Visible = false;
            // 
            // grpKorr_j_n
            // 
            grpKorr_j_n.Controls.Add(radioKorrBu_N);
            grpKorr_j_n.Controls.Add(radioKorrBu_J);
            grpKorr_j_n.Location = new System.Drawing.Point(27, 41);
            grpKorr_j_n.Name = "grpKorr_j_n";
            grpKorr_j_n.Size = new System.Drawing.Size(126, 48);
            grpKorr_j_n.TabIndex = 2;
            grpKorr_j_n.TabStop = false;
            grpKorr_j_n.Text = "Betrag teilen?";
            // 
            // radioKorrBu_N
            // 
            radioKorrBu_N.AutoSize = true;
            radioKorrBu_N.Location = new System.Drawing.Point(81, 23);
            radioKorrBu_N.Name = "radioKorrBu_N";
            radioKorrBu_N.Size = new System.Drawing.Size(45, 17);
            radioKorrBu_N.TabIndex = 0;
            radioKorrBu_N.TabStop = true;
            radioKorrBu_N.Text = "nein";
            radioKorrBu_N.UseVisualStyleBackColor = true;
            radioKorrBu_N.Click += new System.EventHandler(radioKorrBu_N_Click);
            radioKorrBu_N.CheckedChanged += new System.EventHandler(radioKorrBu_N_CheckedChanged);
            // 
            // radioKorrBu_J
            // 
            radioKorrBu_J.AutoSize = true;
            radioKorrBu_J.Location = new System.Drawing.Point(13, 23);
            radioKorrBu_J.Name = "radioKorrBu_J";
            radioKorrBu_J.Size = new System.Drawing.Size(33, 17);
            radioKorrBu_J.TabIndex = 0;
            radioKorrBu_J.TabStop = true;
            radioKorrBu_J.Text = "ja";
            radioKorrBu_J.UseVisualStyleBackColor = true;
            radioKorrBu_J.CheckedChanged += new System.EventHandler(radioKorrBu_J_CheckedChanged);
            // 
            // txtKorrBu
            // 
            txtKorrBu.Location = new System.Drawing.Point(141, 14);
            txtKorrBu.Name = "txtKorrBu";
            txtKorrBu.Size = new System.Drawing.Size(75, 20);
            txtKorrBu.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(3, 17);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(132, 13);
            label2.TabIndex = 0;
            label2.Text = "Korrespondierendes Konto";
            // 
            // panelKorr_2
            // 
            panelKorr_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panelKorr_2.Controls.Add(cmdKorrAbbrechen);
            panelKorr_2.Controls.Add(cmdKorrOK);
            panelKorr_2.Controls.Add(lblKorrNetto);
            panelKorr_2.Controls.Add(lblKorrBrutto);
            panelKorr_2.Controls.Add(lblKorrBetr);
            panelKorr_2.Controls.Add(lblKorrI);
            panelKorr_2.Controls.Add(txtKorrK_I);
            panelKorr_2.Controls.Add(txtKorrBrutto);
            panelKorr_2.Controls.Add(txtKorrNetto);
            panelKorr_2.Controls.Add(txtKorrrGesBetr);
            panelKorr_2.Controls.Add(txtKorrProzI);
            panelKorr_2.Controls.Add(txtKorrPr_G);
            panelKorr_2.Controls.Add(txtKorrK_W);
            panelKorr_2.Controls.Add(label3);
            panelKorr_2.Controls.Add(label4);
            panelKorr_2.Controls.Add(lblHinweisKorr);
            panelKorr_2.Controls.Add(lblKorrProz_G);
            panelKorr_2.Controls.Add(lblKorrW);
            panelKorr_2.Location = new System.Drawing.Point(180, 15);
            panelKorr_2.Name = "panelKorr_2";
            panelKorr_2.Size = new System.Drawing.Size(412, 180);
            panelKorr_2.TabIndex = 117;
            panelKorr_2.Visible = false;
            // 
            // cmdKorrAbbrechen
            // 
            cmdKorrAbbrechen.Location = new System.Drawing.Point(244, 159);
            cmdKorrAbbrechen.Name = "cmdKorrAbbrechen";
            cmdKorrAbbrechen.Size = new System.Drawing.Size(77, 24);
            cmdKorrAbbrechen.TabIndex = 2;
            cmdKorrAbbrechen.Text = "Abbrechen";
            cmdKorrAbbrechen.UseVisualStyleBackColor = true;
            cmdKorrAbbrechen.Click += new System.EventHandler(cmdKorrAbbrechen_Click);
            // 
            // cmdKorrOK
            // 
            cmdKorrOK.Location = new System.Drawing.Point(180, 159);
            cmdKorrOK.Name = "cmdKorrOK";
            cmdKorrOK.Size = new System.Drawing.Size(56, 24);
            cmdKorrOK.TabIndex = 2;
            cmdKorrOK.Text = "ok";
            cmdKorrOK.UseVisualStyleBackColor = true;
            cmdKorrOK.Click += new System.EventHandler(cmdKorrOK_Click);
            // 
            // lblKorrNetto
            // 
            lblKorrNetto.AutoSize = true;
            lblKorrNetto.Location = new System.Drawing.Point(16, 13);
            lblKorrNetto.Name = "lblKorrNetto";
            lblKorrNetto.Size = new System.Drawing.Size(63, 13);
            lblKorrNetto.TabIndex = 0;
            lblKorrNetto.Text = "Nettobetrag";
            // 
            // lblKorrBrutto
            // 
            lblKorrBrutto.AutoSize = true;
            lblKorrBrutto.Location = new System.Drawing.Point(16, 39);
            lblKorrBrutto.Name = "lblKorrBrutto";
            lblKorrBrutto.Size = new System.Drawing.Size(65, 13);
            lblKorrBrutto.TabIndex = 0;
            lblKorrBrutto.Text = "Bruttobetrag";
            // 
            // lblKorrBetr
            // 
            lblKorrBetr.AutoSize = true;
            lblKorrBetr.Location = new System.Drawing.Point(16, 69);
            lblKorrBetr.Name = "lblKorrBetr";
            lblKorrBetr.Size = new System.Drawing.Size(73, 13);
            lblKorrBetr.TabIndex = 0;
            lblKorrBetr.Text = "Gesamtbetrag";
            lblKorrBetr.Click += new System.EventHandler(lblKorrBetr_Click);
            // 
            // lblKorrI
            // 
            lblKorrI.AutoSize = true;
            lblKorrI.Location = new System.Drawing.Point(16, 127);
            lblKorrI.Name = "lblKorrI";
            lblKorrI.Size = new System.Drawing.Size(31, 13);
            lblKorrI.TabIndex = 0;
            lblKorrI.Text = "ideell";
            // 
            // txtKorrK_I
            // 
            txtKorrK_I.Location = new System.Drawing.Point(90, 127);
            txtKorrK_I.Name = "txtKorrK_I";
            txtKorrK_I.Size = new System.Drawing.Size(75, 20);
            txtKorrK_I.TabIndex = 1;
            // 
            // txtKorrBrutto
            // 
            txtKorrBrutto.Location = new System.Drawing.Point(90, 40);
            txtKorrBrutto.Name = "txtKorrBrutto";
            txtKorrBrutto.Size = new System.Drawing.Size(139, 20);
            txtKorrBrutto.TabIndex = 1;
            txtKorrBrutto.Leave += new System.EventHandler(txtKorrBrutto_Leave);
            // 
            // txtKorrNetto
            // 
            txtKorrNetto.Location = new System.Drawing.Point(90, 13);
            txtKorrNetto.Name = "txtKorrNetto";
            txtKorrNetto.Size = new System.Drawing.Size(139, 20);
            txtKorrNetto.TabIndex = 1;
            txtKorrNetto.Leave += new System.EventHandler(txtKorrNetto_Leave);
            // 
            // txtKorrrGesBetr
            // 
            txtKorrrGesBetr.Location = new System.Drawing.Point(90, 66);
            txtKorrrGesBetr.Name = "txtKorrrGesBetr";
            txtKorrrGesBetr.Size = new System.Drawing.Size(139, 20);
            txtKorrrGesBetr.TabIndex = 1;
            txtKorrrGesBetr.TextChanged += new System.EventHandler(txtKorrProzI_TextChanged);
            txtKorrrGesBetr.Leave += new System.EventHandler(txtKorrrGesBetr_Leave);
            // 
            // txtKorrProzI
            // 
            txtKorrProzI.Location = new System.Drawing.Point(180, 128);
            txtKorrProzI.Name = "txtKorrProzI";
            txtKorrProzI.Size = new System.Drawing.Size(49, 20);
            txtKorrProzI.TabIndex = 1;
            txtKorrProzI.TextChanged += new System.EventHandler(txtKorrProzI_TextChanged);
            // 
            // txtKorrPr_G
            // 
            txtKorrPr_G.Location = new System.Drawing.Point(180, 94);
            txtKorrPr_G.Name = "txtKorrPr_G";
            txtKorrPr_G.Size = new System.Drawing.Size(49, 20);
            txtKorrPr_G.TabIndex = 1;
            txtKorrPr_G.TextChanged += new System.EventHandler(txtKorrPr_G_TextChanged);
            // 
            // txtKorrK_W
            // 
            txtKorrK_W.Location = new System.Drawing.Point(90, 95);
            txtKorrK_W.Name = "txtKorrK_W";
            txtKorrK_W.Size = new System.Drawing.Size(75, 20);
            txtKorrK_W.TabIndex = 1;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(241, 131);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(49, 13);
            label3.TabIndex = 0;
            label3.Text = "Prozente";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(241, 43);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(163, 13);
            label4.TabIndex = 0;
            label4.Text = "nur wenn MWSt angegeben wird";
            // 
            // lblHinweisKorr
            // 
            lblHinweisKorr.AutoSize = true;
            lblHinweisKorr.Location = new System.Drawing.Point(241, 16);
            lblHinweisKorr.Name = "lblHinweisKorr";
            lblHinweisKorr.Size = new System.Drawing.Size(163, 13);
            lblHinweisKorr.TabIndex = 0;
            lblHinweisKorr.Text = "nur wenn MWSt angegeben wird";
            // 
            // lblKorrProz_G
            // 
            lblKorrProz_G.AutoSize = true;
            lblKorrProz_G.Location = new System.Drawing.Point(241, 98);
            lblKorrProz_G.Name = "lblKorrProz_G";
            lblKorrProz_G.Size = new System.Drawing.Size(49, 13);
            lblKorrProz_G.TabIndex = 0;
            lblKorrProz_G.Text = "Prozente";
            // 
            // lblKorrW
            // 
            lblKorrW.AutoSize = true;
            lblKorrW.Location = new System.Drawing.Point(16, 98);
            lblKorrW.Name = "lblKorrW";
            lblKorrW.Size = new System.Drawing.Size(68, 13);
            lblKorrW.TabIndex = 0;
            lblKorrW.Text = "wirtschaftlich";
            // 
            // txtSoll_ideell
            // 
            txtSoll_ideell.Location = new System.Drawing.Point(160, 276);
            txtSoll_ideell.Name = "txtSoll_ideell";
            txtSoll_ideell.Size = new System.Drawing.Size(141, 20);
            txtSoll_ideell.TabIndex = 118;
            txtSoll_ideell.Visible = false;
            // 
            // txtHaben_ideell
            // 
            txtHaben_ideell.Location = new System.Drawing.Point(358, 276);
            txtHaben_ideell.Name = "txtHaben_ideell";
            txtHaben_ideell.Size = new System.Drawing.Size(148, 20);
            txtHaben_ideell.TabIndex = 118;
            txtHaben_ideell.Visible = false;
            txtHaben_ideell.TextChanged += new System.EventHandler(txtHaben_ideell_TextChanged);
            // 
            // txtMitbuchKost_ideel
            // 
            txtMitbuchKost_ideel.Enabled = false;
            txtMitbuchKost_ideel.Location = new System.Drawing.Point(378, 439);
            txtMitbuchKost_ideel.Name = "txtMitbuchKost_ideel";
            txtMitbuchKost_ideel.Size = new System.Drawing.Size(112, 20);
            txtMitbuchKost_ideel.TabIndex = 75;
            txtMitbuchKost_ideel.Visible = false;
            // 
            // lblKorresponK
            // 
            lblKorresponK.AutoSize = true;
            lblKorresponK.Enabled = false;
            lblKorresponK.Location = new System.Drawing.Point(376, 418);
            lblKorresponK.Name = "lblKorresponK";
            lblKorresponK.Size = new System.Drawing.Size(114, 13);
            lblKorresponK.TabIndex = 74;
            lblKorresponK.Text = "Korresp. Mitbuchkonto";
            lblKorresponK.Visible = false;
            // 
            // printDocBeleg
            // 
            printDocBeleg.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printDocBeleg_PrintPage);
            // 
            // printDialogBeleg
            // 
            printDialogBeleg.Document = printDocBeleg;
            printDialogBeleg.UseEXDialog = true;
            // 
            // printPreviewBeleg
            // 
            printPreviewBeleg.AutoScrollMargin = new System.Drawing.Size(0, 0);
            printPreviewBeleg.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            printPreviewBeleg.ClientSize = new System.Drawing.Size(400, 300);
            printPreviewBeleg.Enabled = true;
            printPreviewBeleg.Icon = (System.Drawing.Icon)resources.GetObject("printPreviewBeleg.Icon");
            printPreviewBeleg.Name = "printPreviewBeleg";
            printPreviewBeleg.Visible = false;
            printPreviewBeleg.Load += new System.EventHandler(printPreviewBeleg_Load);
            // 
            // contextMenuStrip15
            // 
            contextMenuStrip15.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { hifeToolStripMenuItem5 });
            contextMenuStrip15.Name = "contextMenuStrip15";
            contextMenuStrip15.Size = new System.Drawing.Size(97, 26);
            // 
            // hifeToolStripMenuItem5
            // 
            hifeToolStripMenuItem5.Name = "hifeToolStripMenuItem5";
            hifeToolStripMenuItem5.Size = new System.Drawing.Size(96, 22);
            hifeToolStripMenuItem5.Text = "Hife";
            // 
            // contextMenuStrip16
            // 
            contextMenuStrip16.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { hifeToolStripMenuItem6 });
            contextMenuStrip16.Name = "contextMenuStrip16";
            contextMenuStrip16.Size = new System.Drawing.Size(97, 26);
            // 
            // hifeToolStripMenuItem6
            // 
            hifeToolStripMenuItem6.Name = "hifeToolStripMenuItem6";
            hifeToolStripMenuItem6.Size = new System.Drawing.Size(96, 22);
            hifeToolStripMenuItem6.Text = "Hife";
            // 
            // contextMenuStrip18
            // 
            contextMenuStrip18.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { hifeToolStripMenuItem8 });
            contextMenuStrip18.Name = "contextMenuStrip18";
            contextMenuStrip18.Size = new System.Drawing.Size(97, 26);
            // 
            // hifeToolStripMenuItem8
            // 
            hifeToolStripMenuItem8.Name = "hifeToolStripMenuItem8";
            hifeToolStripMenuItem8.Size = new System.Drawing.Size(96, 22);
            hifeToolStripMenuItem8.Text = "Hife";
            // 
            // toolStrip2
            // 
            toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripButton1, toolStripSeparator5, toolStripButton2, toolStripTextBox1, toolStripSeparator6, toolStripLabel2, toolStripButton3, toolStripButton4, toolStripSeparator7, toolStripSeparator8 });
            toolStrip2.Location = new System.Drawing.Point(586, 9);
            toolStrip2.Name = "toolStrip2";
            toolStrip2.Size = new System.Drawing.Size(224, 25);
            toolStrip2.TabIndex = 121;
            toolStrip2.Text = "toolStrip2";
            toolStrip2.Visible = false;
            // 
            // toolStripButton1
            // 
            toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButton1.Image = (System.Drawing.Image)resources.GetObject("toolStripButton1.Image");
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.RightToLeftAutoMirrorImage = true;
            toolStripButton1.Size = new System.Drawing.Size(23, 22);
            toolStripButton1.Text = "Erste verschieben";
            toolStripButton1.Click += new System.EventHandler(toolStripButton1_Click);
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton2
            // 
            toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButton2.Image = (System.Drawing.Image)resources.GetObject("toolStripButton2.Image");
            toolStripButton2.Name = "toolStripButton2";
            toolStripButton2.RightToLeftAutoMirrorImage = true;
            toolStripButton2.Size = new System.Drawing.Size(23, 22);
            toolStripButton2.Text = "Vorherige verschieben";
            toolStripButton2.Click += new System.EventHandler(toolStripButton2_Click);
            // 
            // toolStripTextBox1
            // 
            toolStripTextBox1.AccessibleName = "Position";
            toolStripTextBox1.AutoSize = false;
            toolStripTextBox1.Name = "toolStripTextBox1";
            toolStripTextBox1.Size = new System.Drawing.Size(50, 23);
            toolStripTextBox1.Text = "0";
            toolStripTextBox1.ToolTipText = "Aktuelle Position";
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel2
            // 
            toolStripLabel2.Name = "toolStripLabel2";
            toolStripLabel2.Size = new System.Drawing.Size(44, 22);
            toolStripLabel2.Text = "von {0}";
            toolStripLabel2.ToolTipText = "Die Gesamtanzahl der Elemente.";
            toolStripLabel2.Click += new System.EventHandler(toolStripLabel2_Click);
            // 
            // toolStripButton3
            // 
            toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButton3.Image = (System.Drawing.Image)resources.GetObject("toolStripButton3.Image");
            toolStripButton3.Name = "toolStripButton3";
            toolStripButton3.RightToLeftAutoMirrorImage = true;
            toolStripButton3.Size = new System.Drawing.Size(23, 22);
            toolStripButton3.Text = "Nächste verschieben";
            toolStripButton3.Click += new System.EventHandler(toolStripButton3_Click);
            // 
            // toolStripButton4
            // 
            toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButton4.Image = (System.Drawing.Image)resources.GetObject("toolStripButton4.Image");
            toolStripButton4.Name = "toolStripButton4";
            toolStripButton4.RightToLeftAutoMirrorImage = true;
            toolStripButton4.Size = new System.Drawing.Size(23, 22);
            toolStripButton4.Text = "Letzte verschieben";
            toolStripButton4.Click += new System.EventHandler(toolStripButton4_Click);
            // 
            // toolStripSeparator7
            // 
            toolStripSeparator7.Name = "toolStripSeparator7";
            toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator8
            // 
            toolStripSeparator8.Name = "toolStripSeparator8";
            toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // txtHfgSu
            // 
            txtHfgSu.Location = new System.Drawing.Point(631, 44);
            txtHfgSu.Name = "txtHfgSu";
            txtHfgSu.Size = new System.Drawing.Size(96, 20);
            txtHfgSu.TabIndex = 0;
            txtHfgSu.Visible = false;
            // 
            // cmbHfgSu
            // 
            cmbHfgSu.Location = new System.Drawing.Point(733, 44);
            cmbHfgSu.Name = "cmbHfgSu";
            cmbHfgSu.Size = new System.Drawing.Size(107, 22);
            cmbHfgSu.TabIndex = 1;
            cmbHfgSu.Text = "suchen";
            cmbHfgSu.UseVisualStyleBackColor = true;
            cmbHfgSu.Visible = false;
            cmbHfgSu.Click += new System.EventHandler(cmbHfgSu_Click);
            // 
            // panelSumme
            // 
            panelSumme.Controls.Add(lblSumme);
            panelSumme.Controls.Add(txtSumme);
            panelSumme.Controls.Add(cmdSumme);
            panelSumme.Location = new System.Drawing.Point(1213, 161);
            panelSumme.Name = "panelSumme";
            panelSumme.Size = new System.Drawing.Size(95, 77);
            panelSumme.TabIndex = 122;
            panelSumme.Visible = false;
            // 
            // lblSumme
            // 
            lblSumme.AutoSize = true;
            lblSumme.Location = new System.Drawing.Point(28, 6);
            lblSumme.Name = "lblSumme";
            lblSumme.Size = new System.Drawing.Size(42, 13);
            lblSumme.TabIndex = 2;
            lblSumme.Text = "Summe";
            // 
            // cmdSumme
            // 
            cmdSumme.Location = new System.Drawing.Point(29, 53);
            cmdSumme.Name = "cmdSumme";
            cmdSumme.Size = new System.Drawing.Size(39, 21);
            cmdSumme.TabIndex = 0;
            cmdSumme.Text = "ok";
            cmdSumme.UseVisualStyleBackColor = true;
            cmdSumme.Click += new System.EventHandler(cmdSumme_Click);
            // 
            // contextMenuStrip17
            // 
            contextMenuStrip17.Name = "contextMenuStrip17";
            contextMenuStrip17.Size = new System.Drawing.Size(61, 4);
            // 
            // contextMenuStripZeile_verschieben
            // 
            contextMenuStripZeile_verschieben.Name = "contextMenuStripZeile_verschieben";
            contextMenuStripZeile_verschieben.Size = new System.Drawing.Size(61, 4);
            contextMenuStripZeile_verschieben.Text = "Zeile verschieben";
            // 
            // progressBar2
            // 
            progressBar2.Location = new System.Drawing.Point(240, 498);
            progressBar2.Name = "progressBar2";
            progressBar2.Size = new System.Drawing.Size(435, 23);
            progressBar2.TabIndex = 129;
            progressBar2.Visible = false;
            // 
            // buNr
            // 
            buNr.ContextMenuStrip = contextMenuStripSpalteBuNr;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            buNr.DefaultCellStyle = dataGridViewCellStyle1;
            buNr.HeaderText = "BNr.";
            buNr.Name = "buNr";
            buNr.ReadOnly = true;
            buNr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            buNr.ToolTipText = "zum Sortieren in der Spalte die erste Zelle mit rechts anklicken";
            buNr.Width = 30;
            // 
            // dat
            // 
            dat.ContextMenuStrip = contextMenuStripSpalteDatum;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dat.DefaultCellStyle = dataGridViewCellStyle2;
            dat.HeaderText = "Datum";
            dat.Name = "dat";
            dat.ReadOnly = true;
            dat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dat.ToolTipText = "zzum Sortieren in der Spalte die erste Zelle mit rechts anklicken";
            dat.Width = 65;
            // 
            // anz
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            anz.DefaultCellStyle = dataGridViewCellStyle3;
            anz.HeaderText = "Menge";
            anz.Name = "anz";
            anz.ReadOnly = true;
            anz.Width = 45;
            // 
            // St_kg_l
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            St_kg_l.DefaultCellStyle = dataGridViewCellStyle4;
            St_kg_l.HeaderText = "St/kg/l";
            St_kg_l.Name = "St_kg_l";
            St_kg_l.ReadOnly = true;
            St_kg_l.Width = 40;
            // 
            // txt
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            txt.DefaultCellStyle = dataGridViewCellStyle5;
            txt.HeaderText = "Text";
            txt.Name = "txt";
            txt.ReadOnly = true;
            txt.Width = 300;
            // 
            // sol
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            sol.DefaultCellStyle = dataGridViewCellStyle6;
            sol.HeaderText = "Soll";
            sol.Name = "sol";
            sol.ReadOnly = true;
            sol.Width = 50;
            // 
            // hab
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            hab.DefaultCellStyle = dataGridViewCellStyle7;
            hab.HeaderText = "Haben";
            hab.Name = "hab";
            hab.ReadOnly = true;
            hab.Width = 40;
            // 
            // bet
            // 
            bet.ContextMenuStrip = contextMenuStripSpalteBetrag;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            bet.DefaultCellStyle = dataGridViewCellStyle8;
            bet.HeaderText = "Betrag";
            bet.Name = "bet";
            bet.ReadOnly = true;
            bet.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            bet.ToolTipText = "zum Sortieren in der Spalte die erste Zelle mit rechts anklicken";
            bet.Width = 60;
            // 
            // mws
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            mws.DefaultCellStyle = dataGridViewCellStyle9;
            mws.HeaderText = "MWST";
            mws.Name = "mws";
            mws.ReadOnly = true;
            mws.Width = 50;
            // 
            // BookingForm
            // 
            AcceptButton = cmdOKBu;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = cmdAbbrechen;
            ClientSize = new System.Drawing.Size(1298, 562);
            ContextMenuStrip = contextHfgBu;
            Controls.Add(progressBar2);
            Controls.Add(toolStrip2);
            Controls.Add(panel1);
            Controls.Add(gridBuchen);
            Controls.Add(panelKorrBu);
            Controls.Add(txtHaben_ideell);
            Controls.Add(txtSoll_ideell);
            Controls.Add(toolStrip1);
            Controls.Add(lstHfgBu);
            Controls.Add(lblBetrag_ideell);
            Controls.Add(lblBetrag_w);
            Controls.Add(txtBetrag_w);
            Controls.Add(menuStrip1);
            Controls.Add(txtBetrag_ideell);
            Controls.Add(lstFestBu);
            Controls.Add(toolStripContainer3);
            Controls.Add(txtBuchungsnummer_3);
            Controls.Add(cmbAbbrHfg);
            Controls.Add(txtDatum_3);
            Controls.Add(txtText_3);
            Controls.Add(panelKontrolle);
            Controls.Add(txtMwst_3);
            Controls.Add(txtBetrag_3);
            Controls.Add(txtKg_4);
            Controls.Add(cmbHaben);
            Controls.Add(cmdHf);
            Controls.Add(lstKost);
            Controls.Add(txtAnzahl_4);
            Controls.Add(cmdKostentraeger);
            Controls.Add(monthCalendar1);
            Controls.Add(cmdKostenstelle);
            Controls.Add(txtMitbuchKost);
            Controls.Add(lblMitbuchKost);
            Controls.Add(txtMitbuchKost_ideel);
            Controls.Add(txtBetragAe_3);
            Controls.Add(txtMWSTAe_3);
            Controls.Add(cmdAbbrechen);
            Controls.Add(lblKorresponK);
            Controls.Add(cmdOKBu);
            Controls.Add(cmbHfgSu);
            Controls.Add(lblKg);
            Controls.Add(txtHfgSu);
            Controls.Add(txtMWST_Skonto);
            Controls.Add(lblText);
            Controls.Add(txtSkontoBetrag);
            Controls.Add(lblMWST_Skonto);
            Controls.Add(lblSkontoBetr);
            Controls.Add(lblAnzahl);
            Controls.Add(lblMWSTBetr);
            Controls.Add(txtMWSTBetrag);
            Controls.Add(lblBetrag);
            Controls.Add(lblDatum);
            Controls.Add(txtNetto);
            Controls.Add(txtSkonto);
            Controls.Add(lblSkonto);
            Controls.Add(cmbSoll);
            Controls.Add(lblNetto);
            Controls.Add(txtBrutto);
            Controls.Add(lblBuchungsnummer);
            Controls.Add(lblMWST);
            Controls.Add(lblBrutto);
            Controls.Add(label1);
            Controls.Add(lblSoll);
            Controls.Add(txtDatumAe_3);
            Controls.Add(txtAnzahlAe_3);
            Controls.Add(txtTextAe_3);
            Controls.Add(txtKgAe_3);
            Controls.Add(grdFest);
            Controls.Add(grdHf);
            Controls.Add(panelSumme);
            MainMenuStrip = menuStrip1;
            Name = "Buchen_3";
            Text = "Buchen_3";
            Load += new System.EventHandler(Buchen_3_Load);
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(Buchen_3_FormClosed);
            TextChanged += new System.EventHandler(Buchen_3_TextChanged);
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            contextHfgBu.ResumeLayout(false);
            panelKontrolle.ResumeLayout(false);
            panelKontrolle.PerformLayout();
            contextMenuStrip13.ResumeLayout(false);
            contextMenuStrip14.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            contextMenuStrip2.ResumeLayout(false);
            contextMenuStrip8.ResumeLayout(false);
            contextMenuStrip10.ResumeLayout(false);
            contextMenuStrip5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridBuchen).EndInit();
            contextMenuStripSpalteBuNr.ResumeLayout(false);
            contextMenuStripSpalteDatum.ResumeLayout(false);
            contextMenuStripSpalteBetrag.ResumeLayout(false);
            contextBuchen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdFest).EndInit();
            contextMenuStrip12.ResumeLayout(false);
            contextMenuStrip11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdHf).EndInit();
            contextMenuStripHfgBetrag.ResumeLayout(false);
            contextMenuStrip_hfgBuchungen.ResumeLayout(false);
            contextMenuStrip6.ResumeLayout(false);
            contextMenuStrip9.ResumeLayout(false);
            contextMenuStrip7.ResumeLayout(false);
            contextMenuStrip4.ResumeLayout(false);
            contextMenuStrip3.ResumeLayout(false);
            toolStripContainer3.ResumeLayout(false);
            toolStripContainer3.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            contextMenuStrip1.ResumeLayout(false);
            contextMenuStripRechner.ResumeLayout(false);
            panelKorrBu.ResumeLayout(false);
            panelKorrBu.PerformLayout();
            grpKorr_j_n.ResumeLayout(false);
            grpKorr_j_n.PerformLayout();
            panelKorr_2.ResumeLayout(false);
            panelKorr_2.PerformLayout();
            contextMenuStrip15.ResumeLayout(false);
            contextMenuStrip16.ResumeLayout(false);
            contextMenuStrip18.ResumeLayout(false);
            toolStrip2.ResumeLayout(false);
            toolStrip2.PerformLayout();
            panelSumme.ResumeLayout(false);
            panelSumme.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
		}
	}
}
