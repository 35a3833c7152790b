/*
 * Generate button that calls Context.CreateExcelMaterial on click; the caption alone does not tell
 * it apart from the other 'Generar' buttons.
 */
using SYDENOR.UI.Views;
using System;

namespace SYDENOR.UI.Controls.Buttons
{
    internal class ExcelMaterialButton : BaseButton
    {
        public ExcelMaterialButton(MainView parent) : base(parent)
        {
            Text = "Generar";
        }

        protected override void OnClick(EventArgs e)
        {
            _parent.Context.CreateExcelMaterial();
        }
    }
}
