/*
 * Drop-down filled once at construction from BasicInfo.LayoutOptions, with index 0 preselected, so
 * that list must not be empty.
 */
using Eto.Forms;
using SYDENOR.Branding;
using SYDENOR.UI.Views;

namespace SYDENOR.UI.Controls.Dropdowns
{
    internal class LayoutDropdown : DropDown
    {
        private readonly MainView _parent;

        public LayoutDropdown(MainView parent)
        {
            _parent = parent;

            foreach (var option in BasicInfo.LayoutOptions)
            {
                Items.Add(option);
            }

            SelectedIndex = 0;
        }
    }
}
