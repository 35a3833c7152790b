/*
 * Checks the panel's entry point and licence gate: what SFPlugin shows on a fresh document, that
 * logging in does not unlock the panel here, and that the licensed content shows its version and
 * switches workflow.
 */
using System.IO;
using System.Linq;
using Eto.Forms;
using Rhino;
using SYDENOR.UI.Views;
using Xunit;

namespace SYDENOR.Tests
{
    public class StartTests
    {
        [Fact]
        public void SFPluginOpensThePanelWithOnlyTheLoginPrompt()
        {
            RhinoDoc.Create(null);
            // The stub panel opener prints each control as its type name and text, and the asserts
            // search those lines.
            var output = Host.Output(() => RhinoApp.RunScript("SFPlugin", true));

            Assert.Contains("Button: Log in", output);
            Assert.Contains("Label: Feu clic al botó següent per iniciar la sessió", output);
            Assert.False(MainView.Instance.IsLicensed);
            // Only the login button and its label carry text.
            Assert.Equal(2, MainView.Instance.Children.OfType<TextControl>().Count());
        }

        [Fact]
        public void LogInNeverUnlocksThePanelWithoutAUsersFile()
        {
            var view = Host.OpenPanel(behindLicenceCheck: false);
            RegisterView dialog = null;
            // Catches the login dialog as it is created; ??= keeps only the first RegisterView.
            Eto.Platform.Instance.WidgetCreated += (sender, e) => dialog ??= e.Instance as RegisterView;

            Host.Click(view, "Log in");

            Assert.NotNull(dialog);
            dialog.Children.OfType<TextBox>().First().Text = "tecnic@taller.cat";
            dialog.Children.OfType<TextBox>().Last().Text = "secret";
            Assert.Equal("tecnic@taller.cat", dialog.UserRequest.Email);
            // The dialog's default button throws an IOException, and the view stays unlicensed
            // with its login button shown.
            var error = Assert.ThrowsAny<IOException>(() => dialog.DefaultButton.PerformClick());
            Assert.Contains("1495e37a-d64a-4e72-afee-ff56b01aef6f", error.Message);
            Assert.False(view.IsLicensed);
            Assert.Contains(view.Children, c => c is Button b && b.Text == "Log in");
        }

        [Fact]
        public void BehindTheCheckTheFullPanelShowsTheVersionAndSwitchesWorkflow()
        {
            var view = Host.OpenPanel();

            Host.Find<Label>(view, "1.0.0.4");
            Host.Find<Label>(view, "Block Workflow");
            // Switching the workflow changes the label from Block to Brep once the licensed
            // content is built again.
            Host.Click(view, "Cambiar UI");

            // The rebuild keeps the licence check: without a licence it is the login prompt again.
            Host.Find<Button>(view, "Log in");
            view.Content = view.GenerateLicensedContentBlockBased();
            Host.Find<Label>(view, "Brep Workflow");
        }
    }
}
