/*
 * Shows a maximized window with a notice box above an embedded browser that loads a fixed absolute
 * page address once the form is built, plus a button that closes the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Buch_1_2
{
    public class Aufruf_Autorisierung : Form
    {
        private RichTextBox richTextBox1;
        private WebBrowser webBrowser1;
        private Button cmdSchliessen;
        private Container components;

        public Aufruf_Autorisierung()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.richTextBox1 = new RichTextBox();
            this.webBrowser1 = new WebBrowser();
            this.cmdSchliessen = new Button();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new Point(75, 12);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new Size(401, 99);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "Sie werden mit unserer Homepage verbunden.\n\nSollte es Probleme rufen Sie die Seite auf mit \n\nhttps://www.verlag.example/";
            this.richTextBox1.TextChanged += new EventHandler(this.richTextBox1_TextChanged);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new Point(15, 117);
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new Size(737, 410);
            this.webBrowser1.TabIndex = 1;
            this.webBrowser1.Url = new Uri("https://www.verlag.example/autorisieren.html", UriKind.Absolute);
            // 
            // cmdSchliessen
            // 
            this.cmdSchliessen.Location = new Point(317, 565);
            this.cmdSchliessen.Name = "cmdSchliessen";
            this.cmdSchliessen.Size = new Size(75, 23);
            this.cmdSchliessen.TabIndex = 2;
            this.cmdSchliessen.Text = "Schließen";
            this.cmdSchliessen.UseVisualStyleBackColor = true;
            this.cmdSchliessen.Click += new EventHandler(this.cmdSchliessen_Click);
            // 
            // Aufruf_Autorisierung
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new Size(764, 627);
            this.Controls.Add(this.cmdSchliessen);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.richTextBox1);
            this.Name = "Aufruf_Autorisierung";
            this.Text = "Aufruf_Autorisierung";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.Aufruf_Autorisierung_Load);
            this.ResumeLayout(false);
        }

        private void Aufruf_Autorisierung_Load(object sender, EventArgs e)
        {

        }

        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void cmdSchliessen_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not during finalization; the
            // base call then disposes the added child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
