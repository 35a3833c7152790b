/*
 * Toggles the parent view's IsBrepBasedWorkflow flag and then calls Rebuild; the flag changes
 * first so the rebuilt view reflects the new mode.
 */
using SYDENOR.UI.Views;
using System;

namespace SYDENOR.UI.Controls.Buttons
{
    internal class ChangeUIButton : BaseButton
    {
        public ChangeUIButton(MainView parent) : base(parent)
        {
            Text = "Cambiar UI";
        }

        protected override void OnClick(EventArgs e)
        {
            _parent.IsBrepBasedWorkflow = !_parent.IsBrepBasedWorkflow;
            _parent.Rebuild();
        }
    }
}
