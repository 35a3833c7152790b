using Rhino;
using Rhino.PlugIns;
using Rhino.UI;
using SYDENOR.Branding;
using SYDENOR.UI.Views;
using SYDENOR.ViewModels.ViewModels;

namespace SYDENOR
{
    /// <summary>
    /// The plug-in Rhino loads: registers the panel and keeps the audit up to date with the document.
    /// </summary>
    public class SFPlugin : PlugIn
    {
        protected override LoadReturnCode OnLoad(ref string errorMessage)
        {
            Panels.RegisterPanel(this, typeof(MainView), BasicInfo.Title, typeof(MainView).Assembly, "SYDENOR.UI.Images.SFlogo.png", PanelType.System);

            RhinoDoc.AddRhinoObject += (sender, e) => MainViewModel.Instance?.RefreshDocAndAudit();
            RhinoDoc.DeleteRhinoObject += (sender, e) => MainViewModel.Instance?.RefreshDocAndAudit();

            return LoadReturnCode.Success;
        }
    }
}
