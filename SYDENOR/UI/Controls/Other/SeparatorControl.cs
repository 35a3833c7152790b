/*
 * DynamicLayout whose constructor only applies the given default spacing between cells and the
 * padding around its content.
 */
using Eto.Drawing;
using Eto.Forms;

namespace SYDENOR.UI.Controls.Other
{
    public class SeparatorControl : DynamicLayout
    {
        public SeparatorControl(Size defaultSpacing, Padding padding)
        {
            DefaultSpacing = defaultSpacing;
            Padding = padding;
        }
    }
}
