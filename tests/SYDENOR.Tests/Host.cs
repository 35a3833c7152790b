using System;
using System.IO;
using System.Linq;
using Eto.Forms;
using Rhino;
using Rhino.PlugIns;
using Rhino.UI;
using SYDENOR.UI.Views;

namespace SYDENOR.Tests
{
    /// <summary>
    /// Starts as the host does (headless platform, plug-in loaded once), then opens the panel with SFPlugin on a new
    /// document.
    /// </summary>
    public static class Host
    {
        static Host()
        {
            new Application(new HeadlessPlatform());
            RhinoDoc.Create(null);
            PlugIn.LoadFromAssembly(typeof(MainView).Assembly);
        }

        public static MainView OpenPanel(bool behindLicenceCheck = true)
        {
            RhinoDoc.Create(null);
            Output(() => RhinoApp.RunScript("SFPlugin", true));
            var view = MainView.Instance;
            if (behindLicenceCheck)
            {
                view.Content = view.GenerateLicensedContentBlockBased();
            }
            return view;
        }

        public static string NewFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "sydenor-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// The panel, behind the licence check, on a new project root whose tree Crear Carpetes made.
        /// </summary>
        public static (MainView, string) OpenProject()
        {
            var view = OpenPanel();
            var root = NewFolder();
            Click(view, "Crear Carpetes", root);
            return (view, root);
        }

        /// <summary>
        /// What the action writes to standard output, with the given lines as standard input.
        /// </summary>
        public static string Output(Action action, params string[] input)
        {
            var output = new StringWriter();
            var (oldOut, oldIn) = (Console.Out, Console.In);
            Console.SetOut(output);
            Console.SetIn(new StringReader(string.Join("\n", input)));
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(oldOut);
                Console.SetIn(oldIn);
            }
            return output.ToString();
        }

        public static T Find<T>(Container view, string text) where T : TextControl
        {
            return view.Children.OfType<T>().First(c => c.Text == text);
        }

        /// <summary>
        /// The control of the row captioned by the given label.
        /// </summary>
        public static T Field<T>(Container view, string caption) where T : Control
        {
            return view.Children.SkipWhile(c => !(c is Label label && label.Text == caption)).Skip(1).OfType<T>().First();
        }

        public static string Click(Container view, string buttonText, params string[] input)
        {
            return Output(() => Find<Button>(view, buttonText).PerformClick(), input);
        }
    }
}
