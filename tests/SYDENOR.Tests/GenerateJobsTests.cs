/*
 * Clicks the panel's export, print, layout-copy and helper buttons on a project with coded and
 * uncoded pieces, then checks the files and console lines they produce. The stub file writer
 * records the ids of the selected objects, so the content of a file shows which pieces were
 * exported into it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Rhino;
using SYDENOR.Helpers;
using SYDENOR.UI.Views;
using Xunit;

namespace SYDENOR.Tests
{
    public class GenerateJobsTests
    {
        /// <summary>
        /// The panel opened on a project whose folder tree exists, holding pieces A1 and B2 and one piece with no code.
        /// </summary>
        private static (MainView, string) OpenProject()
        {
            var (view, root) = Host.OpenProject();
            var doc = RhinoDoc.ActiveDoc;
            var definition = Pieces.AddDefinition(doc, "Peça", 10, 20);
            Pieces.Add(doc, definition, new Dictionary<string, string> { ["Codi"] = "A1" });
            Pieces.Add(doc, definition, new Dictionary<string, string> { ["Codi"] = "B2" });
            // This piece has no Codi, and the export tests expect it to be left out.
            Pieces.Add(doc, definition, new Dictionary<string, string>());
            return (view, root);
        }

        private static string IdOf(string codi)
        {
            // Single needs each code to appear exactly once among the document's objects.
            return RhinoDoc.ActiveDoc.Objects.Single(o => o.Attributes.GetUserString("Codi") == codi).Id.ToString();
        }

        [Fact]
        public void ExportIgesExportsEachCodedPieceAloneNamedByItsCode()
        {
            var (view, root) = OpenProject();

            Host.Click(view, "Export IGES");

            // The directory does not list files in a fixed order, hence the sort; the uncoded
            // piece gives no file.
            Assert.Equal(new[] { "A1.igs", "B2.igs" }, Directory.GetFiles(root + "/TREBALL/IGS").Select(Path.GetFileName).OrderBy(n => n));
            // B2's file holds only B2's id, so that export had only B2 selected.
            Assert.Equal(new[] { IdOf("B2") }, File.ReadAllLines(root + "/TREBALL/IGS/B2.igs"));
        }

        [Fact]
        public void ExportGeosExportsEachCodedPieceIntoTheGeosFolder()
        {
            var (view, root) = OpenProject();

            Host.Click(view, "Export Geos");

            Assert.Equal(new[] { IdOf("A1") }, File.ReadAllLines(root + "/TREBALL/DWG - Fitxes Rhino/Geos/A1.dwg"));
            Assert.Equal(2, Directory.GetFiles(root + "/TREBALL/DWG - Fitxes Rhino/Geos").Length);
        }

        [Fact]
        public void ExportWithTheFolderMissingSaysSoAndWritesNothing()
        {
            var (view, root) = OpenProject();
            Directory.Delete(root + "/TREBALL/IGS");
            // Seleccionar is clicked again so the panel works out its paths after the folder is
            // gone.
            Host.Click(view, "Seleccionar", root);

            var output = Host.Click(view, "Export IGES");

            Assert.Contains(@"..\TREBALL\IGS", output);
            Assert.False(Directory.Exists(root + "/TREBALL/IGS"));
        }

        [Fact]
        public void PrintWritesEachLayoutPageAsAPdf()
        {
            var (view, root) = OpenProject();
            // Each of the two layout pages is expected to become its own PDF, named after the
            // page.
            RhinoDoc.ActiveDoc.Views.AddPageView("Fitxa A1");
            RhinoDoc.ActiveDoc.Views.AddPageView("Fitxa B2");

            Host.Click(view, "Print");

            var pdf = File.ReadAllText(root + "/TREBALL/PDF/Fitxes/Fitxa B2.pdf");
            Assert.StartsWith("%PDF-", pdf);
            // /Count 1 is the page count of the PDF's page tree, so each file holds one page.
            Assert.Contains("/Count 1", pdf);
            Assert.EndsWith("%%EOF\n", pdf);
            Assert.True(File.Exists(root + "/TREBALL/PDF/Fitxes/Fitxa A1.pdf"));
        }

        [Fact]
        public void CrearFitxesCopiesTheLayoutFilesIntoTheFitxesFolder()
        {
            var (view, root) = OpenProject();
            // The file placed in Layout is expected in Fitxes with its content unchanged.
            File.WriteAllText(root + "/TREBALL/DWG - Fitxes Rhino/Layout/L1.dwg", "layout");

            Host.Click(view, "Crear fitxes");

            Assert.Equal("layout", File.ReadAllText(root + "/TREBALL/DWG - Fitxes Rhino/Fitxes/L1.dwg"));
        }

        [Fact]
        public void GetRandomFileWritesAGuidNamedFileInTheRootOrSaysThereIsNoRoot()
        {
            var view = Host.OpenPanel();
            // With no root, the button points the user to Seleccionar.
            Assert.Contains("Seleccionar", Host.Click(view, "Get Random file"));

            var (project, root) = OpenProject();
            // The output is the new file's path followed by a line break, hence Trim.
            var path = Host.Click(project, "Get Random file").Trim();

            Assert.Equal(root, Path.GetDirectoryName(path));
            // The file lies in the root, is named by a GUID and holds its own name.
            Assert.Equal(Path.GetFileName(path), File.ReadAllText(path));
            Assert.True(Guid.TryParse(Path.GetFileName(path), out _));
        }

        [Fact]
        public void AppendPlantillasGivesTheDistanceOfTwoPointsOrNothingOnACancel()
        {
            var view = Host.OpenPanel();

            // From (1,1,0) to (4,5,0) the distance is √(3² + 4²) = 5. An empty second line makes
            // the point input cancel, and then no distance is printed.
            Assert.EndsWith("Distància: 5\n", Host.Click(view, "Append plantillas", "1,1,0", "4,5,0"));
            Assert.DoesNotContain("Distància", Host.Click(view, "Append plantillas", "1,1,0", ""));
        }

        [Fact]
        public void TheGrasshopperRunsAskRhinoForTheirDefinitions()
        {
            var view = Host.OpenPanel();
            var runs = view.Children.OfType<Eto.Forms.Button>().Where(b => b.Text == "Run").ToList();

            // No Run script is a registered command, so RunScript only writes it out; this
            // collects those lines from every Run button.
            var output = string.Concat(runs.Select(run => Host.Output(run.PerformClick)));

            Assert.Contains($"-_Grasshopper _Document _Open \"{Misc.GetLocalPath(@"\Resources\9366b8a8-c290-4695-90ed-d0f0b7df3558.gh")}\"", output);
            Assert.Contains($"-_GrasshopperPlayer \"{Misc.GetLocalPath(@"\Resources\59db2709-66d6-4948-b664-bc3967acc62e.gh")}\"", output);
            Assert.Contains($"-_GrasshopperPlayer \"{Misc.GetLocalPath(@"\Resources\b3dc4479-aac1-4b72-8623-ba3112842b00.gh")}\"", output);
            // The resolved resource paths come out with forward slashes.
            Assert.Contains("/Resources/", output);
        }
    }
}
