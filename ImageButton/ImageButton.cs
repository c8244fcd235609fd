/*
 * Draws a Windows Forms button from images and an optional multi-line caption, painting each frame
 * into an offscreen bitmap and then copying that bitmap to the screen in one call. Mouse down and
 * mouse up toggle a pushed flag and repaint, so OnPaint can choose the normal, pushed or disabled
 * image and shift the content when pushed. With UseTransparency on, the backdrop is copied from a
 * companion PictureBox's image and the colour of the button image's top-left pixel is keyed out.
 * Most property setters repaint only when the value changes; DrawFrame and FrameColor only store
 * the value.
 */
namespace ImageButton 
{
  using System;
  using System.Drawing;
  using System.Drawing.Imaging;
  using System.Windows.Forms;
  
  public enum HAlignment
  {
    Left,
    Center,
    Right
  }

  public enum VAlignment
  {
    Up,
    Center,
    Down
  }

  public class ImageButton : System.Windows.Forms.Control
  {
    /// <summary>
    /// Reused across paints and rebuilt only when the client size changes, so resizing costs one
    /// new bitmap.
    /// </summary>
    private System.Drawing.Bitmap m_bmpOffscreen;
    /// <summary>
    /// Set by OnMouseDown and cleared by OnMouseUp; it drives image choice, the one-pixel press
    /// shift and the frame.
    /// </summary>
    private bool bPushed;
    private Image image;
    private Image pushedImage;
    private Image disabledImage;
    /// <summary>
    /// Its image is drawn behind the button, offset by the difference between the two controls'
    /// Location values.
    /// </summary>
    private PictureBox imageContainer;
    private bool buseTransparency;
    private bool bDrawFrame;
    private Color m_frameColor = Color.Black;

      private HAlignment align = HAlignment.Center;
    private VAlignment vAlign = VAlignment.Center;
    private bool shadow=false;
    private Color shadowColor = Color.Black;
    private int hPadding = 0;
    private int vPadding = 0;

    public Image Image
    {
      get { return image; }
      set { 
	if (image!=value) {
	  image=value; 
	  Invalidate();
	}
      }
    }
    public Image PushedImage
    {
      get { return pushedImage; }
      set { 
	if (pushedImage!=value) {
	  pushedImage=value; 
	  Invalidate();
	}
      }
    }
    public Image DisabledImage
    {
      get { return disabledImage; }
      set { 
	if (disabledImage!=value) {
	  disabledImage=value; 
	  Invalidate();
	}
      }
    }
    public PictureBox ImageContainer
    {
      get { return imageContainer; }
      set { 
	if (imageContainer!=value) {
	  imageContainer=value; 
	  Invalidate();
	}
      }
    }
    public bool UseTransparency
    {
      get { return buseTransparency;}
      set {
	if (buseTransparency!=value) {
	  buseTransparency=value; 
	  Invalidate();
	}
      }
    }
    /// <summary>
    /// Setting this does not repaint, so a change shows only on the next paint.
    /// </summary>
    public bool DrawFrame
    {
      get {return bDrawFrame;}
      set { bDrawFrame=value;}
    }
    public Color FrameColor
    {
      get {return m_frameColor;}
      set { m_frameColor=value;}
    }
    public HAlignment Align {
      get {
	return align;
      }
      set {
	if (align != value) {
	  align = value;
	  Invalidate();
	}
      }
    }
     public VAlignment VerticalAlign {
      get {
	return vAlign;
      }
      set {
	if (vAlign != value) {
	  vAlign = value;
	  Invalidate();
	}
      }
    }
     public bool Shadow {
       get {
	 return shadow;
       }
       set {
	 if (shadow != value) {
	   shadow = value;
	   Invalidate();
	 }
       }
     }
     public Color ShadowColor {
       get {
	 return shadowColor;
       }
       set {
	 if (shadowColor != value) {
	   shadowColor = value;
	   Invalidate();
	 }
       }
     }
     public int HPadding {
       get {
	 return hPadding;
       }
       set {
	 if (hPadding != value) {
	   hPadding = value;
	   Invalidate();
	 }
       }
     }
     public int VPadding {
       get {
	 return vPadding;
       }
       set {
	 if (vPadding != value) {
	   vPadding = value;
	   Invalidate();
	 }
       }
     }
     public ImageButton()
	{
	  bPushed=false;
	  this.Size=new Size(21,21);
	}

