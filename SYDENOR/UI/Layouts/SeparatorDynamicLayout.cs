using Eto.Forms;
using SYDENOR.UI.Controls.Other;
using System.Collections.ObjectModel;

namespace SYDENOR.UI.Layouts
{
    public class SeparatorDynamicLayout : BaseDynamicLayout
    {
        /// <summary>
        /// A layout made of a single row that holds a labelled horizontal separator.
        /// </summary>
        public SeparatorDynamicLayout(string label)
        {
            // Rows is a live collection, so adding to this alias changes the layout itself.
            Collection<DynamicRow> rows = Rows;

            DynamicRow header = new DynamicRow();
            header.Add(new Separator(label));
            rows.Add(header);
        }
    }
}
