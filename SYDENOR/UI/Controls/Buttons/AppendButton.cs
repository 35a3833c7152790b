/*
 * Button whose click calls CalculateDistanceUsingNativeMethod on the parent MainView's Context,
 * passing nothing from the view.
 */
using SYDENOR.UI.Views;
using System;

namespace SYDENOR.UI.Controls.Buttons
{
    internal class AppendButton : BaseButton
    {
        public AppendButton(MainView parent) : base(parent)
        {
            Text = "Append plantillas";
        }

        protected override void OnClick(EventArgs e)
        {
            _parent.Context.CalculateDistanceUsingNativeMethod();
        }
    }
}
