/*
 * A Run button that keeps the path given at construction and passes it unchanged to the context's
 * RunGrasshopper on every click.
 */
using System;

using SYDENOR.UI.Views;

namespace SYDENOR.UI.Controls.Buttons
{
    internal class RunDefinitionButton : BaseButton
    {
        private readonly string _path;

        public RunDefinitionButton(MainView parent, string path) : base(parent)
        {
            this._path = path;
            Text = "Run";
        }

        protected override void OnClick(EventArgs e)
        {
            this._parent.Context.RunGrasshopper(this._path);
        }
    }
}
