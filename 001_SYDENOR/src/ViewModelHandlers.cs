using Rhino;
using SYDENOR.Branding;
using SYDENOR.Models.Interfaces;
using SYDENOR.ViewModels.ViewModels;
using System.IO;

namespace SYDENOR
{
    /// <summary>
    /// The plug-in's answers to the panel's requests: one handler per MainViewModel event.
    /// </summary>
    public static class ViewModelHandlers
    {
        public static void Join(MainViewModel viewModel)
        {
            viewModel.SaveRootPathTriggered += (sender, e) => RhinoDoc.ActiveDoc.Strings.SetString("rootPath", e.Data);
            viewModel.CreateFoldersTriggered += (sender, e) => CreateFolders(e.Data);
            viewModel.RefreshDocAndAuditTriggered += (sender, e) => viewModel.AuditFileVM.UpdateVariablesAndMessages(RhinoDoc.ActiveDoc);
            viewModel.ApplyMetadataTriggered += (sender, e) => ApplyMetadata(e.Metadata);
        }

        private static void CreateFolders(string root)
        {
            foreach (var folder in Paths.FolderPathsList)
            {
                Directory.CreateDirectory(root + folder);
            }
        }

        /// <summary>
        /// Title blocks read document text, so each field goes into the document's strings under its own name.
        /// </summary>
        private static void ApplyMetadata(IMetadata metadata)
        {
            foreach (var field in typeof(IMetadata).GetProperties())
            {
                RhinoDoc.ActiveDoc.Strings.SetString(field.Name, (string)field.GetValue(metadata));
            }
        }
    }
}