    protected override void OnPaint(PaintEventArgs e)
    {
      // The old buffer is disposed before it is replaced, so one bitmap is held at a time.
      if (m_bmpOffscreen==null || m_bmpOffscreen.Width!=ClientSize.Width || m_bmpOffscreen.Height!=ClientSize.Height) {
	if (m_bmpOffscreen!=null) {
	  m_bmpOffscreen.Dispose();
	}
	m_bmpOffscreen = new System.Drawing.Bitmap(ClientSize.Width,ClientSize.Height);
      }
      Graphics OffScreen=Graphics.FromImage(m_bmpOffscreen);
      Rectangle dest;
      Image drawImage;
      if (UseTransparency==false) {
	OffScreen.Clear(BackColor);
      }
      else
	if (imageContainer!=null && imageContainer.Image!=null) {
	  int offsetX,offsetY;
	  offsetX=imageContainer.Location.X-this.Location.X;
	  offsetY=imageContainer.Location.Y-this.Location.Y;
	  OffScreen.DrawImage(imageContainer.Image, offsetX, offsetY);
	} else {
	  // Without a container or its image, the parent's back colour stands in for the backdrop.
	  OffScreen.Clear(Parent.BackColor);
	}
      // Disabled takes precedence over pushed, and both fall back to Image when their own image is
      // null.
      if (Enabled==false) {
	if (DisabledImage!=null) {
	  drawImage=DisabledImage;
	} else {
	  drawImage=Image;
	}
      } else   if (bPushed==true) {
	if (PushedImage!=null) {
	  drawImage=PushedImage;
	} else {
	  drawImage=Image;
	}
      } else {
	drawImage=Image;
      }
      if (drawImage != null) {
	//DrawImage
	int dx, dy;
	// Centres the image and ignores the padding properties; a 16-pixel image on a 21-pixel button
	// gives 5/2 = 2.
	dx=(Width-drawImage.Width)/2;
	dy=(Height-drawImage.Height)/2;
	
	if (!bPushed) {
	  dest=new Rectangle(dx,dy,drawImage.Width,drawImage.Height);
	} else {
	  // Without a PushedImage, the normal image moves one pixel right and down to suggest a press.
	  int padding= (PushedImage!=null) ? 0:1;
	  dest=new Rectangle(dx+padding,dy+padding,drawImage.Width,drawImage.Height);
	}

	if (UseTransparency) {
	  ImageAttributes imgAttr=new ImageAttributes();
	  // SetColorKey with equal low and high values makes only that exact colour transparent.
	  Color maskColor=GetImageBackgroundColor(drawImage);
	  imgAttr.SetColorKey(maskColor, maskColor); 
	  OffScreen.DrawImage(drawImage,dest,0,0,drawImage.Width,drawImage.Height,GraphicsUnit.Pixel,imgAttr);
	  imgAttr.Dispose();
	} else {
	  Rectangle source=new Rectangle(0,0,drawImage.Width,drawImage.Height);
	  OffScreen.DrawImage(drawImage,dest,source,GraphicsUnit.Pixel);
	}
      }
      DrawText(OffScreen);
      if (bPushed && DrawFrame) {
	Rectangle r=this.ClientRectangle;
	// DrawRectangle covers width+1 by height+1 pixels, so shrinking by one keeps the frame's right
	// and bottom edges inside the control.
	r.Width--;
	r.Height--;
	using (Pen framePen=new Pen(m_frameColor)) {
	  OffScreen.DrawRectangle(framePen,r);
	}
      }
      // Background erasing is suppressed by the empty OnPaintBackground, so this single copy
      // replaces the whole client area without flicker.
      e.Graphics.DrawImage(m_bmpOffscreen,0,0);
      OffScreen.Dispose();
      base.OnPaint(e);
    }
    protected override void OnPaintBackground(PaintEventArgs e) {

    }
    protected override void OnMouseDown(MouseEventArgs e) {
      bPushed=true;
      Invalidate();
      base.OnMouseDown(e);
    }
    protected override void OnMouseUp(MouseEventArgs e) {
      bPushed=false;
      Invalidate();
      base.OnMouseUp(e);
    }
    /// <summary>
    /// Copying into a Bitmap makes GetPixel available for any Image type.
    /// </summary>
    private Color GetImageBackgroundColor(Image image) {
      using (Bitmap bmp=new Bitmap(image)) {
	return bmp.GetPixel(0,0);
      }
    }
    private void DrawText(Graphics OffScreen) {
      if (Text=="") 
	return;
      Point TextOrigin=new Point();
      // With ClientSize 80x30, HPadding 4 and VPadding 2, text is laid out in (4,2,72,26).
      Rectangle r=new Rectangle(this.hPadding, this.vPadding, this.ClientSize.Width-2*hPadding, this.ClientSize.Height-2*vPadding);//Rectangle r does not contains right/bottom pixel in calculations. 
      Rectangle textClipBounds=new Rectangle(r.X, r.Y, r.Width, r.Height);
      // The clip grows by one pixel for the shadow offset and by one more for the pushed shift, so
      // neither is cut off at the right or bottom edge.
      if (shadow==true) {
	textClipBounds.Height++;
	textClipBounds.Width++;
      }
      if (bPushed) {
	textClipBounds.Height++;
	textClipBounds.Width++;
      }
      using (Region clip=new Region(textClipBounds)) {
	OffScreen.Clip=clip;
      }
      // A '|' in Text starts a new caption line.
      System.String[] multiline=this.Text.Split('|');
      for (int i =0; i< multiline.Length; i++) {
	SizeF charSize=OffScreen.MeasureString(multiline[i],this.Font);
	switch (align) {
	case HAlignment.Left:
	  TextOrigin.X=r.X;	
	  break;
	case HAlignment.Right:
	  TextOrigin.X=(r.X)+(r.Width)-(int) charSize.Width;
	  break;
	case HAlignment.Center:
	default:
	  TextOrigin.X=(r.X + (r.Width - (int) charSize.Width)/2);
	  break;
	}
	// The block height uses the current line's measured height times the line count.
	int hTotal=multiline.Length*(int) charSize.Height;
	switch (vAlign) {
	case VAlignment.Up:
	  TextOrigin.Y=r.Y+ i*(int) charSize.Height;
	  break;
	case VAlignment.Down:
	  TextOrigin.Y=r.Y+r.Height -hTotal+i*(int) charSize.Height;
	  break;
	case VAlignment.Center:
	default:
	  // With r.Y 2, height 26 and two 13-pixel lines, hTotal is 26, so the lines start at Y 2 and
	  // Y 15.
	  TextOrigin.Y=(r.Y+(r.Height-hTotal)/2+i*(int) charSize.Height);
	  break;
	}
	//Shake button when pushed
	int padding=(bPushed)?1:0;	
	// The shadow is drawn first, one pixel down and right, so the foreground text lands on top of
	// it.
	if (shadow==true) {//Add a shadow effect to text
	  SolidBrush sb = new SolidBrush(this.ShadowColor);
	  OffScreen.DrawString(multiline[i], this.Font,sb,  
			       new RectangleF(TextOrigin.X+padding+1, TextOrigin.Y+padding+1, charSize.Width, charSize.Height));
	  sb.Dispose();
	}
	SolidBrush b = new SolidBrush(this.ForeColor);
	OffScreen.DrawString(multiline[i], this.Font,b,  
			     new RectangleF(TextOrigin.X+padding, TextOrigin.Y+padding, charSize.Width, charSize.Height));
	b.Dispose();
      }
      // Clears the clip set above so later drawing on this Graphics, such as the frame, is not
      // confined to the text area.
      OffScreen.ResetClip();
    }

  }
}
