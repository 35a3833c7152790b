/*
 * Button whose click calls Context.CreateRandomFile on the parent MainView; OnClick skips the base
 * call, so Click subscribers are not notified.
 */
using SYDENOR.UI.Views;
using System;

namespace SYDENOR.UI.Controls.Buttons
{
    internal class CreateRandomFileButton : BaseButton
    {
        public CreateRandomFileButton(MainView parent) : base(parent)
        {
            Text = "Get Random file";
        }

        protected override void OnClick(EventArgs e)
        {
            _parent.Context.CreateRandomFile();
        }
    }
}
