/*
 * Checks how FolderPathsDTO works out its paths from a root that holds only part of the project
 * tree.
 */
using System;
using System.IO;
using SYDENOR.ViewModels.Models;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SYDENOR.Tests
{
    public class FolderPathsTests
    {
        [Fact]
        public void RootWithPartOfTheTreeGivesTheExistingFoldersAndEmptyForTheMissingOnes()
        {
            var root = Path.Combine(Path.GetTempPath(), "sydenor-" + Guid.NewGuid());
            Directory.CreateDirectory(Path.Combine(root, "TREBALL", "IGS"));
            Directory.CreateDirectory(Path.Combine(root, "TREBALL", "XLSX"));

            var paths = new FolderPathsDTO { Path = root };

            var name = Path.GetFileName(root);
            // A folder that exists gives the root plus a forward-slash subpath; its display form
            // is an ellipsis, the root's name and a backslash subpath. A missing folder gives "",
            // and for Geos a null display form.
            Assert.Equal(".../" + name, paths.DisplayPath);
            Assert.Equal(root + "/TREBALL/IGS", paths.IgesPath);
            Assert.Equal(".../" + name + @"\TREBALL\IGS", paths.DisplayIgesPath);
            Assert.Equal(root + "/TREBALL/XLSX", paths.ExcelPath);
            Assert.Equal(".../" + name + @"\TREBALL\XLSX", paths.DisplayExcelPath);
            Assert.Equal("", paths.GeosPath);
            Assert.Null(paths.DisplayGeosPath);
            Assert.Equal("", paths.PrintPath);
            Assert.Equal("", paths.FichasPath);
            Directory.Delete(root, true);
        }
    }
}
