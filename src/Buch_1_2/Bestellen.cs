/*
 * Shows a fixed-size window with a notice box above an embedded browser that starts loading a
 * fixed absolute page address once the form is built; it has no close button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Buch_1_2
{
    public class Bestellen : Form
    {
        private RichTextBox richTextBox1;
        private WebBrowser webBrowser_best;
        private Container components;

        public Bestellen()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.richTextBox1 = new RichTextBox();
            this.webBrowser_best = new WebBrowser();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new Point(12, 12);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new Size(401, 99);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "Sie werden mit unserer Homepage verbunden.\n\nSollte es Probleme rufen Sie die Seite auf mit \n\nhttps://www.verlag.example/";
            // 
            // webBrowser_best
            // 
            this.webBrowser_best.Location = new Point(12, 108);
            this.webBrowser_best.MinimumSize = new Size(20, 20);
            this.webBrowser_best.Name = "webBrowser_best";
            this.webBrowser_best.Size = new Size(994, 405);
            this.webBrowser_best.TabIndex = 3;
            this.webBrowser_best.Url = new Uri("https://www.verlag.example/bestellung.html", UriKind.Absolute);
            // 
            // Bestellen
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1000, 511);
            this.Controls.Add(this.webBrowser_best);
            this.Controls.Add(this.richTextBox1);
            this.Name = "Bestellen";
            this.Text = "Bestellen";
            this.Load += new EventHandler(this.Bestellen_Load);
            this.ResumeLayout(false);
        }

        private void Bestellen_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call disposes both child controls added in InitializeComponent.
            base.Dispose(disposing);
        }
    }
}
