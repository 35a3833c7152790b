/*
 * Drives the panel's folder, audit and metadata controls, each test on a new document: choosing a
 * root, building its folder tree, warning of missing folders, copying the root and counting
 * blocks. It also writes title-block fields into the document strings. Any input a button asks for
 * is given as standard input through Host.Click. Results are read from the view's context, its row
 * controls, the document strings, the clipboard and the file system.
 */
using System;
using System.IO;
using System.Linq;
using Eto.Forms;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;
using SYDENOR.Branding;
using SYDENOR.UI.Views;
using SYDENOR.ViewModels.Models;
using Xunit;

namespace SYDENOR.Tests
{
    public class PanelJobsTests
    {
        [Fact]
        public void SeleccionarSetsAndSavesTheRootAndWarnsOfTheMissingTree()
        {
            var view = Host.OpenPanel();
            var root = Host.NewFolder();

            // The root is typed on standard input as the chosen folder.
            var output = Host.Click(view, "Seleccionar", root);

            Assert.Equal(root, view.Context.FolderPaths.Path);
            Assert.Equal(".../" + Path.GetFileName(root), Host.Field<TextBox>(view, "Carpeta arrel").Text);
            // The root is kept in the document strings as rootPath, and that is where a later
            // panel reads it back.
            Assert.Equal(root, RhinoDoc.ActiveDoc.Strings.GetValue("rootPath"));
            // The new folder has no tree yet, so each expected folder is named in its backslash
            // display form.
            Assert.Contains("..\\TREBALL\\IGS", output);
            Assert.Contains("..\\TREBALL\\DWG - Fitxes Rhino\\Geos", output);
            Assert.Contains("..\\TREBALL\\PDF", output);

            // Running SFPlugin again on the same document builds a new MainView, and it picks up
            // the saved root.
            Host.Output(() => RhinoApp.RunScript("SFPlugin", true));
            Assert.NotSame(view, MainView.Instance);
            Assert.Equal(root, MainView.Instance.Context.FolderPaths.Path);
        }

        [Fact]
        public void CrearCarpetesCreatesTheTreeUnderTheSavedRootAndTheLabelsShowIt()
        {
            var view = Host.OpenPanel();
            var root = Host.NewFolder();
            Host.Click(view, "Seleccionar", root);

            // The root is already chosen, so nothing is asked or printed.
            var output = Host.Click(view, "Crear Carpetes");

            Assert.Equal("", output);
            // Each FolderPathsList entry is appended straight to the root, so each one begins with
            // a separator.
            Assert.All(Paths.FolderPathsList, folder => Assert.True(Directory.Exists(root + folder), folder));
            Assert.Equal(root + "/TREBALL/IGS", view.Context.FolderPaths.IgesPath);
            Assert.EndsWith(Path.GetFileName(root) + Paths.IgesPath, Host.Field<Label>(view, "Carpeta IGES").Text);
            Assert.EndsWith(Paths.MaterialPath, Host.Field<Label>(view, "Carpeta Material").Text);
            // Once the tree exists, choosing the same root again gives no warning.
            Assert.Equal("", Host.Click(view, "Seleccionar", root));
        }

        [Fact]
        public void CrearCarpetesWithNoRootAsksForTheFolder()
        {
            var view = Host.OpenPanel();
            var root = Host.NewFolder();

            // With no root chosen, the button asks for one and reads it from standard input.
            Host.Click(view, "Crear Carpetes", root);

            Assert.True(Directory.Exists(root + "/TREBALL/PDF/Fitxes"));
            Assert.Equal(root + "/TREBALL/PDF/Fitxes", view.Context.FolderPaths.PrintPath);
        }

        [Fact]
        public void WithNoRootTheButtonsWarnOrWaitInsteadOfThrowing()
        {
            var view = Host.OpenPanel();

            // With empty standard input no folder is chosen, so these two buttons print nothing
            // and the root stays null. Print and Crear fitxes, by contrast, name the folder they
            // lack.
            Assert.Equal("", Host.Click(view, "Mostrar Carpeta Arrel"));
            Assert.Equal("", Host.Click(view, "Crear Carpetes"));
            Assert.Null(view.Context.FolderPaths.Path);
            Assert.Contains("..\\TREBALL\\PDF", Host.Click(view, "Print"));
            Assert.Contains("..\\TREBALL\\DWG - Fitxes Rhino\\Fitxes", Host.Click(view, "Crear fitxes"));
        }

        [Fact]
        public void CrearFitxesWithoutTheLayoutFolderNamesIt()
        {
            var view = Host.OpenPanel();
            var root = Host.NewFolder();
            // Only Fitxes exists, so the message names only Layout.
            Directory.CreateDirectory(root + "/TREBALL/DWG - Fitxes Rhino/Fitxes");
            Host.Click(view, "Seleccionar", root);

            var output = Host.Click(view, "Crear fitxes");

            Assert.Contains("..\\TREBALL\\DWG - Fitxes Rhino\\Layout", output);
            Assert.DoesNotContain("Fitxes Rhino\\Fitxes", output);
        }

