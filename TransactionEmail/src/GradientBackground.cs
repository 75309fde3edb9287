using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Transaction_Email
{
    /// <summary>
    /// Paints the dark gradient behind the forms' header panels, whose labels are white, bold and transparent.
    /// </summary>
    public static class GradientBackground
    {
        private static readonly Color _topColour = Color.FromArgb(0, 72, 140);
        private static readonly Color _bottomColour = Color.FromArgb(0, 36, 80);

        /// <summary>
        /// Gives the panel a gradient background image of the panel's size. It is called on every form paint, so a new
        /// image is made only when the panel has none of its size yet.
        /// </summary>
        /// <param name="panel">The header panel.</param>
        public static void PaintGradient(Panel panel)
        {
            Size size = panel.ClientSize;
            Image old = panel.BackgroundImage;
            if (size.Width <= 0 || size.Height <= 0 || (old != null && old.Size == size))
            {
                return;
            }
            Bitmap image = new Bitmap(size.Width, size.Height);
            image.Tag = typeof(GradientBackground);
            using (Graphics g = Graphics.FromImage(image))
            using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(Point.Empty, size), _topColour, _bottomColour, LinearGradientMode.Vertical))
            {
                g.FillRectangle(brush, 0, 0, size.Width, size.Height);
            }
            panel.BackgroundImageLayout = ImageLayout.Stretch;
            panel.BackgroundImage = image;
            // Only an image made here is freed: another may be shared.
            if (old != null && old.Tag == (object)typeof(GradientBackground))
            {
                old.Dispose();
            }
        }
    }
}
