/*
 * Run button that stores a path when built and hands it to Context.GetMaterials on every click;
 * the readonly field keeps that path fixed.
 */
using Eto.Forms;
using SYDENOR.UI.Views;
using System;

namespace SYDENOR.UI.Controls.Buttons
{
    internal class GetMaterialsButton : BaseButton
    {
        private readonly string _path;
        public GetMaterialsButton(MainView parent, string path) : base(parent)
        {
            _path = path;
            Text = "Run";
        }

        protected override void OnClick(EventArgs e)
        {
            _parent.Context.GetMaterials(_path);
        }
    }
}
