/*
 * Drawable that paints a one-unit line through its middle, horizontal when at least as wide as
 * tall and vertical otherwise. It repaints when its colour, size or load state changes, so the
 * line follows the control as layouts stretch it.
 */
using Eto.Drawing;
using Eto.Forms;

namespace SYDENOR.UI.Controls.Other
{
    internal class Divider : Drawable
    {
        Color m_color;

        public Color Color
        {
            get { return m_color; }
            set
            {
                // An unchanged colour returns early to avoid a needless repaint.
                if (m_color == value) { return; }

                m_color = value;

                Invalidate();
            }
        }

        public Orientation Orientation
        {
            // A square control counts as horizontal, since equal width and height take the first
            // branch.
            get { return Width >= Height ? Orientation.Horizontal : Orientation.Vertical; }
        }

        public Divider()
        {
            m_color = Colors.DarkGray;

            Size = new Size(3, 3);
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);

            Invalidate();
        }

        protected override void OnLoadComplete(System.EventArgs e)
        {
            base.OnLoadComplete(e);

            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            PointF middle = new PointF(Size / 2);

            // For a 350 by 4 divider, middle is (175, 2), so it fills a strip 350 wide and 1 high
            // starting at y 2.
            e.Graphics.FillRectangle(Color, Orientation == Orientation.Horizontal ? new RectangleF(0, middle.Y, ClientSize.Width, 1) : new RectangleF(middle.X, 0, 1, ClientSize.Height));
        }
    }
}