        [Fact]
        public void MostrarCarpetaArrelCopiesTheRootAndShowsIt()
        {
            var view = Host.OpenPanel();
            var root = Host.NewFolder();
            Host.Click(view, "Seleccionar", root);

            var output = Host.Click(view, "Mostrar Carpeta Arrel");

            Assert.Equal(root, Clipboard.Instance.Text);
            Assert.Contains("Carpeta arrel", output);
            Assert.Contains($"La carpeta arrel es troba a:\n{root}", output);
        }

        [Fact]
        public void AuditCountsDefinitionsInstancesAndBadGeometryAsTheDocumentChanges()
        {
            var view = Host.OpenPanel();
            var doc = RhinoDoc.ActiveDoc;
            // The audit labels are read again after each document change, with no click in
            // between.
            Assert.Equal("Es van trobar 0 instancies en aquest fitxer.", Host.Field<Label>(view, "Instàncies").Text);

            var good = Pieces.AddDefinition(doc, "Bo", 10, 20);
            // Dolent is a block made of a two-point polyline whose points are equal. Its two
            // instances give a bad-geometry count of 2, and with the good instance there are 3
            // instances in all.
            var bad = doc.InstanceDefinitions.Add("Dolent", "", new Point3d(), new[] { new PolylineCurve(new[] { new Point3d(), new Point3d() }) });
            doc.Objects.AddInstanceObject(good, Transform.Identity, new ObjectAttributes());
            var badId = doc.Objects.AddInstanceObject(bad, Transform.Identity, new ObjectAttributes());
            doc.Objects.AddInstanceObject(bad, Transform.Translation(5, 0, 0), new ObjectAttributes());

            Assert.Equal("Es van trobar 2 definicions de blocs en aquest fitxer.", Host.Field<Label>(view, "Definicions").Text);
            Assert.Equal("Es van trobar 3 instancies en aquest fitxer.", Host.Field<Label>(view, "Instàncies").Text);
            Assert.Equal("Hi han blocs amb errors de geometria: 2", Host.Field<Label>(view, "BadObjects").Text);

            // Deleting one bad instance lowers both counts by one.
            doc.Objects.Delete(badId, true);

            Assert.Equal("Es van trobar 2 instancies en aquest fitxer.", Host.Field<Label>(view, "Instàncies").Text);
            Assert.Equal("Hi han blocs amb errors de geometria: 1", Host.Field<Label>(view, "BadObjects").Text);
        }

        [Fact]
        public void AplicarDataWritesEveryTypedAndChosenFieldIntoTheDocument()
        {
            var view = Host.OpenPanel();
            Host.Field<TextBox>(view, "Prefix").Text = "VT";
            Host.Field<TextBox>(view, "Títol Plànol").Text = "Rosassa";
            // The dropdowns are set by index and checked against the option lists in BasicInfo.
            Host.Field<DropDown>(view, "Dibuixat").SelectedIndex = 2;
            Host.Field<DropDown>(view, "Arquitecte").SelectedIndex = 3;
            // Fase Projecte starts already filled in.
            Assert.Equal("Producció", Host.Field<TextBox>(view, "Fase Projecte").Text);

            Host.Click(view, "Aplicar Data");

            var strings = RhinoDoc.ActiveDoc.Strings;
            Assert.Equal("VT", strings.GetValue("Prefix"));
            Assert.Equal("Rosassa", strings.GetValue("TitolPlanol"));
            Assert.Equal("Producció", strings.GetValue("FaseProjecte"));
            Assert.Equal("Sample Collaborator Ltd", strings.GetValue("Colaborador"));
            Assert.Equal(BasicInfo.DibuixatOptions[2], strings.GetValue("Dibuixat"));
            Assert.Equal(BasicInfo.ArquitecteList[3], strings.GetValue("Arquitecte"));
            // Data is today's date in the current culture's short date form.
            Assert.Equal(DateTime.Today.ToString("d"), strings.GetValue("Data"));

            // Calling ApplyMetadata directly overwrites the same strings; its sixth and seventh
            // arguments end up as FaseProjecte and NomVitrall.
            view.Context.ApplyMetadata(new MetadataDTO("A", "P", "CP", "C", "D", "Disseny", "Rosassa nord", "1", "2", "T", "Tr", "Ar", "VT", "F"));

            Assert.Equal("Disseny", strings.GetValue("FaseProjecte"));
            Assert.Equal("Rosassa nord", strings.GetValue("NomVitrall"));
        }
    }
}
