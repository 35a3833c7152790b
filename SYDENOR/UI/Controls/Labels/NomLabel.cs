/*
 * Right- and top-aligned label for form field names, 100 units wide by default so a column of
 * labels lines up.
 */
using Eto.Forms;

namespace SYDENOR.UI.Controls.Labels
{
    internal class NomLabel : Label
    {
        public NomLabel(string text, int width = 100)
        {
            Text = text;
            VerticalAlignment = VerticalAlignment.Top;
            TextAlignment = TextAlignment.Right;
            Width = width;
        }
    }
}
