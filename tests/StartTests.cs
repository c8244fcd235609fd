/*
 * Checks MainForm's first state with stored index 1: Load opens no dialog, the quantity box offers
 * 21 choices with 1 shown, menu and column texts are English, the picture box has an image and the
 * barcode box has focus.
 */
using System.Windows.Forms;
using Xunit;

namespace TordeTra.Tests
{
    public class StartTests : FormTest
    {
        [Fact]
        public void StartsWithTheStoredLanguageAndTheResourcesLayout()
        {
            Assert.Empty(Start(f => f.Close()));
            ComboBox quantities = Get<ComboBox>("cbQtty");
            Assert.Equal(21, quantities.Items.Count);
            Assert.Equal("1", quantities.Text);
            Assert.Equal(new[] { "File", "Settings", "About" }, new[] { Form.Menu.MenuItems[0].Text, Form.Menu.MenuItems[1].Text, Form.Menu.MenuItems[2].Text });
            Assert.Equal("Exit", Form.Menu.MenuItems[0].MenuItems[0].Text);
            Assert.Equal("Barcode", Get<ListView>("lvItems").Columns[0].Text);
            Assert.NotNull(Get<PictureBox>("pictureBox1").Image);
            Assert.Same(Get<TextBox>("txtBarCode"), Form.ActiveControl);
        }
    }
}
