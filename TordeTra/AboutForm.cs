/*
 * Builds a small fixed window with a label showing MainForm.Version and an OK button that closes
 * it; both sit at absolute positions inside a 240 by 68 client area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TordeTra
{
    /// <summary>
    /// Shows the program's name and version, modeless; OK closes it.
    /// </summary>
    public class AboutForm : System.Windows.Forms.Form
    {
        public AboutForm()
        {
            Label lblVersion = new Label();
            lblVersion.Text = "TordeTra " + MainForm.Version;
            lblVersion.SetBounds(8, 8, 224, 20);
            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.SetBounds(84, 36, 72, 24);
            // Close, not DialogResult, because setting DialogResult closes only a modal form.
            btnOK.Click += (sender, e) => this.Close();
            this.Text = "TordeTra";
            this.ClientSize = new Size(240, 68);
            this.Controls.Add(lblVersion);
            this.Controls.Add(btnOK);
        }
    }
}
