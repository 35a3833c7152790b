/*
 * Generate button whose click calls CreateExcelBBox on the parent view's Context; it shares the
 * 'Generar' caption with the other Excel buttons.
 */
using SYDENOR.UI.Views;
using System;

namespace SYDENOR.UI.Controls.Buttons
{
    internal class ExcelBBoxButton : BaseButton
    {
        public ExcelBBoxButton(MainView parent) : base(parent)
        {
            Text = "Generar";
        }

        protected override void OnClick(EventArgs e)
        {
            _parent.Context.CreateExcelBBox();
        }
    }
}
