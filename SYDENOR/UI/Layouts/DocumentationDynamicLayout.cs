/*
 * Lays out three captioned rows, each holding a button for an Excel output: bounding boxes,
 * materials, and templates. All three buttons receive the main view.
 */
using Eto.Forms;
using SYDENOR.UI.Controls.Buttons;
using SYDENOR.UI.Controls.Labels;
using SYDENOR.UI.Views;
using System.Collections.Generic;

namespace SYDENOR.UI.Layouts
{
    public class DocumentationDynamicLayout : BaseDynamicLayout
    {
        public List<DynamicRow> Fields { get; set; }

        /// <summary>
        /// Every button takes `MainView.Instance`, so the main view must be created before this
        /// layout is.
        /// </summary>
        public DocumentationDynamicLayout()
        {
            Fields = new List<DynamicRow>() {

                new DynamicRow
                {
                    new NomLabel("Excel BBox", 100),
                    new ExcelBBoxButton(MainView.Instance)

                },
                new DynamicRow
                {
                    new NomLabel("Excel Material", 100),
                    new ExcelMaterialButton(MainView.Instance)

                },
                new DynamicRow
                {
                    new NomLabel("Excel Plantilles", 100),
                    new ExcelPlantillasButton(MainView.Instance)
                }
            };

            foreach (var field in Fields)
            {
                Rows.Add(field);
            }
        }
    }
}
