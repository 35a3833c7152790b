using SYDENOR.ViewModels.ViewModels;

namespace SYDENOR
{
    /// <summary>
    /// The plug-in's answers to the panel's requests: one handler per MainViewModel event.
    /// </summary>
    public static class ViewModelHandlers
    {
        public static void Join(MainViewModel viewModel)
        {
        }
    }
}
