// Stand-in for Rhino starting up: an Eto application on the headless platform, a new document, the SYDENOR plug-in loaded, then
// each argument run as a command, as if typed on Rhino's command line.
using System.Reflection;
using Rhino;
using Rhino.PlugIns;
using Rhino.UI;

new Eto.Forms.Application(new HeadlessPlatform());
RhinoDoc.Create(null);
PlugIn.LoadFromAssembly(Assembly.Load("SYDENOR"));
foreach (var script in args)
{
    RhinoApp.RunScript(script, true);
}
