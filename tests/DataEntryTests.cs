/*
 * Drives MainForm's data entry with keystrokes, clicks and scripted answers to modal boxes, then
 * reads its private controls by field name to check rows, labels and the saved file. Each test
 * starts the form through FormTest.Start, which closes any dialog that Load opens unless the test
 * answers it. Each test runs in a fresh temporary directory, so no saved list exists unless the
 * test creates one. Rows turns the list view into barcode and quantity pairs for comparison.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using Xunit;

namespace TordeTra.Tests
{
    public class DataEntryTests : FormTest
    {
        const string SavedFile = "\\TordeTra.txt";

        string[][] Rows()
        {
            return Get<ListView>("lvItems").Items.Cast<ListViewItem>().Select(i => new[] { i.SubItems[0].Text, i.SubItems[1].Text }).ToArray();
        }

        /// <summary>
        /// A scan is the whole code with no pause between keys, ended by Enter.
        /// </summary>
        void Scan(string code)
        {
            Ui.Type(Form, code + "\r", 0);
        }

        [Fact]
        public void TypedSlowlyAndAddedGoesToTheList()
        {
            Start(f => f.Close());
            ComboBox quantity = Get<ComboBox>("cbQtty");
            // Keys 80 ms apart count as manual entry; the asserts expect the x in 2x5 to be
            // dropped, giving a quantity of 25.
            Ui.Type(Form, "771", 80);
            quantity.Focus();
            // Cleared first so the typed text replaces the default quantity.
            quantity.Text = "";
            Ui.Type(Form, "2x5", 80);
            Ui.Click(Get<Control>("btnAdd"));
            Assert.Equal(new[] { new[] { "771", "25" } }, Rows());
            Assert.Equal("771  x  25", Get<Control>("lblQttyBarcode").Text);
            // After an add, the quantity resets to 1 and the barcode box empties for the next
            // item.
            Assert.Equal("1", quantity.Text);
            Assert.Equal("", Get<TextBox>("txtBarCode").Text);

            // A slowly typed code followed by Enter alone is also added.
            Ui.Type(Form, "9", 80);
            Ui.Type(Form, "\r", 80);
            Assert.Equal("9", Rows()[1][0]);
        }

        [Fact]
        public void AddWithAnEmptyBoxSaysWhichOne()
        {
            Start(f => f.Close());
            // Enter with an empty barcode box raises one message box naming that box.
            Assert.Equal(new[] { "Enter a barcode." }, Ui.Modal(() => Ui.Type(Form, "\r", 80), DialogResult.OK));
            // A quantity of only a space counts as empty even with a barcode present.
            Get<ComboBox>("cbQtty").Text = " ";
            Get<TextBox>("txtBarCode").Text = "5";
            Assert.Equal(new[] { "Enter a quantity." }, Ui.Modal(() => Ui.Click(Get<Control>("btnAdd")), DialogResult.OK));
            Assert.Empty(Rows());
        }

        [Fact]
        public void ScannerReadAddsTheWholeCode()
        {
            Start(f => f.Close());
            Get<ComboBox>("cbQtty").Text = "3";
            Scan("4006381333931");
            Assert.Equal(new[] { new[] { "4006381333931", "3" } }, Rows());
            // The newly added row is expected to be selected.
            Assert.True(Get<ListView>("lvItems").Items[0].Selected);
            // A quantity that is not a number falls back to 1 instead of blocking the scan.
            Get<ComboBox>("cbQtty").Text = "..";
            Scan("5");
            Assert.Equal(new[] { "5", "1" }, Rows()[1]);
        }

        [Fact]
        public void ScannerReadTakesTheBarcodeBoxNumberBelow1000AsQuantity()
        {
            Start(f => f.Close());
            // Slowly typed digits before a scan: 12 is below 1000, so it becomes the next row's
            // quantity; 1000 is not, so row 222 gets the default 1.
            Ui.Type(Form, "12", 80);
            Scan("111");
            Ui.Type(Form, "1000", 80);
            Scan("222");
            Assert.Equal(new[] { new[] { "111", "12" }, new[] { "222", "1" } }, Rows());
        }

        [Fact]
        public void DeleteAsksThenRemovesTheSelectedRowAndSelectsTheLast()
        {
            Start(f => f.Close());
            Scan("1");
            Scan("2");
            Scan("3");
            ListView items = Get<ListView>("lvItems");
            items.Items[0].Selected = true;
            // Clears the selection on the third row so that only the first row is selected when
            // Delete is pressed.
            items.Items[2].Selected = false;
            Assert.Equal(new[] { "Delete the selected row?" }, Ui.Modal(() => Ui.Click(Get<Control>("btnDeleteRow")), DialogResult.Yes));
            Assert.Equal(new[] { "2", "3" }, Rows().Select(r => r[0]));
            // Removing row 1 of 3 leaves two rows, and the last one, index 1, is selected.
            Assert.True(items.Items[1].Selected);

            items.SelectedItems.Cast<ListViewItem>().ToList().ForEach(i => i.Selected = false);
            // With nothing selected, Delete shows only a prompt and removes nothing.
            Assert.Equal(new[] { "Select a row." }, Ui.Modal(() => Ui.Click(Get<Control>("btnDeleteRow")), DialogResult.OK));
            Assert.Equal(2, Rows().Length);
        }

        [Fact]
        public void OkSavesOneLinePerRow()
        {
            Start(f => f.Close());
            Scan("111");
            Scan("222");
            Assert.Equal(new[] { "The list is saved." }, Ui.Modal(() => Ui.Click(Get<Control>("btnOK")), DialogResult.OK));
            // Each row is saved as barcode|quantity, one line per row.
            Assert.Equal(new[] { "111|1", "222|1" }, File.ReadAllLines(SavedFile));
            // Deleting both rows and saving again is expected to remove the file rather than write
            // an empty one.
            Ui.Modal(() => Ui.Click(Get<Control>("btnDeleteRow")), DialogResult.Yes);
            Ui.Modal(() => Ui.Click(Get<Control>("btnDeleteRow")), DialogResult.Yes);
            Assert.Equal(new[] { "The list is saved." }, Ui.Modal(() => Ui.Click(Get<Control>("btnOK")), DialogResult.OK));
            Assert.False(File.Exists(SavedFile));
            // Cancel right after a save asks nothing and disposes the form.
            Assert.Empty(Ui.Modal(() => Ui.Click(Get<Control>("btnCancel")), DialogResult.No));
            Assert.True(Form.IsDisposed);
        }

        [Fact]
        public void SaveFailureIsReported()
        {
            // A directory with the file's name makes the write fail.
            Directory.CreateDirectory(SavedFile);
            Start(f => f.Close());
            Scan("111");
            Assert.Equal(new[] { "The file could not be saved." }, Ui.Modal(() => Ui.Click(Get<Control>("btnOK")), DialogResult.OK));
        }

        [Fact]
        public void StartResumesTheSavedList()
        {
            // A file present at start makes Load ask to resume; Yes fills the list from it.
            File.WriteAllLines(SavedFile, new[] { "111|2", "222|3" });
            Assert.Equal(new[] { "An unsaved list was found. Load it?" }, Start(f => f.DialogResult = DialogResult.Yes));
            Assert.Equal(new[] { new[] { "111", "2" }, new[] { "222", "3" } }, Rows());
            Assert.Empty(Ui.Modal(() => Ui.Click(Get<Control>("btnCancel")), DialogResult.No));
        }

        [Fact]
        public void ResumeStopsAtALineWithoutSeparator()
        {
            File.WriteAllLines(SavedFile, new[] { "111|2", "bad", "222|3" });
            // Loading stops at the first line without |: earlier rows stay, later ones are
            // dropped, and an error box follows the prompt.
            Assert.Equal(new[] { "An unsaved list was found. Load it?", "Invalid file format." }, Start(f => f.DialogResult = DialogResult.Yes));
            Assert.Equal(new[] { new[] { "111", "2" } }, Rows());
        }

        [Fact]
        public void ExitAsksOnlyWithUnsavedChanges()
        {
            Start(f => f.Close());
            Scan("111");
            // No keeps the form open; the Exit menu item then asks again, and Yes closes it.
            Assert.Equal(new[] { "The list is not saved. Exit?" }, Ui.Modal(() => Ui.Click(Get<Control>("btnCancel")), DialogResult.No));
            Assert.False(Form.IsDisposed);
            Ui.Modal(Form.Menu.MenuItems[0].MenuItems[0].PerformClick, DialogResult.Yes);
            Assert.True(Form.IsDisposed);
        }

        [Fact]
        public void AboutHidesTheKeyboardAndOpensModeless()
        {
            Start(f => f.Close());
            Get<InputPanel>("inputPanel").Enabled = true;
            // No modal form is seen, so About opens modeless; opening it hides the keyboard.
            Assert.Empty(Ui.Modal(Form.Menu.MenuItems[2].PerformClick, f => f.Close()));
            Assert.False(Get<InputPanel>("inputPanel").Enabled);
            Form about = Application.OpenForms.OfType<AboutForm>().Single();
            Assert.Contains("2.00.001", about.Controls.OfType<Label>().Single().Text);
            Assert.False(about.Modal);
        }

        [Theory]
        [InlineData(1, 93, 131)]
        [InlineData(2, 77, 115)]
        public void SoftKeyboardShortensTheList(int platform, int shown, int hidden)
        {
            // The list height depends on platform and keyboard state, for example 131 hidden and
            // 93 shown on platform 1. platform is static, so finally resets it to 1 for later
            // tests.
            MainForm.platform = platform;
            try
            {
                Start(f => f.Close());
                ListView items = Get<ListView>("lvItems");
                InputPanel panel = Get<InputPanel>("inputPanel");
                Assert.Equal(hidden, items.Height);
                panel.Enabled = true;
                Assert.Equal(shown, items.Height);
                panel.Enabled = false;
                Assert.Equal(hidden, items.Height);
            }
            finally { MainForm.platform = 1; }
        }
    }
}
