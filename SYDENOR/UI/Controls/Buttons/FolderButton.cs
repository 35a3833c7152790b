/*
 * Creates the project folder structure through Context.CreateFolders, using the root already
 * stored in FolderPaths.Path or, when that is null, a folder the user picks in a dialog.
 */
using Eto.Forms;
using SYDENOR.UI.Views;
using System;

namespace SYDENOR.UI.Controls.Buttons
{
    internal class FolderButton : BaseButton
    {
        public FolderButton(MainView parent) : base(parent)
        {
            Text = "Crear Carpetes";
        }

        protected override void OnClick(EventArgs e)
        {
            if (MainView.Instance.Context.FolderPaths.Path != null)
            {
                _parent.Context.CreateFolders(MainView.Instance.Context.FolderPaths.Path);
            }
            else
            {
                var dialog = new SelectFolderDialog();
                var result = dialog.ShowDialog(this);

                // Cancelling creates nothing; a picked folder is used for this call only and is
                // not stored in FolderPaths.Path.
                if (result == DialogResult.Ok)
                {
                    _parent.Context.CreateFolders(dialog.Directory);
                }
            }
        }
    }
}
