using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Win32;

namespace TordeTra
{
    /// <summary>
    /// Language dialog. Lists the platform's three cultures, each by its own name, in the order of
    /// the index that MainForm reads. OK sets currentCulture and stores the index as the DWORD
    /// "Language"; closing without OK leaves both as they were.
    /// </summary>
    public class SettingsForm : System.Windows.Forms.Form
    {
        public CultureInfo currentCulture = MainForm.currentCulture;
        private string[] cultures = (MainForm.platform == 2) ? new string[] { "be", "et", "ro" } : new string[] { "bg", "en", "ru" };
        private ListBox lbLanguages = new ListBox();

        public SettingsForm()
        {
            foreach (string name in cultures)
                lbLanguages.Items.Add(new CultureInfo(name).NativeName);
            lbLanguages.SelectedIndex = Array.IndexOf(cultures, currentCulture.Name);
            lbLanguages.SetBounds(8, 8, 224, 60);
            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.SetBounds(84, 76, 72, 24);
            btnOK.Click += new EventHandler(btnOK_Click);
            this.Text = "TordeTra";
            this.ClientSize = new Size(240, 108);
            this.Controls.Add(lbLanguages);
            this.Controls.Add(btnOK);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int lang = lbLanguages.SelectedIndex;
            currentCulture = new CultureInfo(cultures[lang]);
            RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\Telbebex\\TordeTra");
            key.SetValue("Language", lang);
            // Mono keeps registry writes in memory for a while; a quick exit would lose this one.
            key.Flush();
            this.DialogResult = DialogResult.OK;
        }
    }
}
