/*
 * Builds the project-folders section: a read-only root path box with a button to choose the root,
 * labels for the IGES, Geos, PDF, Excel and Material folder paths, and buttons to create and show
 * the folders. Every bound control reads MainView.Instance.Context.FolderPaths, so
 * MainView.Instance and its Context must exist before construction. Choosing a root stores it in
 * FolderPaths.Path, saves it through Context, then warns about expected subfolder paths that came
 * back empty.
 */
using Eto.Forms;
using SYDENOR.UI.Controls.Buttons;
using SYDENOR.UI.Controls.Labels;
using SYDENOR.UI.Views;
using System.Collections.Generic;

namespace SYDENOR.UI.Layouts
{
    public class InformationDynamicLayout : BaseDynamicLayout
    {
        /// <summary>
        /// Rows in display order; each is added to Rows once in the constructor, so changing this
        /// list later does not change what the layout shows.
        /// </summary>
        public List<DynamicRow> Fields { get; set; }

        public InformationDynamicLayout()
        {
            // Rows starting with an empty DynamicControl put their control in the second column
            // under the fields; the row of two empty controls adds a blank gap after the select
            // button.
            Fields = new List<DynamicRow>()
            {
                new DynamicRow { new NomLabel("Carpeta arrel"), ProjectFolderTextBox() },
                new DynamicRow { new DynamicControl(), SelectProjectFolderButton() },
                new DynamicRow { new DynamicControl(), new DynamicControl() },
                new DynamicRow { new NomLabel("Carpeta IGES"), IgesPathLabel() },
                new DynamicRow { new NomLabel("Carpeta Geos"), GeosPathLabel() },
                new DynamicRow { new NomLabel("Carpeta Pdf"), PrintPathLabel() },
                new DynamicRow { new NomLabel("Carpeta Excel"), ExcelPathLabel() },
                new DynamicRow { new NomLabel("Carpeta Material"), MaterialPathLabel() },
                new DynamicRow { new DynamicControl(), new FolderButton(MainView.Instance) },
                new DynamicRow { new DynamicControl(), new ShowFolderButton(MainView.Instance) },
            };

            foreach (var field in Fields)
            {
                Rows.Add(field);
            }
        }

        /// <summary>
        /// Only an OK result changes anything; cancelling leaves the stored and saved root as they
        /// were.
        /// </summary>
        private void SelectProjectFolderButton_OnClick(object sender, System.EventArgs e)
        {
            var dialog = new SelectFolderDialog();
            var result = dialog.ShowDialog(this);

            if (result == DialogResult.Ok)
            {
                MainView.Instance.Context.FolderPaths.Path = dialog.Directory;

                // Saving happens before the check, so a root with missing subfolders is still
                // stored and saved.
                MainView.Instance.Context.SaveRootPath(dialog.Directory);

                // GenerateAlertMessage only ever sets this flag to true, so it must start false.
                var hasStructureError = false;
                string message = GenerateAlertMessage(ref hasStructureError);

                // Show alert if any of the folder doesnt exist.
                if (hasStructureError)
                {
                    MessageBox.Show(message, MessageBoxType.Warning);
                }
            }
        }

        /// <summary>
        /// Lists each checked subfolder whose FolderPaths value equals string.Empty and sets
        /// isError when any does; only the IGES, Geos and PDF paths are checked, and a null path
        /// does not match string.Empty. Example: with only GeosPath empty the text is the header,
        /// the Geos line and the closing hint, and isError becomes true.
        /// </summary>
        string GenerateAlertMessage(ref bool isError)
        {
            string alertMessage = "No s'han trobat les següents rutes a la carpeta arrel:\n";
            if (MainView.Instance.Context.FolderPaths.IgesPath == string.Empty)
            {
                alertMessage += "\n\t ..\\TREBALL\\IGS";
                isError = true;
            }

            if (MainView.Instance.Context.FolderPaths.GeosPath == string.Empty)
            {
                alertMessage += "\n\t ..\\TREBALL\\DWG - Fitxes Rhino\\Geos";
                isError = true;
            }

            if (MainView.Instance.Context.FolderPaths.PrintPath == string.Empty)
            {
                alertMessage += "\n\t ..\\TREBALL\\PDF";
                isError = true;
            }

            // The closing hint is appended whether or not anything was missing, so callers must
            // use isError, not the text, to decide whether to warn.
            alertMessage += "\n\nFes clic al botó 'Crear Carpetes' si encara no ho has fet o revisa què pot estar passant.";
            return alertMessage;
        }

        //BUTTONS

        /// <summary>
        /// Button that opens explorer to choose the path of the project.
        /// </summary>
        /// <returns></returns>
        public Button SelectProjectFolderButton()
        {
            Button button = new Button();
            button.Text = "Seleccionar";
            button.Click += SelectProjectFolderButton_OnClick;
            return button;
        }

        //FIELDS
        //Bindings

        /// <summary>
        /// TextBox that shows the info of the project path
        /// </summary>
        /// <returns></returns>
        public TextBox ProjectFolderTextBox()
        {
            // Read-only, so the root changes only through the select button, which also saves it.
            var textBox = new TextBox { ReadOnly = true };
            textBox.TextBinding.Bind(MainView.Instance.Context.FolderPaths, m => m.DisplayPath);

            return textBox;
        }

        /// <summary>
        /// Label that shows the info of the IGES path
        /// </summary>
        /// <returns></returns>
        public Label IgesPathLabel()
        {
            // CreateBaseLabel is inherited from the base layout; the other path labels are built
            // the same way and differ only in the bound Display property.
            var label = CreateBaseLabel();
            label.TextBinding.Bind(MainView.Instance.Context.FolderPaths, m => m.DisplayIgesPath);

            return label;
        }

        /// <summary>
        /// Label that show the info of the Geos path
        /// </summary>
        /// <returns></returns>
        public Label GeosPathLabel()
        {
            var label = CreateBaseLabel();
            label.TextBinding.Bind(MainView.Instance.Context.FolderPaths, m => m.DisplayGeosPath);

            return label;
        }

        /// <summary>
        /// Label that shows the info of the Print path
        /// </summary>
        /// <returns></returns>
        public Label PrintPathLabel()
        {
            var label = CreateBaseLabel();
            label.TextBinding.Bind(MainView.Instance.Context.FolderPaths, m => m.DisplayPrintPath);

            return label;
        }

        /// <summary>
        /// Label that shows the info of the Excel path
        /// </summary>
        /// <returns></returns>
        public Label ExcelPathLabel()
        {
            var label = CreateBaseLabel();
            label.TextBinding.Bind(MainView.Instance.Context.FolderPaths, m => m.DisplayExcelPath);

            return label;
        }

        /// <summary>
        /// Label that shows the info of the Material path
        /// </summary>
        /// <returns></returns>
        public Label MaterialPathLabel()
        {
            var label = CreateBaseLabel();
            label.TextBinding.Bind(MainView.Instance.Context.FolderPaths, m => m.DisplayMaterialPath);

            return label;
        }

        public CheckBox CreateCheckBox()
        {
            return new CheckBox();
        }
    }
}
