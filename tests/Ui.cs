using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TordeTra.Tests
{
    /// <summary>
    /// Drives a form as a person would under Mono: keys through the focused control's window
    /// procedure, clicks, and answers to the modal boxes and dialogs that open meanwhile.
    /// </summary>
    static class Ui
    {
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            } while (DateTime.Now < end);
        }

        /// <summary>Each character as WM_KEYDOWN and WM_CHAR to the focused control, pauseMs apart.</summary>
        public static void Type(Form form, string text, int pauseMs)
        {
            foreach (char c in text)
            {
                Control target = form.ActiveControl;
                Message down = Message.Create(target.Handle, 0x0100, (IntPtr)(c == '\r' ? (int)Keys.Return : char.ToUpper(c)), IntPtr.Zero);
                Message ch = Message.Create(target.Handle, 0x0102, (IntPtr)c, IntPtr.Zero);
                target.WindowTarget.OnMessage(ref down);
                target.WindowTarget.OnMessage(ref ch);
                Pump(pauseMs);
            }
        }

        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Runs act; every modal form that opens meanwhile is handed to answer. Returns what each
        /// showed: a message box's text, else the form's title.
        /// </summary>
        public static List<string> Modal(Action act, Action<Form> answer)
        {
            List<string> seen = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (sender, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (f.Modal && f.DialogResult == DialogResult.None)
                    {
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        seen.Add(text != null ? (string)text.GetValue(f) : f.Text);
                        answer(f);
                    }
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Dispose(); }
            return seen;
        }

        public static List<string> Modal(Action act, DialogResult reply)
        {
            return Modal(act, f => f.DialogResult = reply);
        }

        /// <summary>Picks the language at index in an open SettingsForm and presses its OK.</summary>
        public static Action<Form> ChooseLanguage(int index)
        {
            return f =>
            {
                f.Controls.OfType<ListBox>().Single().SelectedIndex = index;
                f.Controls.OfType<Button>().Single().PerformClick();
            };
        }
    }

    /// <summary>
    /// Each test runs in a temporary working directory, with the stored language set as it asks
    /// and restored afterwards.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        // Opened on each use: under Mono, MainForm closing its key closes every key on the path.
        protected static RegistryKey Key { get { return Registry.CurrentUser.CreateSubKey("Software\\Telbebex\\TordeTra"); } }
        private readonly object storedLanguage = Key.GetValue("Language");
        private readonly string oldDirectory = Directory.GetCurrentDirectory();
        private readonly string Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        protected MainForm Form;

        protected FormTest()
        {
            Directory.CreateDirectory(Dir);
            Directory.SetCurrentDirectory(Dir);
            Language = 1;
        }

        protected object Language
        {
            get { return Key.GetValue("Language"); }
            set
            {
                if (value == null)
                    Key.DeleteValue("Language", false);
                else
                    Key.SetValue("Language", value);
            }
        }

        /// <summary>Builds MainForm as Main does and shows it, answering what Load asks.</summary>
        protected List<string> Start(Action<Form> answer)
        {
            Form = new MainForm();
            List<string> seen = Ui.Modal(() => Form.Show(), answer);
            Ui.Pump(100);
            return seen;
        }

        protected T Get<T>(string name)
        {
            return Ui.Field<T>(Form, name);
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                f.Dispose();
            Directory.SetCurrentDirectory(oldDirectory);
            Directory.Delete(Dir, true);
            Language = storedLanguage;
            Key.Flush();
        }
    }

    /// <summary>Draws controls into bitmaps and finds what was drawn.</summary>
    static class Pixels
    {
        public static Bitmap Filled(int size, Color color)
        {
            Bitmap b = new Bitmap(size, size);
            using (Graphics g = Graphics.FromImage(b))
                g.Clear(color);
            return b;
        }

        public static Bitmap Draw(Control c)
        {
            Bitmap b = new Bitmap(c.Width, c.Height);
            c.DrawToBitmap(b, new Rectangle(0, 0, c.Width, c.Height));
            return b;
        }

        public static Rectangle Ink(Bitmap b, Func<Color, bool> isInk)
        {
            int left = b.Width, top = b.Height, right = -1, bottom = -1;
            for (int x = 0; x < b.Width; x++)
                for (int y = 0; y < b.Height; y++)
                    if (isInk(b.GetPixel(x, y)))
                    {
                        left = Math.Min(left, x); right = Math.Max(right, x);
                        top = Math.Min(top, y); bottom = Math.Max(bottom, y);
                    }
            return right < 0 ? Rectangle.Empty : Rectangle.FromLTRB(left, top, right + 1, bottom + 1);
        }

        public static bool Dark(Color c) { return c.R < 128 && c.G < 128 && c.B < 128; }
    }
}
