/*
 * Draws the control's text into an offscreen bitmap and copies that bitmap to the screen in one
 * step. With Transparent off, the background is the control's own BackColor. With it on, the
 * background is either the image of the linked PictureBox, placed by the difference between the
 * two controls' locations and the box's SizeMode, or else the parent's back colour. Every property
 * setter calls Invalidate, so the next paint shows the change, and each paint of the linked
 * PictureBox also repaints this control.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MILabel
{
    public partial class MILabel : Control
    {
        bool isTransparent = false;
        bool bDrawTextShadow = false;
        /// <summary>
        /// Picture box whose image shows behind the text when Transparent is true; assign it
        /// through ImageContainer so the Paint handler stays in step.
        /// </summary>
        PictureBox imageContainer = null;

        System.Drawing.ContentAlignment textAlign = System.Drawing.ContentAlignment.TopLeft;

        public bool Transparent
        {
            get { return this.isTransparent; }
            set
            {
                this.isTransparent = value;
                this.Invalidate();
            }
        }

        public bool TextShadow
        {
            get { return this.bDrawTextShadow; }
            set
            {
                this.bDrawTextShadow = value;
                this.Invalidate();
            }
        }

        public PictureBox ImageContainer
        {
            get { return this.imageContainer; }
            set
            {
                // Unhook the old box first, so it stops repainting this control; reassigning the
                // same box removes and re-adds the handler, leaving just one.
                if (this.imageContainer != null)
                    this.imageContainer.Paint -= ImageContainer_Paint;
                this.imageContainer = value;
                if (value != null)
                {
                    this.imageContainer.Paint += ImageContainer_Paint;
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// Repainting here keeps the copied slice of the picture box's image matched to what the
        /// box shows.
        /// </summary>
        private void ImageContainer_Paint(object sender, PaintEventArgs e)
        {
            this.Invalidate();
        }

        public System.Drawing.ContentAlignment TextAlign
        {
            get { return this.textAlign; }
            set
            {
                this.textAlign = value;
                Invalidate();
            }
        }

        public MILabel()
        {
            InitializeComponent();
        }  // End Constructor

        protected override void OnPaint(PaintEventArgs e)
        {
            // Background and text are composed in this bitmap, then drawn once to the screen at
            // the end.
            Bitmap b = new Bitmap(this.Width, this.Height);
            System.Drawing.Graphics gr = Graphics.FromImage(b);

            if (!this.Transparent)
            {
                gr.Clear(this.BackColor);
            }  // End if (!Transparent)
            else
            {
                if (this.imageContainer != null && this.imageContainer.Image != null)
                {
                    // Position of the picture box relative to this control, with both locations
                    // read in the same parent coordinates; box at (10,10) and label at (30,25)
                    // gives (-20,-15), so the image is drawn up and left and the part under the
                    // label lines up.
                    int imageX = this.imageContainer.Location.X - this.Location.X;
                    int imageY = this.imageContainer.Location.Y - this.Location.Y;

                    Rectangle destRect;
                    Rectangle sourceRect;

                    switch (this.imageContainer.SizeMode)
                    {
                        case PictureBoxSizeMode.Normal:
                            destRect = new Rectangle(imageX, imageY, imageContainer.Image.Width, imageContainer.Image.Height);
                            sourceRect = new Rectangle(0, 0, imageContainer.Image.Width, imageContainer.Image.Height);

                            gr.DrawImage(ImageContainer.Image, destRect, sourceRect, GraphicsUnit.Pixel);
                            break;
                        case PictureBoxSizeMode.CenterImage:
                            // Centres the image inside the box: a box 100 wide with an image 60
                            // wide gives offset 20, and an image wider than the box gives a
                            // negative offset.
                            int offsetX = (imageContainer.Width - imageContainer.Image.Width) / 2;
                            int offsetY = (imageContainer.Height - imageContainer.Image.Height) / 2;

                            destRect = new Rectangle(imageX + offsetX, imageY + offsetY, imageContainer.Image.Width, imageContainer.Image.Height);
                            sourceRect = new Rectangle(0, 0, imageContainer.Image.Width, imageContainer.Image.Height);

                            gr.DrawImage(ImageContainer.Image, destRect, sourceRect, GraphicsUnit.Pixel);
                            break;
                        default:
                            // Remaining size modes draw the whole image stretched over the box's
                            // full bounds.
                            destRect = new Rectangle(imageX, imageY, imageContainer.Width, imageContainer.Height);
                            sourceRect = new Rectangle(0, 0, imageContainer.Image.Width, imageContainer.Image.Height);

                            gr.DrawImage(ImageContainer.Image, destRect, sourceRect, GraphicsUnit.Pixel);
                            break;
                    }
                }  // End if (imageContainer != null)
                else
                {
                    // Without a picture box or its image, transparency means the parent's back
                    // colour, so a parent must exist.
                    gr.Clear(this.Parent.BackColor);
                }
            }  // End else

            float x;
            // Text is always drawn at the top edge; only the horizontal part of TextAlign is used.
            float y =  0;

            switch(this.TextAlign)
            {
                case System.Drawing.ContentAlignment.TopRight:
                    // A client width of 40 with text measuring 25 gives x = 15; TopCenter gives
                    // 7.5, and every other alignment starts at x = 0.
                    x = this.ClientSize.Width - e.Graphics.MeasureString(this.Text, this.Font).Width;
                    break;
                case System.Drawing.ContentAlignment.TopCenter:
                    x = (this.ClientSize.Width - e.Graphics.MeasureString(this.Text, this.Font).Width) / 2;
                    break;

                default:
                    x = 0;
                    break;
            }  // End switch(this.TextAlign)


            // The gray shadow is drawn first, one pixel right and down, so the real text drawn
            // next covers all of it except that offset edge.
            if (bDrawTextShadow)
                using (SolidBrush shadowBrush = new SolidBrush(Color.Gray))
                    gr.DrawString(this.Text, this.Font, shadowBrush, x + 1, y + 1);

            using (SolidBrush textBrush = new SolidBrush(this.ForeColor))
                gr.DrawString(this.Text, this.Font, textBrush, x, y);
            e.Graphics.DrawImage(b, 0, 0);

            base.OnPaint(e);
            b.Dispose();
            b = null;

            gr.Dispose();
            gr = null;
        }  // End Sub 

        /// <summary>
        /// Left empty so no background fill is painted, since OnPaint's bitmap covers the whole
        /// control.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // For transparency.
        }  // End Sub 
    }  // End Class 

}  // End Namespace
