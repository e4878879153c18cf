/*
 * A UserControl that paints its image scaled by a zoom percentage, offset by AutoScrollPosition.
 * AutoScroll scrollbars are sized through AutoScrollMinSize, and DoubleBuffered painting is set in
 * InitializeComponent.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class ScrollablePictureBox : UserControl
{
    private Image image = null;
    /// <summary>
    /// Percentage where 100 is the natural size. For an 800 pixel wide image at zoom 50, the width
    /// is 800 / (100 / 50) = 400.
    /// </summary>
    private int zoom = 100;

    public Image Image
    {
        set
        {
            image = value;
            if (image != null)
            {
                AutoScrollMinSize = new Size(image.Width, image.Height);
            }
            Invalidate();

        }
        get { return image; }
    }

    public int Zoom
    {
        set
        {
            zoom = value;
            if (image != null)
            {
                AutoScrollMinSize = new Size((int)(image.Width / (100f / zoom)), (int)(image.Height / (100f / zoom)));
                Invalidate();
            }
        }
        get { return zoom; }
    }

    public ScrollablePictureBox()
        : base()
    {
        InitializeComponent();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        if (image != null)
        {
            // AutoScrollPosition turns negative as the view scrolls, so drawing at it shifts the
            // image up and left.
            e.Graphics.DrawImage(this.image,
            new RectangleF(AutoScrollPosition.X, AutoScrollPosition.Y, image.Width / (100f / zoom), image.Height / (100f / zoom)));
        }
        base.OnPaint(e);
    }

    /// <summary>
    /// Not calling the base keeps the wheel from scrolling the view and from raising MouseWheel.
    /// </summary>
    protected override void OnMouseWheel(MouseEventArgs e)
    {

    }

    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
        this.SuspendLayout();
        // 
        // ScrollablePictureBox
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoScroll = true;
        this.DoubleBuffered = true;
        this.Name = "ScrollablePictureBox";
        this.ResumeLayout(false);

    }
    #endregion
}
