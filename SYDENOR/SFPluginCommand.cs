using Rhino;
using Rhino.Commands;
using Rhino.UI;
using SYDENOR.Branding;
using SYDENOR.UI.Views;
using SYDENOR.ViewModels.ViewModels;

namespace SYDENOR
{
    /// <summary>
    /// Opens the panel and joins the handlers to its view model, once per view model.
    /// </summary>
    public class SFPluginCommand : Command
    {
        private MainViewModel joinedViewModel;

        public override string EnglishName => BasicInfo.Title;

        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            Panels.OpenPanel(MainView.PanelId);

            if (MainViewModel.Instance != joinedViewModel)
            {
                joinedViewModel = MainViewModel.Instance;
                ViewModelHandlers.Join(joinedViewModel);
            }
            return Result.Success;
        }
    }
}
