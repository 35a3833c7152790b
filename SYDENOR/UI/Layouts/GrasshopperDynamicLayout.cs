/*
 * Builds three captioned rows whose buttons each receive the main view and a path. The path is the
 * file name from the branding table for a given key, with "\Resources\" placed in front of it.
 */
using Eto.Forms;
using SYDENOR.UI.Controls.Buttons;
using SYDENOR.UI.Controls.Labels;
using SYDENOR.UI.Views;
using System.Collections.Generic;

namespace SYDENOR.UI.Layouts
{
    /// <summary>
    /// Each button runs a Grasshopper definition resolved from the branding file table.
    /// </summary>
    public class GrasshopperDynamicLayout : BaseDynamicLayout
    {
        public List<DynamicRow> Fields { get; set; }

        public GrasshopperDynamicLayout()
        {
            // The file table is read once, at construction. Changing an entry afterwards does not
            // affect buttons that already exist.
            Fields = new List<DynamicRow>() {
                new DynamicRow
                {
                    new NomLabel("Codificació", 100),
                    new RunDefinitionButton(MainView.Instance, "\\Resources\\" + Branding.BasicInfo.GrasshopperFiles["Codificacio_R7"])
                },
                new DynamicRow
                {
                    new NomLabel("Create BBox", 100),
                    new GHPlayerButton(MainView.Instance, "\\Resources\\" + Branding.BasicInfo.GrasshopperFiles["CreateBBox_R7"]),
                },
                new DynamicRow
                {
                    new NomLabel("Trobar materials", 100),
                    new GetMaterialsButton(MainView.Instance, "\\Resources\\" + Branding.BasicInfo.GrasshopperFiles["GetMaterials_R7"]),
                }

            };

            foreach (var field in Fields)
            {
                Rows.Add(field);
            }
        }
    }
}
