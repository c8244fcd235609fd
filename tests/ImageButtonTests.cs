/*
 * Checks how ImageButton paints by rendering it into a bitmap on a lime form with a white button
 * background, then sampling pixels or the bounding box of ink. A nested subclass exposes
 * OnMouseDown, so a test can press the button without real mouse input. The tests cover which
 * image shows in each state, key-colour transparency, text placement and padding, the shadow
 * offset and the frame drawn while pushed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace TordeTra.Tests
{
    public class ImageButtonTests
    {
        /// <summary>
        /// Named Button, it hides System.Windows.Forms.Button inside this class, so Button here
        /// means the subclass.
        /// </summary>
        class Button : ImageButton.ImageButton
        {
            public void Press() { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)); }
        }

        /// <summary>
        /// A lime form and a white button let pixel checks tell the parent's colour from the
        /// button's own.
        /// </summary>
        static Button OnForm(int width, int height)
        {
            Form form = new Form();
            form.BackColor = Color.Lime;
            Button button = new Button();
            button.SetBounds(20, 20, width, height);
            button.BackColor = Color.White;
            form.Controls.Add(button);
            return button;
        }

        [Fact]
        public void ImageFollowsTheState()
        {
            Button button = OnForm(30, 30);
            button.Image = Pixels.Filled(10, Color.Red);
            Assert.Equal(Color.Red.ToArgb(), Pixels.Draw(button).GetPixel(10, 10).ToArgb());
            int presses = 0;
            button.MouseDown += (sender, e) => presses++;
            // Pressing must still raise MouseDown once for handlers.
            button.Press();
            Assert.Equal(1, presses);
            // With no PushedImage, the pressed image is expected one pixel right and down: on a
            // 30-pixel button a centred 10-pixel image spans 10 to 19, so (10,10) turns white and
            // (20,20) turns red.
            Bitmap shifted = Pixels.Draw(button);
            Assert.Equal(Color.White.ToArgb(), shifted.GetPixel(10, 10).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), shifted.GetPixel(20, 20).ToArgb());
            // A PushedImage replaces the shifted image while pressed.
            button.PushedImage = Pixels.Filled(10, Color.Blue);
            Assert.Equal(Color.Blue.ToArgb(), Pixels.Draw(button).GetPixel(10, 10).ToArgb());
            button.DisabledImage = Pixels.Filled(10, Color.Green);
            // Disabled shows the DisabledImage, checked at its centre (15,15).
            button.Enabled = false;
            Assert.Equal(Color.Green.ToArgb(), Pixels.Draw(button).GetPixel(15, 15).ToArgb());
        }

        [Fact]
        public void KeyColourShowsTheContainerOrTheParentColour()
        {
            Button button = OnForm(30, 30);
            // An all-magenta image with one red pixel: the magenta must show through and the red
            // must stay opaque.
            button.Image = Pixels.Filled(30, Color.Magenta);
            ((Bitmap)button.Image).SetPixel(15, 15, Color.Red);
            button.UseTransparency = true;
            Bitmap noContainer = Pixels.Draw(button);
            Assert.Equal(Color.Lime.ToArgb(), noContainer.GetPixel(3, 3).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), noContainer.GetPixel(15, 15).ToArgb());
            // A container PictureBox with no image acts like no container: the parent's lime shows
            // through.
            button.ImageContainer = new PictureBox();
            Assert.Equal(Color.Lime.ToArgb(), Pixels.Draw(button).GetPixel(3, 3).ToArgb());

            // The container sits at (10,10) and the button at (20,20), so button pixel (0,0) reads
            // container pixel (10,10), which is yellow, and button pixel (3,3) reads the blue
            // pixel at (13,13).
            PictureBox container = new PictureBox();
            container.SetBounds(10, 10, 60, 60);
            container.Image = Pixels.Filled(60, Color.Yellow);
            ((Bitmap)container.Image).SetPixel(13, 13, Color.Blue);
            button.Parent.Controls.Add(container);
            button.ImageContainer = container;
            Bitmap overContainer = Pixels.Draw(button);
            Assert.Equal(Color.Yellow.ToArgb(), overContainer.GetPixel(0, 0).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), overContainer.GetPixel(3, 3).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), overContainer.GetPixel(15, 15).ToArgb());
        }

        [Fact]
        public void LinesFollowAlignmentAndPadding()
        {
            Button button = OnForm(80, 60);
            button.Text = "W";
            Rectangle centered = Pixels.Ink(Pixels.Draw(button), Pixels.Dark);
            // Left plus Right equals the width when the ink is centred; 3 pixels of slack
            // horizontally and 8 vertically.
            Assert.InRange(centered.Left + centered.Right - 80, -3, 3);
            Assert.InRange(centered.Top + centered.Bottom - 60, -8, 8);

            // The bar splits the text into lines, so two W lines take two to three times the
            // height of one.
            button.Text = "W|W";
            Rectangle twoLines = Pixels.Ink(Pixels.Draw(button), Pixels.Dark);
            Assert.InRange(twoLines.Height, 2 * centered.Height, 3 * centered.Height);

            button.HPadding = 6;
            button.VPadding = 4;
            button.Align = ImageButton.HAlignment.Left;
            button.VerticalAlign = ImageButton.VAlignment.Up;
            Rectangle topLeft = Pixels.Ink(Pixels.Draw(button), Pixels.Dark);
            // Left and Up put the ink at the padding, 6 and 4, with a few pixels allowed for glyph
            // bearings.
            Assert.InRange(topLeft.Left, 6, 9);
            Assert.InRange(topLeft.Top, 4, 9);

            button.Align = ImageButton.HAlignment.Right;
            button.VerticalAlign = ImageButton.VAlignment.Down;
            Rectangle bottomRight = Pixels.Ink(Pixels.Draw(button), Pixels.Dark);
            // Right and Down bound the ink by 80-6=74 and 60-4=56.
            Assert.InRange(bottomRight.Right, 70, 74);
            Assert.InRange(bottomRight.Bottom, 46, 56);
        }

        [Fact]
        public void ShadowLiesOnePixelBelowRight()
        {
            Button button = OnForm(60, 30);
            button.Text = "W";
            button.ShadowColor = Color.Red;
            Func<Color, bool> red = c => c.R > 128 && c.G < 128;
            // With Shadow off, no red appears even though ShadowColor is set.
            Assert.Equal(Rectangle.Empty, Pixels.Ink(Pixels.Draw(button), red));
            button.Shadow = true;
            Bitmap drawn = Pixels.Draw(button);
            Rectangle text = Pixels.Ink(drawn, Pixels.Dark), shadow = Pixels.Ink(drawn, red);
            // The shadow is the text offset by one pixel, so its extents end one pixel further
            // right and down.
            Assert.Equal(text.Right + 1, shadow.Right);
            Assert.Equal(text.Bottom + 1, shadow.Bottom);
        }

        [Fact]
        public void FrameOnlyWhilePushed()
        {
            Button button = OnForm(30, 20);
            button.DrawFrame = true;
            button.FrameColor = Color.Blue;
            // Not pushed: corner (29,19) has no frame colour.
            Assert.NotEqual(Color.Blue.ToArgb(), Pixels.Draw(button).GetPixel(29, 19).ToArgb());
            button.Press();
            Bitmap pushed = Pixels.Draw(button);
            // Pushed: opposite corners are both blue, so the frame runs along the full edges.
            Assert.Equal(Color.Blue.ToArgb(), pushed.GetPixel(0, 0).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), pushed.GetPixel(29, 19).ToArgb());
        }
    }
}
