/*
 * Layout holding a single row with one Separator captioned by the given label, giving a one-row
 * section heading.
 */
using Eto.Forms;
using SYDENOR.UI.Controls.Other;

namespace SYDENOR.UI.Layouts
{
    public class SeparatorDynamicLayout : BaseDynamicLayout
    {
        public SeparatorDynamicLayout(string label)
        {
            DynamicRow header = new DynamicRow();
            header.Add(new Separator(label));
            Rows.Add(header);
        }
    }
}
