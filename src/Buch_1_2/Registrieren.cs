/*
 * Shows a notice text above an embedded web browser that opens a registration page, with the
 * address set in InitializeComponent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Buch_1_2
{
    /* Formular */

    public class Registrieren : Form
    {
        private RichTextBox richTextBox1;
        private WebBrowser webBrowser_Reg;
        private System.ComponentModel.Container components;

        public Registrieren()
            : base()
        {
            bool initialisiert = false;
            try
            {
                InitializeComponent();
                initialisiert = true;
            }
            finally
            {
                // If InitializeComponent throws, the partly built form is disposed before the
                // exception leaves the constructor.
                if (!initialisiert)
                {
                    base.Dispose(true);
                }
            }
        }

        private void komponentenFreigeben()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// Places the notice box at the top and the browser below it, which slightly overlaps the
        /// box. It also sets the address the browser opens on.
        /// </summary>
        private void InitializeComponent()
        {
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.webBrowser_Reg = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(2, 12);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(401, 99);
            this.richTextBox1.TabIndex = 2;
            this.richTextBox1.Text = "Sie werden mit unserer Homepage verbunden.\n\nSollte es Probleme rufen Sie die Seite" + " auf mit \n\nhttps://www.vendor.example/";
            // 
            // webBrowser_Reg
            // 
            this.webBrowser_Reg.Location = new System.Drawing.Point(2, 99);
            this.webBrowser_Reg.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser_Reg.Name = "webBrowser_Reg";
            this.webBrowser_Reg.Size = new System.Drawing.Size(1002, 394);
            this.webBrowser_Reg.TabIndex = 4;
            this.webBrowser_Reg.Url = new System.Uri("https://www.vendor.example/registrieren.html", System.UriKind.Absolute);
            // 
            // Registrieren
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1034, 495);
            this.Controls.Add(this.webBrowser_Reg);
            this.Controls.Add(this.richTextBox1);
            this.Name = "Registrieren";
            this.Text = " ";
            this.ResumeLayout(false);

        }
        protected override void Dispose(bool disposing)
        {
            // disposing true frees components before the base class. false only calls the base
            // class.
            if (disposing)
            {
                try
                {
                    komponentenFreigeben();
                }
                finally
                {
                    // base.Dispose(true) is in the finally block, so it runs even if
                    // komponentenFreigeben throws. It also disposes the controls in Controls.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
