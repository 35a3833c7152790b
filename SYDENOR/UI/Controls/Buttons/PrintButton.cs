/*
 * A Print button that checks whether the context's print folder exists on each click; if it does,
 * it asks the shared context to print, and if not, it shows a warning built by
 * GenerateAlertMessage instead.
 */
using SYDENOR.UI.Views;
using System;
using System.IO;
using Eto.Forms;

namespace SYDENOR.UI.Controls.Buttons
{
    internal class PrintButton : BaseButton
    {
        public PrintButton(MainView parent)
            : base(parent)
        {
            Text = "Print";
        }

        protected override void OnClick(EventArgs e)
        {
            if (!Directory.Exists(this._parent.Context.FolderPaths.PrintPath))
            {
                MessageBox.Show(GenerateAlertMessage(), MessageBoxType.Warning);
                // Returning here skips Print, so nothing is printed while the folder is missing.
                return;
            }

            this._parent.Context.Print();
        }

        private string GenerateAlertMessage()
        {
            return "No s'han trobat les següents rutes a la carpeta arrel:\n"
                + "\n\t ..\\TREBALL\\PDF"
                + "\n\nFes clic al botó 'Crear Carpetes' si encara no ho has fet o revisa què pot estar passant.";
        }
    }
}
