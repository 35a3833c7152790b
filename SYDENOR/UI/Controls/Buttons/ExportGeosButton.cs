/*
 * Button that delegates its click to Context.ExportGeos on the parent MainView; no path or data is
 * passed from the button itself.
 */
using Eto.Forms;
using SYDENOR.UI.Views;
using System;

namespace SYDENOR.UI.Controls.Buttons
{
    internal class ExportGeosButton : BaseButton
    {
        public ExportGeosButton(MainView parent) : base(parent)
        {
            Text = "Export Geos";
        }

        protected override void OnClick(EventArgs e)
        {
            _parent.Context.ExportGeos();         
        }

        
    }
}
