/*
 * Base for the panel's section layouts: it sets shared spacing and padding, and supplies a
 * word-wrapping read-only label style that subclasses bind to data.
 */
using Eto.Drawing;
using Eto.Forms;
using SYDENOR.Branding;

namespace SYDENOR.UI.Layouts
{
    public abstract class BaseDynamicLayout : DynamicLayout
    {
        public BaseDynamicLayout()
        {
            DefaultSpacing = new Size(10, 10);
            // The bottom padding is 0, so sections stacked one under another are separated by the
            // next section's 15-unit top padding.
            Padding = new Padding(15, 15, 15, 0);
        }
        /// <summary>
        /// Returns a new label on each call. The placeholder text stays until a binding or caller
        /// sets `Text`.
        /// </summary>
        public Label CreateBaseLabel()
        {
            return new Label
            {
                VerticalAlignment = VerticalAlignment.Center,
                TextAlignment = TextAlignment.Left,
                TextColor = Branding.Colors.ReadOnlyLabels,
                Wrap = WrapMode.Word,
                Text = "This is a default text"
            };
        }
    }
}
