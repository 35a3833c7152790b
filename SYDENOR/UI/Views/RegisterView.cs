/*
 * Provides the modal login dialog. It binds email and password text boxes both ways to a
 * `UserRequest`. Accepting checks those values through the main view's license view model: valid
 * credentials close the dialog with `Ok`, otherwise a message is shown and the dialog stays open.
 */
using Eto.Drawing;
using Eto.Forms;
using Rhino;
using SYDENOR.Models;
using SYDENOR.UI.Controls.Buttons;
using SYDENOR.UI.Controls.Labels;
using SYDENOR.ViewModels.ViewModels;
using System;

namespace SYDENOR.UI.Views
{
    public class RegisterView : Dialog<DialogResult>
    {
        public MainView MainView { get; private set; }
        /// <summary>
        /// Filled in by the text-box bindings as the user types. `OnClickButton` reads it.
        /// </summary>
        public UserRequest UserRequest { get; }

        public RegisterView(MainView mainView)
        {
            MainView = mainView;

            Padding = new Padding(5);
            Resizable = false;
            // Defaults to `Cancel`, so closing the window any way other than a successful accept
            // reports `Cancel` to `MainView.OnRegisterButton`.
            Result = DialogResult.Cancel;
            Title = "Finestra de registre";
            WindowStyle = WindowStyle.Default;

            // Must be created before `GenerateContent` runs, because the text-box bindings attach
            // to this instance.
            UserRequest = new UserRequest();

            Content = GenerateContent();
        }

        private Control GenerateContent()
        {
            //---Labels
            var emailLayout = new DynamicRow();
            emailLayout.Add(new NomLabel("Email", 80), EmailBinding());

            var passwordLayout = new DynamicRow();
            passwordLayout.Add(new NomLabel("Password", 80), PasswordBinding());

            var fieldsLayout = new DynamicLayout
            {
                Padding = new Padding(5, 10, 5, 5),
                Spacing = new Size(5, 5),
                Rows = { emailLayout, passwordLayout }
            };

            // As the dialog's `DefaultButton`, Eto triggers it when Enter is pressed. The
            // `AbortButton` below is triggered by Escape.
            DefaultButton = new Button { Text = "Acceptar" };
            DefaultButton.Click += OnClickButton;

            AbortButton = new Button { Text = "Cancel·lar" };
            AbortButton.Click += (sender, e) => Close(DialogResult.Cancel);

            var buttonsStackLayout = new StackLayout
            {
                Padding = new Padding(5, 10, 5, 5),
                Spacing = 5,
                Orientation = Orientation.Horizontal,
                Items = { null, DefaultButton, AbortButton }
            };

            return new DynamicLayout
            {
                Width = 300,
                Rows = { fieldsLayout, buttonsStackLayout }
            };
        }

        #region Events

        /// <summary>
        /// Checks the current bound email and password. Only a true result closes the dialog, with
        /// `Ok`. On failure the dialog stays open so the user can correct the input and try again.
        /// </summary>
        private void OnClickButton(object sender, EventArgs e)
        {
            var result = MainView.Context.LicenseVM.CheckEmailAndPassword(UserRequest.Email, UserRequest.Password);
            if (result == true)
                Close(DialogResult.Ok);
            else
                MessageBox.Show("No s'ha trobat l'usuari o la contrasenya és incorrecta", MessageBoxType.Information);
        }
        #endregion
        #region Bindings

        private TextBox EmailBinding()
        {
            var emailTextBox = new TextBox();
            emailTextBox.TextBinding.Bind(UserRequest, d => d.Email, DualBindingMode.TwoWay);

            return emailTextBox;
        }

        /// <summary>
        /// Binds the text box both ways to `UserRequest.Password`, which `OnClickButton` reads when
        /// Accept is clicked.
        /// </summary>
        private TextBox PasswordBinding()
        {
            var usernameTextBox = new TextBox();
            usernameTextBox.TextBinding.Bind(UserRequest, d => d.Password, DualBindingMode.TwoWay);

            return usernameTextBox;
        }
        #endregion
    }
}
