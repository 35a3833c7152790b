/*
 * Runs Context.BatchCopy only after confirming that the Fitxes and Layout folders under the
 * project root exist on disk. If either is missing, it shows a Catalan warning naming that one
 * folder instead.
 */
using Eto.Forms;
using SYDENOR.Branding;
using SYDENOR.UI.Views;
using System;
using System.IO;

namespace SYDENOR.UI.Controls.Buttons
{
    internal class BatchCopyButton : BaseButton
    {
        public BatchCopyButton(MainView parent) : base(parent)
        {
            Text = "Crear fitxes";
        }

        /// <summary>
        /// The Fitxes folder is checked before the layout folder. The first missing folder shows a
        /// warning and stops the operation before BatchCopy runs.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            // The paths are read from the shared Context on every click, so a root chosen after
            // this button was built is still checked.
            if (!Directory.Exists(_parent.Context.FolderPaths.FichasPath))
            {
                MessageBox.Show(GenerateAlertMessageFitxes(), MessageBoxType.Warning);
                return;
            }

            if (!Directory.Exists(_parent.Context.FolderPaths.LayoutPath))
            {
                MessageBox.Show(GenerateAlertMessageLayout(), MessageBoxType.Warning);
                return;
            }

            // Reached only when both folders exist; BatchCopy takes no arguments here.
            _parent.Context.BatchCopy();
        }

        /// <summary>
        /// The two message builders differ only in the listed subfolder, because OnClick stops at
        /// the first missing folder.
        /// </summary>
        string GenerateAlertMessageFitxes()
        {
            string alertMessage = "No s'han trobat les següents rutes a la carpeta arrel:\n";
                       // This is fixed display text, not built from FichasPath, so it may not
                       // match the path actually checked.
                       alertMessage += "\n\t ..\\TREBALL\\DWG - Fitxes Rhino\\Fitxes";
            alertMessage += "\n\nFes clic al botó 'Crear Carpetes' si encara no ho has fet o revisa què pot estar passant.";
            return alertMessage;
        }

        string GenerateAlertMessageLayout()
        {
            string alertMessage = "No s'han trobat les següents rutes a la carpeta arrel:\n";
            alertMessage += "\n\t ..\\TREBALL\\DWG - Fitxes Rhino\\Layout";
            alertMessage += "\n\nFes clic al botó 'Crear Carpetes' si encara no ho has fet o revisa què pot estar passant.";
            return alertMessage;
        }
    }
}
