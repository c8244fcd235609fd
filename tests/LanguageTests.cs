/*
 * Checks how MainForm picks and changes its culture from the stored Language index, set through
 * FormTest's registry key, and through SettingsForm. The static platform value selects which
 * culture list applies, so tests that change it reset it in finally.
 */
using System.Windows.Forms;
using Xunit;

namespace TordeTra.Tests
{
    public class LanguageTests : FormTest
    {
        /// <summary>
        /// Index 9 is outside the three-entry list and is expected to give bg; on platform 2, index
        /// 1 is et, shown with English menu text.
        /// </summary>
        [Theory]
        [InlineData(1, 2, "ru", "Файл")]
        [InlineData(1, 9, "bg", "Файл")]
        [InlineData(2, 1, "et", "File")]
        public void StoredIndexPicksThePlatformsCulture(int platform, int index, string culture, string fileMenu)
        {
            MainForm.platform = platform;
            Language = index;
            try { Start(f => f.Close()); }
            finally { MainForm.platform = 1; }
            Assert.Equal(culture, MainForm.currentCulture.Name);
            Assert.Equal(fileMenu, Form.Menu.MenuItems[0].Text);
        }

        [Fact]
        public void FirstRunAsksOnceAndStoresTheChoice()
        {
            // With no stored value, the first start opens SettingsForm once and stores the choice;
            // a second start asks nothing and reuses it.
            Language = null;
            Assert.Single(Start(Ui.ChooseLanguage(2)));
            Assert.Equal(2, Language);
            Assert.Equal("Выход", Form.Menu.MenuItems[0].MenuItems[0].Text);
            Assert.Equal("Добавить", Get<Control>("btnAdd").Text);
            Form.Dispose();

            Assert.Empty(Start(f => f.Close()));
            Assert.Equal("ru", MainForm.currentCulture.Name);
            Assert.Equal("Выход", Form.Menu.MenuItems[0].MenuItems[0].Text);
        }

        [Fact]
        public void LanguageMenuRelabelsTheFormAndItsMessages()
        {
            Start(f => f.Close());
            MenuItem language = Form.Menu.MenuItems[1].MenuItems[0];
            ImageButton.ImageButton add = Get<ImageButton.ImageButton>("btnAdd");
            System.Drawing.Image oldImage = add.Image;
            Ui.Modal(language.PerformClick, Ui.ChooseLanguage(0));
            // A new image is what repaints the button with its new text.
            Assert.NotSame(oldImage, add.Image);
            Assert.Equal("Добави", add.Text);
            Assert.Equal(0, Language);
            Assert.Equal("Относно", Form.Menu.MenuItems[2].Text);
            Assert.Equal("Баркод", Get<ListView>("lvItems").Columns[0].Text);
            Assert.Equal(new[] { "Изберете ред." }, Ui.Modal(() => Ui.Click(Get<Control>("btnDeleteRow")), DialogResult.OK));

            // Picking the culture already in use is expected to leave the form untouched, and
            // closing the dialog without OK keeps bg.
            Form.Text = "unchanged";
            Ui.Modal(language.PerformClick, Ui.ChooseLanguage(0));
            Assert.Equal("unchanged", Form.Text);
            Ui.Modal(language.PerformClick, f => f.Close());
            Assert.Equal("bg", MainForm.currentCulture.Name);
        }
    }
}
