/*
 * Drop-down filled from BasicInfo.DibuixatOptions that copies its SelectedKey into the parent
 * view's MetadataDTO.Dibuixat on every selection change.
 */
using Eto.Forms;
using SYDENOR.Branding;
using SYDENOR.UI.Views;
using System;
using static SYDENOR.Branding.BasicInfo;

namespace SYDENOR.UI.Controls.Dropdowns
{
    internal class DibuixatDropdown : DropDown
    {
        private readonly MainView _parent;

        public DibuixatDropdown(MainView parent)
        {
            _parent = parent;

            foreach (var option in DibuixatOptions)
            {
                Items.Add(option);
            }

            // Index 1 preselects the second option, so DibuixatOptions must hold at least two
            // entries.
            SelectedIndex = 1;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // Calling the base first keeps SelectedIndexChanged subscribers notified before the
            // DTO is written.
            base.OnSelectedIndexChanged(e);
            if (_parent.MetadataDTO != null)
            {
                _parent.MetadataDTO.Dibuixat = SelectedKey;
            }
        }
    }
}
