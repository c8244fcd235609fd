/*
 * Runs the main screen of a handheld data collector that builds a list of barcode and quantity
 * rows and saves it as pipe-separated lines to a text file at the file system root. The
 * constructor picks a culture from a registry value before InitializeComponent, because every
 * resource lookup there uses that culture, and Load then offers to resume rows from the file. Key
 * input reaches the form first: characters are buffered, and a 50 ms timer tells fast scanner
 * bursts from hand typing. Enter either adds the buffered scan as a row or runs the Add button.
 * The dirty flag is set by adding or deleting rows and cleared by a successful save or a reload,
 * and it decides whether closing asks for confirmation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using System.Drawing;
using System.Threading;
using System.Globalization;
using System.Resources;
using Microsoft.WindowsCE.Forms;
using System.Text;


namespace TordeTra
{
    public class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Selects between two culture sets in the constructor and two list heights in
        /// inputPanel_EnabledChanged. Value 1 uses the first of each and any other value the
        /// second, except the first-run default, which picks the second set only when the value is
        /// exactly 2.
        /// </summary>
        public static int platform = 1;
        public const string Version = "2.00.001";
        /// <summary>
        /// Public and static, so it is reachable from other types; every message box text below is
        /// read through it with currentCulture passed explicitly, so changing currentCulture
        /// changes later messages without rebuilding it.
        /// </summary>
        public static ResourceManager rm = null;
        /// <summary>
        /// Set by the constructor before InitializeComponent and replaced from the settings dialog;
        /// it is passed to each resource lookup rather than set on the thread.
        /// </summary>
        public static System.Globalization.CultureInfo currentCulture = null;
        /// <summary>
        /// Soft keyboard panel; its EnabledChanged event shrinks the list while the panel is shown.
        /// </summary>
        InputPanel inputPanel = new InputPanel();
        private System.Windows.Forms.ListView lvItems;
        private System.Windows.Forms.TextBox txtBarCode;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ComboBox cbQtty;
        private ImageButton.ImageButton btnAdd;
        private ImageButton.ImageButton btnOK;
        private ImageButton.ImageButton btnCancel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private MILabel.MILabel lblQtty;
        private MILabel.MILabel lblBarcode;
        private ImageButton.ImageButton btnDeleteRow;
        private System.Windows.Forms.MainMenu mainMenu1;
        private MILabel.MILabel lblQttyBarcode;
        private System.Windows.Forms.MenuItem mnuFileGroup;
        private System.Windows.Forms.MenuItem mnuExit;
        private System.Windows.Forms.MenuItem mnuAbout;
        private System.Windows.Forms.MenuItem mnuLanguageGroup;
        private System.Windows.Forms.MenuItem mnuLanguage;
        /// <summary>
        /// True after any row is added or deleted since the last successful save or file load;
        /// btnOK_Click and btnCancel_Click both read it.
        /// </summary>
        private bool dirty = false;
        /// <summary>
        /// Recorded by KeyDown so the KeyPress that follows knows whether the key was Enter.
        /// </summary>
        private bool enterIsPressed = false;
        /// <summary>
        /// Remembers which box had focus when the last character was buffered, so the timer tick
        /// can route that character.
        /// </summary>
        private Control keyEventSender;
        /// <summary>
        /// Restarted on every buffered character. If it fires 50 ms after the last one, the input
        /// is taken as hand typing; if Enter comes first, it is taken as a scanner read.
        /// </summary>
        private System.Windows.Forms.Timer barcodeSeriesTimer;
        /// <summary>
        /// Holds the characters since the last tick or Enter; the timer is enabled only after an
        /// append, so it is not empty when the tick reads it.
        /// </summary>
        private StringBuilder sbBarcodeSeries;

        public MainForm()
        {
#region set current culture
            // CreateSubKey opens the key, creating it when absent, so the first-run check below
            // reads an empty key rather than failing.
            RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\Telbebex\\TordeTra");
            // If no value record exists, it is first run
            if (key.GetValue("Language") == null)
            {
                if (platform == 2)
                    currentCulture = new System.Globalization.CultureInfo("be");
                else
                    currentCulture = new System.Globalization.CultureInfo("bg");
            }
            else
            {
                // The stored value is cast straight to int, so it has to be kept as a DWORD; 0 to
                // 2 map to a culture, and any other number falls back to the first culture of the
                // set.
                int lang = (int)key.GetValue("Language");

                if (platform == 1)
                    switch (lang)
                    {
                        case 0: currentCulture = new System.Globalization.CultureInfo("bg"); break;
                        case 1: currentCulture = new System.Globalization.CultureInfo("en"); break;
                        case 2: currentCulture = new System.Globalization.CultureInfo("ru"); break;
                        default: currentCulture = new System.Globalization.CultureInfo("bg"); break;
                    }
                else
                {
                    switch (lang)
                    {
                        case 0: currentCulture = new System.Globalization.CultureInfo("be"); break;
                        case 1: currentCulture = new System.Globalization.CultureInfo("et"); break;
                        case 2: currentCulture = new System.Globalization.CultureInfo("ro"); break;
                        default: currentCulture = new System.Globalization.CultureInfo("be"); break;
                    }
                }
            }
            key.Close();
            // Message strings come from the TordeTra.Main resources, while control properties come
            // from MainForm's own resources in InitializeComponent and RefreshUI.
            rm = new ResourceManager("TordeTra.Main", this.GetType().Assembly);
#endregion
            
            // Must follow the culture choice above, since every ApplyResources call inside reads
            // currentCulture.
            InitializeComponent();
            
            sbBarcodeSeries = new StringBuilder("");
            barcodeSeriesTimer = new System.Windows.Forms.Timer();
            // A key arriving within 50 ms restarts the count, so a scanner burst stays in the
            // buffer until Enter.
            barcodeSeriesTimer.Interval = 50;
            barcodeSeriesTimer.Tick += new EventHandler(BarcodeSeriesTimer_Tick);         
            
            inputPanel.EnabledChanged += new EventHandler(inputPanel_EnabledChanged);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
#region SelectLanguage
            // Checked again because the constructor only picks a default; on first run the
            // settings dialog lets the user choose before any rows are shown.
            RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\Telbebex\\TordeTra");
            // If no value record exists, it is first run, possibly after uninstalling old version
            if (key.GetValue("Language") == null)
            {
                SettingsForm sForm = new SettingsForm();
                sForm.ShowDialog();
                if (currentCulture != sForm.currentCulture)
                {
                    currentCulture = sForm.currentCulture;
                    // The controls were built with the default culture, so their resources are
                    // reapplied for the chosen one.
                    RefreshUI();
                }
            }
            key.Close();
#endregion SelectLanguage

#region check for midataColletor.txt file
            // Resuming is offered only when the file exists and the user answers Yes.
            if (File.Exists("\\TordeTra.txt") && 
                MessageBox.Show(rm.GetString("MB_RESUME", currentCulture), rm.GetString("MBC_ATTENTION", currentCulture),
                      MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                TextReader TR = null;
                try
                {
                    TR = File.OpenText("\\TordeTra.txt");
                    string s; //line
                    // Reading stops at end of file or at the first empty line. A line without a
                    // pipe throws on txtLine[1] and lands in the catch, with the rows before it
                    // already listed.
                    while ((s = TR.ReadLine()) != null && s != "")
                    {
                        string[] txtLine = s.Split('|');
                        // refreshUI false skips the per-row reset of the input boxes and the
                        // status label.
                        AddListViewItem(txtLine[0], txtLine[1],false);
                    }
                    ListViewSelectLastRow();
                    lblQttyBarcode.Text = "";
                    // AddListViewItem set dirty for each row, but the rows just read match the
                    // file, so nothing is unsaved.
                    dirty = false;
                }
                catch
                {
                    MessageBox.Show(rm.GetString("MB_INVALID_FILE_FORMAT", currentCulture), rm.GetString("MBC_ATTENTION", currentCulture),
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                finally
                {
                    if (TR != null)
                    {
                        TR.Dispose();
                        TR = null;
                    }
                }
            }
#endregion check for file midataColletor.txt

            cbQtty.Text = "1";
            txtBarCode.Focus();
            // Called directly so the list height matches the panel's current state before any
            // change event fires.
            inputPanel_EnabledChanged(sender, e);
        }

        #region MainForm_KeyDown
        /// <summary>
        /// KeyPreview is on, so this sees each key before the focused control does.
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
            enterIsPressed = (e.KeyCode == Keys.Return);
        }
        #endregion MainForm_KeyDown

        #region MainForm_KeyPress
        private void MainForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace is left to the focused control so it can edit its own text; every other
            // key is swallowed and placed by the form.
            if (e.KeyChar != (char)Keys.Back)
                e.Handled = true;
            else
            {
                e.Handled = false;
                return;
            }
            // Example: a scanner sends 1, 2, 3 and Enter less than 50 ms apart, so the timer is
            // still running at Enter and "123" is added as one row. Typed slowly, each digit is
            // placed by its own tick, and Enter finds the timer stopped and runs the Add button
            // instead.
            if (enterIsPressed)
            {
                if (barcodeSeriesTimer.Enabled) //read bar-series from barcode reader
                {
                    barcodeSeriesTimer.Enabled = false;
                    BarcodeReader_ReadNotify(sbBarcodeSeries.ToString());
                    sbBarcodeSeries.Remove(0, sbBarcodeSeries.Length);
                    txtBarCode.Text = "";
                    txtBarCode.Focus();
                }
                else
                    btnAdd_Click(sender, new EventArgs());
            }
            else
            {
                sbBarcodeSeries.Append(e.KeyChar.ToString());
                if (cbQtty.Focused)
                {
                    keyEventSender = cbQtty;
                }
                else
                {
                    keyEventSender = txtBarCode;
                }
                // Turning the timer off and on restarts the 50 ms countdown from this key.
                barcodeSeriesTimer.Enabled = false;
                barcodeSeriesTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Runs when no key followed within 50 ms. It writes the first buffered character to the
        /// box that had focus and discards the buffer, so a burst of several characters that ends
        /// without Enter keeps only its first character.
        /// </summary>
        private void BarcodeSeriesTimer_Tick(object sender, EventArgs e)
        {
            barcodeSeriesTimer.Enabled = false;
            char ch = sbBarcodeSeries[0];
            // The quantity box accepts only digits and a dot; any other character is dropped.
            bool IsNumeric = (ch >= '0' && ch <= '9') || ch == '.';
            if (keyEventSender == cbQtty)
            {
                if (IsNumeric)
                    cbQtty.Text += ch.ToString();
            }
            else
            {
                txtBarCode.Text += ch.ToString();
                // Moves the caret to the end so later characters follow the one just added.
                txtBarCode.SelectionStart = txtBarCode.Text.Length;
            }
            sbBarcodeSeries.Remove(0, sbBarcodeSeries.Length);
        }
        #endregion MainForm_KeyPress

        /// <summary>
        /// Adds a scanned barcode as a row and selects it.
        /// </summary>
        private void BarcodeReader_ReadNotify(string Barcode)
        {
            double qtty;
            
            try
            {
                qtty = double.Parse(txtBarCode.Text);
            }
            catch
            {
                // An empty or non-numeric quantity box counts as 1, as the box is reset after each row.
                if (!double.TryParse(cbQtty.Text, out qtty))
                    qtty = 1;
            }

            // Example: a parsed 2500 becomes 1, while 999.5 is kept.
            if (qtty >= 1000.0)
                qtty = 1;
            AddListViewItem(Barcode, qtty.ToString());
            ListViewSelectLastRow();
        }

        #region ListViewItem Manipulation
        /// <summary>
        /// Short form for interactive adds, which reset the input boxes afterwards.
        /// </summary>
        private void AddListViewItem(string barCode, string qtty)
        {
            AddListViewItem(barCode, qtty, true);
        }

        /// <summary>
        /// Appends a two-column row. When refreshUI is true, it also shows "barcode  x  quantity"
        /// in the status label, resets the quantity to 1, and clears and focuses the barcode box.
        /// The row is marked unsaved either way.
        /// </summary>
        private void AddListViewItem(string barCode, string qtty, bool refreshUI)
        {
            string[] s = { barCode, qtty };
            lvItems.Items.Add(new ListViewItem(s));
            if (refreshUI)
            {
                lblQttyBarcode.Text = barCode + "  x  " + qtty;
                lblQttyBarcode.Refresh();
                cbQtty.Text = "1";
                txtBarCode.Text = "";
                txtBarCode.Focus();
            }
            dirty = true;
        }

        /// <summary>
        /// Scrolls to, selects and focuses the last row; it does nothing on an empty list.
        /// </summary>
        private void ListViewSelectLastRow()
        {
            if (lvItems.Items.Count == 0)
                return;
            int index = lvItems.Items.Count - 1;
            lvItems.EnsureVisible(index);
            lvItems.Items[index].Selected = true;
            lvItems.Items[index].Focused = true;
        }

        #endregion ListViewItem Manipulation

        #region btnAdd_Click
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Quantity is checked before barcode, so with both boxes empty only the quantity
            // message appears. Neither value is parsed, so any non-blank text is stored as typed.
            if (cbQtty.Text.Trim() == "")
            {
                MessageBox.Show(rm.GetString("MB_NO_QTTY", currentCulture), rm.GetString("MBC_ERROR", currentCulture),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                cbQtty.Text = "1";
                cbQtty.Focus();
            }
            else
            {
                if (txtBarCode.Text.Trim() == "")
                {
                    MessageBox.Show(rm.GetString("MB_NO_BARCODE", currentCulture), rm.GetString("MBC_ERROR", currentCulture),
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    txtBarCode.Text = "";
                    txtBarCode.Focus();
                }
                else
                {
                    AddListViewItem(txtBarCode.Text, cbQtty.Text);
                    ListViewSelectLastRow();
                }
            }
        }
        #endregion btnAdd_Click

        #region btnDelete_Click
        private void btnDeleteRow_Click(object sender, EventArgs e)
        {
            if (lvItems.SelectedIndices.Count == 0)
            {
                MessageBox.Show(rm.GetString("MB_SELECT_ROW", currentCulture), rm.GetString("MBC_ATTENTION", currentCulture),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                txtBarCode.Focus();
            }
            else
            {
                if (MessageBox.Show(rm.GetString("MB_DELETE_ROW", currentCulture), rm.GetString("MBC_ATTENTION", currentCulture),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // Only the first selected row is removed, and the selection then moves to the
                    // last row.
                    lvItems.Items.RemoveAt(lvItems.SelectedIndices[0]);
                    ListViewSelectLastRow();
                    txtBarCode.Focus();
                    dirty = true;
                }
            }
        }
        #endregion btnDelete_Click

        #region btnOK_Click
        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty list is saved only after a change, which deletes the file of its rows.
            if (lvItems.Items.Count > 0 || dirty)
            {
                if (SaveItemsToFile())
                {
                    MessageBox.Show(rm.GetString("MB_SAVE", currentCulture), rm.GetString("MBC_INFORMATION", currentCulture), 
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    MessageBox.Show(rm.GetString("MB_SAVE_FILE_ERROR", currentCulture), rm.GetString("MBC_ERROR", currentCulture),
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            lblQttyBarcode.Text = "";
            txtBarCode.Focus();
        }

        /// <summary>
        /// Returns true when the file now matches the list. An empty list with an existing file
        /// deletes the file; otherwise the file is overwritten with one barcode|quantity line per
        /// row, and an empty list with no file yields an empty file. Any exception returns false
        /// and leaves dirty as it was.
        /// </summary>
        private bool SaveItemsToFile()
        {
            if (lvItems.Items.Count == 0 && File.Exists("\\TordeTra.txt"))
            {
                try
                {
                    File.Delete("\\TordeTra.txt");
                    dirty = false;
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                TextWriter TW = null;
                try
                {
                    TW = new StreamWriter("\\TordeTra.txt");

                    for (int i = 0; i < lvItems.Items.Count; i++)
                    {
                        // Fields are joined with "|" to match the Split that Load uses to read
                        // them back.
                        TW.WriteLine("{0}|{1}", lvItems.Items[i].SubItems[0].Text, 
                                                lvItems.Items[i].SubItems[1].Text);
                    }
                }
                catch
                {
                    return false;
                }
                finally
                {
                    if (TW != null)
                    {
                        TW.Dispose();
                        TW = null;
                    }
                }
                // Reached only after the writer is disposed in finally, so dirty is cleared once
                // the rows are flushed to the file.
                dirty = false;
                return true;
            }
        }
        #endregion btnOK_Click

        #region btnCancel_Click
        /// <summary>
        /// Also handles mnuExit. It asks before closing only when there are unsaved rows; answering
        /// No returns focus to the barcode box.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (dirty)
            {
                if (MessageBox.Show(rm.GetString("MB_EXIT", currentCulture), rm.GetString("MBC_ATTENTION", currentCulture), 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    this.Close();
                }
                else
                {
                    txtBarCode.Focus();
                }
            }
            else
                this.Close();
        }
        #endregion btnCancel_Click

        #region mnuAbout_Click
        private void mnuAbout_Click(object sender, EventArgs e)
        {
            AboutForm aForm = new AboutForm();
            // The soft keyboard is hidden before the about box opens, and the about box opens
            // non-modally.
            inputPanel.Enabled = false;
            aForm.Show();
        }
        #endregion mnuAbout_Click

        #region mnuLanguage_Click
        private void mnuLanguage_Click(object sender, EventArgs e)
        {
            SettingsForm sForm = new SettingsForm();
            // Only an OK result applies a change, and cultures are compared by LCID so choosing
            // the same language skips the refresh.
            if (sForm.ShowDialog() == DialogResult.OK)
            {
                if (currentCulture.LCID != sForm.currentCulture.LCID)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    currentCulture = sForm.currentCulture;
                    RefreshUI();
                    Cursor.Current = Cursors.Default;
                }
            }
        }
        #endregion mnuLanguage_Click

        /// <summary>
        /// The two heights differ by 38 pixels in both layouts (131 to 93 on platform 1, 115 to 77
        /// otherwise), taking that much off the list while the panel is up.
        /// </summary>
        private void inputPanel_EnabledChanged(object sender, EventArgs e)
        {
            if (platform == 1)
            {
                if (inputPanel.Enabled)
                {
                    lvItems.Height = 93;
                }
                else
                {
                    lvItems.Height = 131;
                }
            }
            else
            {
                if (inputPanel.Enabled)
                {
                    lvItems.Height = 77;
                }
                else
                {
                    lvItems.Height = 115;
                }
            }
        }

        #region Helper functions

        //props localization
        private void RefreshUI()
        {
            // Reapplies localized properties and button images for the current culture.
            // txtBarCode, cbQtty with its item list, pictureBox1 and lblQttyBarcode are not
            // reapplied here, so they keep what InitializeComponent loaded.
            System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            resourceManager.ApplyResources(this, "$this", currentCulture);
            resourceManager.ApplyResources(this.btnAdd, "btnAdd", currentCulture);
            this.btnAdd.Image = ((System.Drawing.Image)(resourceManager.GetObject("btnAdd.Image", currentCulture)));
            this.btnAdd.PushedImage = ((System.Drawing.Image)(resourceManager.GetObject("btnAdd.PushedImage", currentCulture)));
            resourceManager.ApplyResources(this.btnDeleteRow, "btnDeleteRow", currentCulture);
            this.btnDeleteRow.Image = ((System.Drawing.Image)(resourceManager.GetObject("btnDeleteRow.Image", currentCulture)));
            this.btnDeleteRow.PushedImage = ((System.Drawing.Image)(resourceManager.GetObject("btnDeleteRow.PushedImage", currentCulture)));
            resourceManager.ApplyResources(this.btnOK, "btnOK", currentCulture);
            this.btnOK.Image = ((System.Drawing.Image)(resourceManager.GetObject("btnOK.Image", currentCulture)));
            this.btnOK.PushedImage = ((System.Drawing.Image)(resourceManager.GetObject("btnOK.PushedImage", currentCulture)));
            resourceManager.ApplyResources(this.btnCancel, "btnCancel", currentCulture);
            this.btnCancel.Image = ((System.Drawing.Image)(resourceManager.GetObject("btnCancel.Image", currentCulture)));
            this.btnCancel.PushedImage = ((System.Drawing.Image)(resourceManager.GetObject("btnCancel.PushedImage", currentCulture)));
            resourceManager.ApplyResources(this.mainMenu1, "mainMenu1", currentCulture);
            resourceManager.ApplyResources(this.mnuFileGroup, "mnuFileGroup", currentCulture);
            resourceManager.ApplyResources(this.mnuExit, "mnuExit", currentCulture);
            resourceManager.ApplyResources(this.mnuLanguageGroup, "mnuLanguageGroup", currentCulture);
            resourceManager.ApplyResources(this.mnuLanguage, "mnuLanguage", currentCulture);
            resourceManager.ApplyResources(this.mnuAbout, "mnuAbout", currentCulture);
            resourceManager.ApplyResources(this.lblQtty, "lblQtty", currentCulture);
            resourceManager.ApplyResources(this.lblBarcode, "lblBarcode", currentCulture);
            resourceManager.ApplyResources(this.lvItems, "lvItems", currentCulture);
            resourceManager.ApplyResources(this.columnHeader1, "columnHeader1", currentCulture);
            resourceManager.ApplyResources(this.columnHeader2, "columnHeader2", currentCulture);
        }

        #endregion HelperFunctions

    #region IDisposable

        /// <summary>
        /// components stays null unless it is assigned, and in that case only the base form's
        /// disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

    #endregion Dispose

        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Every ApplyResources and GetString call here uses currentCulture, so the constructor has
        /// to set it first. KeyPreview routes keys to the form's handlers before the focused
        /// control, and mnuExit shares btnCancel_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.lvItems = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.txtBarCode = new System.Windows.Forms.TextBox();
            this.cbQtty = new System.Windows.Forms.ComboBox();
            this.btnAdd = new ImageButton.ImageButton();
            this.btnOK = new ImageButton.ImageButton();
            this.btnCancel = new ImageButton.ImageButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblQtty = new MILabel.MILabel();
            this.lblBarcode = new MILabel.MILabel();
            this.btnDeleteRow = new ImageButton.ImageButton();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mnuFileGroup = new System.Windows.Forms.MenuItem();
            this.mnuExit = new System.Windows.Forms.MenuItem();
            this.mnuLanguageGroup = new System.Windows.Forms.MenuItem();
            this.mnuLanguage = new System.Windows.Forms.MenuItem();
            this.mnuAbout = new System.Windows.Forms.MenuItem();
            this.lblQttyBarcode = new MILabel.MILabel();
            this.SuspendLayout();
            // 
            // lvItems
            // 
            resources.ApplyResources(this.lvItems, "lvItems", currentCulture);
            this.lvItems.Columns.Add(this.columnHeader1);
            this.lvItems.Columns.Add(this.columnHeader2);
            this.lvItems.FullRowSelect = true;
            this.lvItems.Name = "lvItems";
            this.lvItems.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1", currentCulture);
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2", currentCulture);
            // 
            // txtBarCode
            // 
            resources.ApplyResources(this.txtBarCode, "txtBarCode", currentCulture);
            this.txtBarCode.Name = "txtBarCode";
            // 
            // cbQtty
            // 
            resources.ApplyResources(this.cbQtty, "cbQtty", currentCulture);
            this.cbQtty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbQtty.Items.Add(resources.GetString("cbQtty.Items", currentCulture));
            this.cbQtty.Items.Add(resources.GetString("cbQtty.Items1", currentCulture));
            this.cbQtty.Items.Add(resources.GetString("cbQtty.Items2", currentCulture));
            this.cbQtty.Items.Add(resources.GetString("cbQtty.Items3", currentCulture));
            this.cbQtty.Items.Add(resources.GetString("cbQtty.Items4", currentCulture));
            this.cbQtty.Items.Add(resources.GetString("cbQtty.Items5", currentCulture));
            this.cbQtty.Items.Add(resources.GetString("cbQtty.Items6", currentCulture));
            this.cbQtty.Items.Add(resources.GetString("cbQtty.Items7", currentCulture));
            this.cbQtty.Items.Add(resources.GetString("cbQtty.Items8", currentCulture));
            this.cbQtty.Items.Add(resources.GetString("cbQtty.Items9", currentCulture));
            this.cbQtty.Items.Add(resources.GetString("cbQtty.Items10", currentCulture));
            this.cbQtty.Items.Add(resources.GetString("cbQtty.Items11", currentCulture));
            this.cbQtty.Items.Add(resources.GetString("cbQtty.Items12", currentCulture));
            this.cbQtty.Items.Add(resources.GetString("cbQtty.Items13", currentCulture));
            this.cbQtty.Items.Add(resources.GetString("cbQtty.Items14", currentCulture));
            this.cbQtty.Items.Add(resources.GetString("cbQtty.Items15", currentCulture));
            this.cbQtty.Items.Add(resources.GetString("cbQtty.Items16", currentCulture));
            this.cbQtty.Items.Add(resources.GetString("cbQtty.Items17", currentCulture));
            this.cbQtty.Items.Add(resources.GetString("cbQtty.Items18", currentCulture));
            this.cbQtty.Items.Add(resources.GetString("cbQtty.Items19", currentCulture));
            this.cbQtty.Items.Add(resources.GetString("cbQtty.Items20", currentCulture));
            this.cbQtty.Name = "cbQtty";
            // 
            // btnAdd
            // 
            this.btnAdd.Align = ImageButton.HAlignment.Center;
            resources.ApplyResources(this.btnAdd, "btnAdd", currentCulture);
            this.btnAdd.DisabledImage = null;
            this.btnAdd.DrawFrame = false;
            this.btnAdd.FrameColor = System.Drawing.Color.Black;
            this.btnAdd.HPadding = 0;
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image", currentCulture)));
            this.btnAdd.ImageContainer = null;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.PushedImage = ((System.Drawing.Image)(resources.GetObject("btnAdd.PushedImage", currentCulture)));
            this.btnAdd.Shadow = false;
            this.btnAdd.ShadowColor = System.Drawing.Color.Black;
            this.btnAdd.UseTransparency = false;
            this.btnAdd.VerticalAlign = ImageButton.VAlignment.Center;
            this.btnAdd.VPadding = 0;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnOK
            // 
            this.btnOK.Align = ImageButton.HAlignment.Center;
            resources.ApplyResources(this.btnOK, "btnOK", currentCulture);
            this.btnOK.DisabledImage = null;
            this.btnOK.DrawFrame = false;
            this.btnOK.FrameColor = System.Drawing.Color.Black;
            this.btnOK.HPadding = 0;
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image", currentCulture)));
            this.btnOK.ImageContainer = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.PushedImage = ((System.Drawing.Image)(resources.GetObject("btnOK.PushedImage", currentCulture)));
            this.btnOK.Shadow = false;
            this.btnOK.ShadowColor = System.Drawing.Color.Black;
            this.btnOK.UseTransparency = false;
            this.btnOK.VerticalAlign = ImageButton.VAlignment.Center;
            this.btnOK.VPadding = 0;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Align = ImageButton.HAlignment.Center;
            resources.ApplyResources(this.btnCancel, "btnCancel", currentCulture);
            this.btnCancel.DisabledImage = null;
            this.btnCancel.DrawFrame = false;
            this.btnCancel.FrameColor = System.Drawing.Color.Black;
            this.btnCancel.HPadding = 0;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image", currentCulture)));
            this.btnCancel.ImageContainer = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.PushedImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.PushedImage", currentCulture)));
            this.btnCancel.Shadow = false;
            this.btnCancel.ShadowColor = System.Drawing.Color.Black;
            this.btnCancel.UseTransparency = false;
            this.btnCancel.VerticalAlign = ImageButton.VAlignment.Center;
            this.btnCancel.VPadding = 0;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1", currentCulture);
            this.pictureBox1.Name = "pictureBox1";
            // 
            // lblQtty
            // 
            resources.ApplyResources(this.lblQtty, "lblQtty", currentCulture);
            this.lblQtty.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lblQtty.ImageContainer = this.pictureBox1;
            this.lblQtty.Name = "lblQtty";
            this.lblQtty.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblQtty.TextShadow = false;
            this.lblQtty.Transparent = true;
            // 
            // lblBarcode
            // 
            resources.ApplyResources(this.lblBarcode, "lblBarcode", currentCulture);
            this.lblBarcode.ImageContainer = this.pictureBox1;
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblBarcode.TextShadow = false;
            this.lblBarcode.Transparent = true;
            // 
            // btnDeleteRow
            // 
            this.btnDeleteRow.Align = ImageButton.HAlignment.Center;
            resources.ApplyResources(this.btnDeleteRow, "btnDeleteRow", currentCulture);
            this.btnDeleteRow.DisabledImage = null;
            this.btnDeleteRow.DrawFrame = false;
            this.btnDeleteRow.FrameColor = System.Drawing.Color.Black;
            this.btnDeleteRow.HPadding = 0;
            this.btnDeleteRow.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteRow.Image", currentCulture)));
            this.btnDeleteRow.ImageContainer = null;
            this.btnDeleteRow.Name = "btnDeleteRow";
            this.btnDeleteRow.PushedImage = ((System.Drawing.Image)(resources.GetObject("btnDeleteRow.PushedImage", currentCulture)));
            this.btnDeleteRow.Shadow = false;
            this.btnDeleteRow.ShadowColor = System.Drawing.Color.Black;
            this.btnDeleteRow.UseTransparency = false;
            this.btnDeleteRow.VerticalAlign = ImageButton.VAlignment.Center;
            this.btnDeleteRow.VPadding = 0;
            this.btnDeleteRow.Click += new System.EventHandler(this.btnDeleteRow_Click);
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.mnuFileGroup);
            this.mainMenu1.MenuItems.Add(this.mnuLanguageGroup);
            this.mainMenu1.MenuItems.Add(this.mnuAbout);
            // 
            // mnuFileGroup
            // 
            resources.ApplyResources(this.mnuFileGroup, "mnuFileGroup", currentCulture);
            this.mnuFileGroup.MenuItems.Add(this.mnuExit);
            // 
            // mnuExit
            // 
            resources.ApplyResources(this.mnuExit, "mnuExit", currentCulture);
            this.mnuExit.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // mnuLanguageGroup
            // 
            resources.ApplyResources(this.mnuLanguageGroup, "mnuLanguageGroup", currentCulture);
            this.mnuLanguageGroup.MenuItems.Add(this.mnuLanguage);
            // 
            // mnuLanguage
            // 
            resources.ApplyResources(this.mnuLanguage, "mnuLanguage", currentCulture);
            this.mnuLanguage.Click += new System.EventHandler(this.mnuLanguage_Click);
            // 
            // mnuAbout
            // 
            resources.ApplyResources(this.mnuAbout, "mnuAbout", currentCulture);
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // lblQttyBarcode
            // 
            resources.ApplyResources(this.lblQttyBarcode, "lblQttyBarcode", currentCulture);
            this.lblQttyBarcode.ImageContainer = this.pictureBox1;
            this.lblQttyBarcode.Name = "lblQttyBarcode";
            this.lblQttyBarcode.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblQttyBarcode.TextShadow = false;
            this.lblQttyBarcode.Transparent = true;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this", currentCulture);
            this.BackColor = System.Drawing.Color.White;
            this.ControlBox = false;
            this.Controls.Add(this.btnDeleteRow);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.cbQtty);
            this.Controls.Add(this.txtBarCode);
            this.Controls.Add(this.lvItems);
            this.Controls.Add(this.lblQttyBarcode);
            this.Controls.Add(this.lblQtty);
            this.Controls.Add(this.lblBarcode);
            this.Controls.Add(this.pictureBox1);
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainForm_KeyPress);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);

        }

        #endregion Windows Form Designer generated code
    }
}
