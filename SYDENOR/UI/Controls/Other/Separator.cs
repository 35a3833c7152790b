/*
 * Panel showing a caption followed by a divider that fills the rest of its 350-unit width. Text
 * and Color forward to the inner label and divider, so setting them updates the drawn controls
 * directly.
 */
using Eto.Drawing;
using Eto.Forms;

namespace SYDENOR.UI.Controls.Other
{
    internal class Separator : Panel
    {
        readonly Label m_label;
        readonly Divider m_divider;

        public string Text
        {
            get { return m_label.Text; }
            set { m_label.Text = value; }
        }

        public Color Color
        {
            get { return m_divider.Color; }
            set { m_divider.Color = value; }
        }

        public Separator(string text)
        {
            m_label = new Label();

            m_divider = new Divider
            {
                Color = Colors.DarkGray
            };

            Width = 350;
            Text = text;

            // Only the divider item expands, so the label keeps its natural width and the line
            // takes the remaining space; bottom alignment places the line near the label's bottom.
            Content = new StackLayout
            {
                Orientation = Orientation.Horizontal,
                VerticalContentAlignment = VerticalAlignment.Bottom,
                Spacing = 2,
                Items =
                {
                    m_label,
                    new StackLayoutItem(m_divider, true)
                }
            };
        }
    }
}
