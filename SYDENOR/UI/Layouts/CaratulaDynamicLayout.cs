/*
 * Shows a button for choosing a layout next to a dropdown whose selected key is bound both ways to
 * the `Layout` property of the main view's metadata object. Choosing an entry writes the key into
 * that object.
 */
using Eto.Forms;
using SYDENOR.Branding;
using SYDENOR.UI.Controls.Buttons;
using SYDENOR.UI.Controls.Dropdowns;
using SYDENOR.UI.Views;
using System.Collections.Generic;

namespace SYDENOR.UI.Layouts
{
    internal class CaratulaDynamicLayout : BaseDynamicLayout
    {
        public List<DynamicRow> Fields { get; set; }

        public CaratulaDynamicLayout()
        {
            Fields = new List<DynamicRow>() {
                new DynamicRow
                {
                    new ChooseLayoutButton(MainView.Instance),
                    LayoutBinding()
                }
        };

            foreach (var field in Fields)
            {
                Rows.Add(field);
            }
        }

        /// <summary>
        /// The binding uses property-name strings ("SelectedKey" and "Layout") and targets
        /// whichever `MetadataDTO` instance exists now. Assigning a new metadata object later
        /// leaves this dropdown bound to the old one.
        /// </summary>
        private DropDown LayoutBinding()
        {
            var dropDown = new LayoutDropdown(MainView.Instance);
            dropDown.Bind<string>(nameof(dropDown.SelectedKey), MainView.Instance.MetadataDTO, nameof(MainView.Instance.MetadataDTO.Layout), DualBindingMode.TwoWay);

            return dropDown;
        }
    }
    
}
