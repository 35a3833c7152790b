/*
 * Button captioned 'Elegir Layout', sized by BaseButton, whose OnClick override does not call the
 * base handler.
 */
using SYDENOR.UI.Views;
using System;

namespace SYDENOR.UI.Controls.Buttons
{
    internal class ChooseLayoutButton : BaseButton
    {
        public ChooseLayoutButton(MainView parent) : base(parent)
        {
            Text = "Elegir Layout";
        }

        protected override void OnClick(EventArgs e)
        {

        }
    }
}
