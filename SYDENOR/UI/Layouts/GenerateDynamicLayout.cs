/*
 * Places the six generation and export buttons side by side in one row.
 */
using Eto.Forms;
using SYDENOR.UI.Controls.Buttons;
using SYDENOR.UI.Views;
using System.Collections.Generic;

namespace SYDENOR.UI.Layouts
{
    public class GenerateDynamicLayout : BaseDynamicLayout
    {
        public List<DynamicRow> Fields { get; set; }

        public GenerateDynamicLayout()
        {
            // Each control has `XScale` set, so Eto splits spare horizontal width among all six
            // buttons and they stretch together when the panel is resized. Removing `XScale` from
            // one button makes it keep its natural width while the others take the rest.
            Fields = new List<DynamicRow>()
            {
                new DynamicRow                {                    
                    new DynamicControl() { Control = new ExportIGESButton(MainView.Instance), XScale = true },
                    new DynamicControl() { Control = new ExportGeosButton(MainView.Instance), XScale = true },
                    new DynamicControl() { Control = new CreateRandomFileButton(MainView.Instance), XScale = true },
                    new DynamicControl() { Control = new PrintButton(MainView.Instance), XScale = true },
                    new DynamicControl() { Control = new BatchCopyButton(MainView.Instance), XScale = true },
                    new DynamicControl() { Control = new AppendButton(MainView.Instance), XScale = true }
                }
            };

            foreach (var field in Fields)
            {
                Rows.Add(field);
            }
        }
    }
}
