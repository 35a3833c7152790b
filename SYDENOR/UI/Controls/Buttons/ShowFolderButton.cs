/*
 * A button that reports the root folder path held by the context of MainView.Instance, copying it
 * to the clipboard and showing it in an information box.
 */
using System;
using Eto.Forms;
using SYDENOR.UI.Views;

namespace SYDENOR.UI.Controls.Buttons
{
    internal class ShowFolderButton : BaseButton
    {
        public ShowFolderButton(MainView parent) : base(parent)
        {
            Text = "Mostrar Carpeta Arrel";
        }

        protected override void OnClick(EventArgs e)
        {
            // When the path is null, a click does nothing and shows no message.
            if (MainView.Instance.Context.FolderPaths.Path != null)
            {
                Clipboard.Instance.Text = MainView.Instance.Context.FolderPaths.Path;

                MessageBox.Show($"La carpeta arrel es troba a:\n{MainView.Instance.Context.FolderPaths.Path}\n\nLa carpeta s'ha copiat al porta-retalls", "Carpeta arrel", MessageBoxType.Information);
            }
        }
    }
}
