/*
 * Lays out a single row holding the print button for the main view. It uses the base spacing and
 * padding and has no bindings.
 */
using Eto.Forms;
using SYDENOR.UI.Controls.Buttons;
using SYDENOR.Branding;
using SYDENOR.UI.Views;
using System.Collections.Generic;

namespace SYDENOR.UI.Layouts
{
    public class BatchDynamicLayout : BaseDynamicLayout
    {
        public List<DynamicRow> Fields { get; set; }

        /// <summary>
        /// `MainView.Instance` must already be set, because the button receives it at construction.
        /// </summary>
        public BatchDynamicLayout()
        {
            Fields = new List<DynamicRow>() {
                new DynamicRow
                {
                    new PrintButton(MainView.Instance)
                }
        };

            foreach (var field in Fields)
            {
                Rows.Add(field);
            }
        }
    }
    
}
