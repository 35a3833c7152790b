/*
 * Button that delegates its click to Context.ExportIGES on the parent MainView, passing no path or
 * data from the button.
 */
using Eto.Forms;
using SYDENOR.UI.Views;
using System;

namespace SYDENOR.UI.Controls.Buttons
{
    internal class ExportIGESButton : BaseButton
    {
        public ExportIGESButton(MainView parent) : base(parent)
        {
            Text = "Export IGES";
        }

        protected override void OnClick(EventArgs e)
        {
            _parent.Context.ExportIGES();
        }
    }
}
