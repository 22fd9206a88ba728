/*
 * Builds the main window's menu strip with seven entries and wires each entry to a Click handler.
 * Six handlers each create a new instance of another form and show it modelessly, so the same
 * window can be open several times. The last entry closes this window. Program.Main passes this
 * form to Application.Run, so closing it ends the application's message loop.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Buch_1_2
{
    /// <summary>
    /// Hauptfenster: sein Menü öffnet die Fenster, die sonst kein Fenster öffnet.
    /// </summary>
    public class Hauptfenster : Form
    {
        private MenuStrip menuStripHaupt;
        private ToolStripMenuItem buchenToolStripMenuItem;
        private ToolStripMenuItem neueBuecherToolStripMenuItem;
        private ToolStripMenuItem statistikToolStripMenuItem;
        private ToolStripMenuItem registrierenToolStripMenuItem;
        private ToolStripMenuItem bestellenToolStripMenuItem;
        private ToolStripMenuItem autorisierenToolStripMenuItem;
        private ToolStripMenuItem beendenToolStripMenuItem;
        private Container components = null;

        public Hauptfenster()
        {
            InitializeComponent();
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
            this.menuStripHaupt = new MenuStrip();
            this.buchenToolStripMenuItem = new ToolStripMenuItem();
            this.neueBuecherToolStripMenuItem = new ToolStripMenuItem();
            this.statistikToolStripMenuItem = new ToolStripMenuItem();
            this.registrierenToolStripMenuItem = new ToolStripMenuItem();
            this.bestellenToolStripMenuItem = new ToolStripMenuItem();
            this.autorisierenToolStripMenuItem = new ToolStripMenuItem();
            this.beendenToolStripMenuItem = new ToolStripMenuItem();
            this.menuStripHaupt.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStripHaupt
            // 
            this.menuStripHaupt.Items.AddRange(new ToolStripItem[] {
            this.buchenToolStripMenuItem,
            this.neueBuecherToolStripMenuItem,
            this.statistikToolStripMenuItem,
            this.registrierenToolStripMenuItem,
            this.bestellenToolStripMenuItem,
            this.autorisierenToolStripMenuItem,
            this.beendenToolStripMenuItem});
            this.menuStripHaupt.Name = "menuStripHaupt";
            // 
            // buchenToolStripMenuItem
            // 
            this.buchenToolStripMenuItem.Name = "buchenToolStripMenuItem";
            this.buchenToolStripMenuItem.Text = "Buchen";
            this.buchenToolStripMenuItem.Click += new EventHandler(this.buchenToolStripMenuItem_Click);
            // 
            // neueBuecherToolStripMenuItem
            // 
            this.neueBuecherToolStripMenuItem.Name = "neueBuecherToolStripMenuItem";
            this.neueBuecherToolStripMenuItem.Text = "Neue Bücher";
            this.neueBuecherToolStripMenuItem.Click += new EventHandler(this.neueBuecherToolStripMenuItem_Click);
            // 
            // statistikToolStripMenuItem
            // 
            this.statistikToolStripMenuItem.Name = "statistikToolStripMenuItem";
            this.statistikToolStripMenuItem.Text = "Statistik";
            this.statistikToolStripMenuItem.Click += new EventHandler(this.statistikToolStripMenuItem_Click);
            // 
            // registrierenToolStripMenuItem
            // 
            this.registrierenToolStripMenuItem.Name = "registrierenToolStripMenuItem";
            this.registrierenToolStripMenuItem.Text = "Registrieren";
            this.registrierenToolStripMenuItem.Click += new EventHandler(this.registrierenToolStripMenuItem_Click);
            // 
            // bestellenToolStripMenuItem
            // 
            this.bestellenToolStripMenuItem.Name = "bestellenToolStripMenuItem";
            this.bestellenToolStripMenuItem.Text = "Bestellen";
            this.bestellenToolStripMenuItem.Click += new EventHandler(this.bestellenToolStripMenuItem_Click);
            // 
            // autorisierenToolStripMenuItem
            // 
            this.autorisierenToolStripMenuItem.Name = "autorisierenToolStripMenuItem";
            this.autorisierenToolStripMenuItem.Text = "Autorisieren";
            this.autorisierenToolStripMenuItem.Click += new EventHandler(this.autorisierenToolStripMenuItem_Click);
            // 
            // beendenToolStripMenuItem
            // 
            this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
            this.beendenToolStripMenuItem.Text = "Beenden";
            this.beendenToolStripMenuItem.Click += new EventHandler(this.beendenToolStripMenuItem_Click);
            // 
            // Hauptfenster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 120);
            this.Controls.Add(this.menuStripHaupt);
            this.MainMenuStrip = this.menuStripHaupt;
            this.Name = "Hauptfenster";
            this.Text = "Buchhaltung";
            this.menuStripHaupt.ResumeLayout(false);
            this.menuStripHaupt.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Show returns at once, so every click opens another independent booking window; its
        /// caption is set before it is shown.
        /// </summary>
        private void buchenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BookingForm buchen = new BookingForm();
            buchen.Text = "Buchen";
            buchen.Show();
        }

        private void neueBuecherToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Offers the choice of a chart of accounts for new books; the caption is set here
            // rather than in that form.
            auswahlKontenrahmen auswahl = new auswahlKontenrahmen();
            auswahl.Text = "Kontenrahmen auswählen";
            auswahl.Show();
        }

        private void statistikToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Statistik().Show();
        }

        private void registrierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Registrieren().Show();
        }

        private void bestellenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Bestellen().Show();
        }

        private void autorisierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Aufruf_Autorisierung().Show();
        }

        /// <summary>
        /// Closing the form that Program.Main gave to Application.Run ends the message loop, and
        /// with it every window opened from this menu.
        /// </summary>
        private void beendenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
