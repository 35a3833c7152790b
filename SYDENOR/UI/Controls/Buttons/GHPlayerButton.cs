/*
 * Run button fixed at construction to one path, which every click passes to Context.RunGHPlayer;
 * the path cannot change afterwards.
 */
using SYDENOR.UI.Views;
using System;

namespace SYDENOR.UI.Controls.Buttons
{
    internal class GHPlayerButton : BaseButton
    {
        private readonly string _path;
        public GHPlayerButton(MainView parent, string path) : base(parent)
        {
            _path = path;
            Text = "Run";
        }

        protected override void OnClick(EventArgs e)
        {
            _parent.Context.RunGHPlayer(_path);
        }
    }
}
