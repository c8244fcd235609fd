/*
 * Checks MILabel painting by rendering it on a lime form with a white background, then sampling
 * pixels and ink bounds. Box places a banded 50 by 50 image in a 100 by 100 PictureBox at the form
 * origin and makes the label transparent over it. The sampled colour then shows which part of the
 * image the label takes for each size mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace TordeTra.Tests
{
    public class MILabelTests
    {
        static MILabel.MILabel OnForm(int x, int y, int width, int height)
        {
            Form form = new Form();
            form.BackColor = Color.Lime;
            MILabel.MILabel label = new MILabel.MILabel();
            label.SetBounds(x, y, width, height);
            label.BackColor = Color.White;
            form.Controls.Add(label);
            return label;
        }

        /// <summary>A 50x50 image in bands: red below x 10, green below 30, blue from 30.</summary>
        static PictureBox Box(MILabel.MILabel label, PictureBoxSizeMode mode)
        {
            // Each fill overwrites the one before it, which leaves red at x 0 to 9, lime at 10 to
            // 29 and blue at 30 to 49.
            Bitmap image = new Bitmap(50, 50);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.Blue);
                g.FillRectangle(Brushes.Lime, 0, 0, 30, 50);
                g.FillRectangle(Brushes.Red, 0, 0, 10, 50);
            }
            PictureBox box = new PictureBox();
            box.SetBounds(0, 0, 100, 100);
            box.SizeMode = mode;
            box.Image = image;
            label.Parent.Controls.Add(box);
            label.ImageContainer = box;
            label.Transparent = true;
            return box;
        }

        /// <summary>
        /// Label pixel (1,1) is form point (33,33). Normal: image x 33 is blue. CenterImage shifts
        /// the image by (100-50)/2=25, giving x 8, red. StretchImage doubles the image, giving x
        /// 16.5, lime.
        /// </summary>
        [Theory]
        [InlineData(PictureBoxSizeMode.Normal, "Blue")]
        [InlineData(PictureBoxSizeMode.CenterImage, "Red")]
        [InlineData(PictureBoxSizeMode.StretchImage, "Lime")]
        public void TransparentShowsThePartOfTheImageUnderIt(PictureBoxSizeMode mode, string colour)
        {
            MILabel.MILabel label = OnForm(32, 32, 30, 16);
            Box(label, mode);
            label.Text = "W";
            Bitmap drawn = Pixels.Draw(label);
            Assert.Equal(Color.FromName(colour).ToArgb(), drawn.GetPixel(1, 1).ToArgb());
            // Text stays at the left edge, within 3 pixels, while transparent.
            Assert.InRange(Pixels.Ink(drawn, Pixels.Dark).Left, 0, 3);
        }

        [Fact]
        public void WithoutImageItsOwnOrTheParentsColour()
        {
            // Without a container image, the label paints its own white, or the parent's lime when
            // it is transparent.
            MILabel.MILabel label = OnForm(0, 0, 30, 16);
            Assert.Equal(Color.White.ToArgb(), Pixels.Draw(label).GetPixel(1, 1).ToArgb());
            label.Transparent = true;
            Assert.Equal(Color.Lime.ToArgb(), Pixels.Draw(label).GetPixel(1, 1).ToArgb());
            label.ImageContainer = new PictureBox();
            Assert.Equal(Color.Lime.ToArgb(), Pixels.Draw(label).GetPixel(1, 1).ToArgb());
        }

        [Fact]
        public void TextAtTopLeftCentreOrRightWithShadow()
        {
            MILabel.MILabel label = OnForm(0, 0, 80, 30);
            label.Text = "W";
            Rectangle left = Pixels.Ink(Pixels.Draw(label), Pixels.Dark);
            // Default alignment puts the text near the top; TopRight keeps the same top.
            Assert.InRange(left.Top, 0, 6);
            label.TextAlign = ContentAlignment.TopCenter;
            Rectangle centre = Pixels.Ink(Pixels.Draw(label), Pixels.Dark);
            Assert.InRange(centre.Left + centre.Right - 80, -3, 3);
            label.TextAlign = ContentAlignment.TopRight;
            Rectangle right = Pixels.Ink(Pixels.Draw(label), Pixels.Dark);
            Assert.InRange(right.Right, 75, 80);
            Assert.Equal(left.Top, right.Top);

            label.TextAlign = ContentAlignment.TopLeft;
            label.ForeColor = Color.Red;
            // The shadow is grey: red text has no dark equal-channel pixels until TextShadow is
            // on, then the grey extents end one pixel right of and below the text.
            Func<Color, bool> gray = c => c.R == c.G && c.G == c.B && c.R < 200;
            Assert.Equal(Rectangle.Empty, Pixels.Ink(Pixels.Draw(label), gray));
            label.TextShadow = true;
            Rectangle shadow = Pixels.Ink(Pixels.Draw(label), gray);
            Assert.Equal(left.Bottom + 1, shadow.Bottom);
            Assert.Equal(left.Right + 1, shadow.Right);
        }

        [Fact]
        public void RepaintsWithThePictureBox()
        {
            MILabel.MILabel label = OnForm(10, 10, 30, 16);
            PictureBox box = Box(label, PictureBoxSizeMode.Normal);
            // The form is shown and pumped so real paint messages flow; refreshing the PictureBox
            // must then repaint the label too.
            label.Parent.Show();
            Ui.Pump(100);
            int paints = 0;
            label.Paint += (sender, e) => paints++;
            box.Refresh();
            Ui.Pump(100);
            Assert.True(paints > 0);
            label.Parent.Dispose();
        }
    }
}
