using System;
using System.Drawing;
using System.Windows.Forms;

namespace PersonsDatabase
{
    /// <summary>
    /// Shows a photo to crop: the user drags a rectangle on it, and OK keeps that part of the
    /// original image in Img, or the whole image when no rectangle was drawn.
    /// </summary>
    public partial class FormCropPhoto : Form
    {
        private Image _image;
        private Image _img;
        private Point _dragStart;
        private Rectangle _selection = Rectangle.Empty;

        public FormCropPhoto(Image image)
        {
            InitializeComponent();
            _image = image;
            // Zoom divides by its value, so it is set after the image.
            spbPhoto.Image = image;
            spbPhoto.Zoom = (int)nudZoom.Value;
            this.Text = Program.translator.GetTranslation("Crop photo");
            lblZoom.Text = Program.translator.GetTranslation("Zoom") + " %:";
            btnCancel.Text = Program.translator.GetTranslation("Cancel");
        }

        /// <summary>
        /// The cropped image, or null when the dialog was cancelled.
        /// </summary>
        public Image Img
        {
            get { return _img; }
        }

        private void nudZoom_ValueChanged(object sender, EventArgs e)
        {
            _selection = Rectangle.Empty;
            spbPhoto.Zoom = (int)nudZoom.Value;
        }

        private void spbPhoto_MouseDown(object sender, MouseEventArgs e)
        {
            _dragStart = e.Location;
            _selection = Rectangle.Empty;
            spbPhoto.Invalidate();
        }

        private void spbPhoto_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _selection = Rectangle.FromLTRB(Math.Min(_dragStart.X, e.X), Math.Min(_dragStart.Y, e.Y), Math.Max(_dragStart.X, e.X), Math.Max(_dragStart.Y, e.Y));
                spbPhoto.Invalidate();
            }
        }

        private void spbPhoto_Paint(object sender, PaintEventArgs e)
        {
            if (_selection != Rectangle.Empty)
                e.Graphics.DrawRectangle(Pens.Red, _selection);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The rectangle is in control coordinates: it is mapped back to image pixels through
            // the scroll position and the zoom, e.g. at 200% a 100 pixels wide rectangle is 50.
            Point scroll = spbPhoto.AutoScrollPosition;
            Rectangle whole = new Rectangle(0, 0, _image.Width, _image.Height);
            Rectangle crop = Rectangle.Intersect(whole, Rectangle.FromLTRB(
                (_selection.Left - scroll.X) * 100 / spbPhoto.Zoom, (_selection.Top - scroll.Y) * 100 / spbPhoto.Zoom,
                (_selection.Right - scroll.X) * 100 / spbPhoto.Zoom, (_selection.Bottom - scroll.Y) * 100 / spbPhoto.Zoom));
            if (crop.Width < 1 || crop.Height < 1)
                crop = whole;
            Bitmap img = new Bitmap(crop.Width, crop.Height);
            using (Graphics g = Graphics.FromImage(img))
                g.DrawImage(_image, new Rectangle(0, 0, crop.Width, crop.Height), crop, GraphicsUnit.Pixel);
            _img = img;
            DialogResult = DialogResult.OK;
        }
    }
}
