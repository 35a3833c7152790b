/*
 * Button whose click passes the parent view's current MetadataDTO to Context.ApplyMetadata, so
 * whatever the bound form fields hold is applied.
 */
using SYDENOR.UI.Views;
using System;

namespace SYDENOR.UI.Controls.Buttons
{
    public class ApplyButton : BaseButton
    {
        public ApplyButton(MainView parent) : base(parent)
        {
            Text = "Aplicar Data";
        }

        protected override void OnClick(EventArgs e)
        {
            _parent.Context.ApplyMetadata(_parent.MetadataDTO);
        }
    }
}
