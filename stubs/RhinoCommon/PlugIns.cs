// Stand-in for RhinoCommon's commands, plug-ins, panels and command line (Rhino.Commands, Rhino.PlugIns,
// Rhino.UI.Panels, Rhino.RhinoApp). Rhino is a CAD host, neither served nor rebuilt here: this loads a plug-in,
// runs its commands by name and "shows" a panel by printing its controls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Container = Eto.Forms.Container;
using Rhino.Commands;
using Rhino.PlugIns;

namespace Rhino
{
    public static class RhinoApp
    {
        /// <summary>
        /// Rhino's command line.
        /// </summary>
        public static void WriteLine(string message)
        {
            Console.WriteLine(message);
        }

        /// <summary>
        /// Runs the registered plug-in command named by the script. Any other script (a Rhino or Grasshopper
        /// command) is only written out, as what Rhino was asked.
        /// </summary>
        public static bool RunScript(string script, bool echo)
        {
            var name = script.Trim().Split(' ')[0].TrimStart('_', '-', '!');
            if (Command.Registered.TryGetValue(name, out var command))
            {
                return command.Run(RhinoDoc.ActiveDoc, RunMode.Scripted) == Result.Success;
            }
            Console.WriteLine(script);
            return true;
        }
    }
}

namespace Rhino.Commands
{
    public enum Result
    {
        Success = 0,
        Cancel = 1,
        Nothing = 2,
        Failure = 3,
    }

    public enum RunMode
    {
        Interactive = 0,
        Scripted = 1,
    }

    public abstract class Command
    {
        internal static Dictionary<string, Command> Registered { get; } = new Dictionary<string, Command>(StringComparer.OrdinalIgnoreCase);

        public abstract string EnglishName { get; }

        protected abstract Result RunCommand(RhinoDoc doc, RunMode mode);

        internal Result Run(RhinoDoc doc, RunMode mode)
        {
            return RunCommand(doc, mode);
        }
    }
}

namespace Rhino.PlugIns
{
    public enum LoadReturnCode
    {
        ErrorNoDialog = -1,
        ErrorShowDialog = 0,
        Success = 1,
    }

    public abstract class PlugIn
    {
        protected virtual LoadReturnCode OnLoad(ref string errorMessage)
        {
            return LoadReturnCode.Success;
        }

        /// <summary>
        /// Stand-in only, what Rhino does when it loads a plug-in assembly: creates its PlugIn, calls OnLoad and
        /// registers its commands under their English names.
        /// </summary>
        public static PlugIn LoadFromAssembly(Assembly assembly)
        {
            var types = assembly.GetTypes().Where(t => !t.IsAbstract).ToList();
            var plugIn = (PlugIn)Activator.CreateInstance(types.Single(t => t.IsSubclassOf(typeof(PlugIn))));
            string errorMessage = null;
            if (plugIn.OnLoad(ref errorMessage) != LoadReturnCode.Success)
            {
                throw new InvalidOperationException(errorMessage);
            }
            foreach (var commandType in types.Where(t => t.IsSubclassOf(typeof(Command))))
            {
                var command = (Command)Activator.CreateInstance(commandType);
                Command.Registered[command.EnglishName] = command;
            }
            return plugIn;
        }
    }
}

namespace Rhino.UI
{
    public enum PanelType
    {
        PerDoc = 0,
        System = 1,
    }

    public static class Panels
    {
        private static readonly Dictionary<Guid, Type> registered = new Dictionary<Guid, Type>();

        public static void RegisterPanel(PlugIn plugIn, Type panelType, string caption, Assembly iconAssembly, string iconResourceId, PanelType panelStyle)
        {
            registered[panelType.GUID] = panelType;
        }

        /// <summary>
        /// Creates the registered panel for the active document and shows it: each control of its tree, with its
        /// text, one a line.
        /// </summary>
        public static void OpenPanel(Guid panelId)
        {
            var panel = (Container)Activator.CreateInstance(registered[panelId], RhinoDoc.ActiveDoc);
            foreach (var control in panel.Children)
            {
                var text = control.GetType().GetProperty("Text", typeof(string))?.GetValue(control);
                Console.WriteLine(text == null ? control.GetType().Name : $"{control.GetType().Name}: {text}");
            }
        }
    }
}
