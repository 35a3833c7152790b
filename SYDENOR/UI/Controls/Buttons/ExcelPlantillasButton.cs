/*
 * Generate button that hands its click straight to Context.CreateExcelPlantillas on the parent
 * view, passing no arguments from the form.
 */
using SYDENOR.UI.Views;
using System;

namespace SYDENOR.UI.Controls.Buttons
{
    internal class ExcelPlantillasButton : BaseButton
    {
        public ExcelPlantillasButton(MainView parent) : base(parent)
        {
            Text = "Generar";
        }

        protected override void OnClick(EventArgs e)
        {
            _parent.Context.CreateExcelPlantillas();
        }
    }
}
