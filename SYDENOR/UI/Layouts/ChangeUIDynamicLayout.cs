/*
 * Shows which workflow the panel is in, Brep or Block, followed by a row with a button for
 * switching it.
 */
using Eto.Forms;
using SYDENOR.Branding;
using SYDENOR.UI.Controls.Labels;
using SYDENOR.UI.Controls.Buttons;
using SYDENOR.UI.Views;
using System.Collections.Generic;
using SYDENOR.UI.Controls.Dropdowns;

namespace SYDENOR.UI.Layouts
{
    internal class ChangeUIDynamicLayout : BaseDynamicLayout
    {
        public List<DynamicRow> Fields { get; set; }
        public ChangeUIDynamicLayout()
        {
            // The caption reads `IsBrepBasedWorkflow` once, at construction. After the flag
            // changes, the text only updates when the whole content is rebuilt, for example
            // through `MainView.Rebuild`.
            Fields = new List<DynamicRow>() {
                new Eto.Forms.Label{Text = MainView.Instance.IsBrepBasedWorkflow ? "Brep Workflow" :  "Block Workflow"},
                new DynamicRow
                {
                    new NomLabel("Cambiar", 100),
                    new ChangeUIButton(MainView.Instance)
                }
            };

            foreach (var field in Fields)
            {
                Rows.Add(field);
            }
        }
        private Eto.Forms.Button ChangeUIButton()
        {
            return new ChangeUIButton(MainView.Instance);
        }
    }
}
