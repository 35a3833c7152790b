/*
 * Fixed-width, left-aligned, vertically centred label drawn in a 13-point default system font and
 * a fixed custom colour.
 */
using Eto.Drawing;
using Eto.Forms;
using Rhino.UI.Controls;

namespace SYDENOR.UI.Controls.Labels
{
    internal class VersionLabel : Label
    {
        public VersionLabel(string text)
        {
            // Rhino panel colour styling is turned off first so it does not override the TextColor
            // set below.
            RhinoLayout.DisablePanelColorStyling(this, RhinoLayout.DisablePanelColorStylingProperty.All);
            Text = text;
            Font = SystemFonts.Default(13);
            TextColor = Color.FromArgb(220, 5, 38, 255);
            TextAlignment = TextAlignment.Left;
            VerticalAlign = VerticalAlign.Middle;
            Width = 50;
        }
    }
}
