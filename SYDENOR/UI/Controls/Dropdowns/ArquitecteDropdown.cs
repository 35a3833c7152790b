/*
 * Drop-down filled from BasicInfo.ArquitecteList that writes its SelectedKey into the parent
 * view's MetadataDTO.Arquitecte whenever the selection changes.
 */
using Eto.Forms;
using SYDENOR.Branding;
using SYDENOR.UI.Views;
using System;

namespace SYDENOR.UI.Controls.Dropdowns
{
    internal class ArquitecteDropdown : DropDown
    {
        private readonly MainView _parent;

        public ArquitecteDropdown(MainView parent)
        {
            _parent = parent;

            foreach (var option in BasicInfo.ArquitecteList)
            {
                Items.Add(option);
            }

            // Index 0 requires ArquitecteList to hold at least one entry.
            SelectedIndex = 0;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // The DTO may not exist yet, so the write is skipped instead of throwing.
            if (_parent.MetadataDTO != null)
            {
                _parent.MetadataDTO.Arquitecte = SelectedKey;
            }
        }
    }
}
