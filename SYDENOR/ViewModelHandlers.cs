/*
 * Answers each request the panel raises. Join subscribes one lambda to every MainViewModel event,
 * and each lambda reads the active Rhino document and the panel's folder paths at the moment the
 * event fires. Most handlers work on pieces, the block instances of the document: they export each
 * one to its own file, or turn each into a row of an Excel table through WriteExcel and a
 * row-building function. Document text goes into the document's string table, and scripted
 * commands start Grasshopper definitions found beside the plug-in. Join keeps no state, so joining
 * one view model twice would answer each event twice.
 */
using ClosedXML.Excel;
using Rhino;
using Rhino.Commands;
using Rhino.Display;
using Rhino.DocObjects;
using Rhino.FileIO;
using Rhino.Geometry;
using Rhino.Input;
using SYDENOR.Branding;
using SYDENOR.Helpers;
using SYDENOR.Models;
using SYDENOR.Models.Interfaces;
using SYDENOR.ViewModels.ViewModels;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SYDENOR
{
    /// <summary>
    /// The plug-in's answers to the panel's requests: one handler per MainViewModel event.
    /// </summary>
    public static class ViewModelHandlers
    {
        public static void Join(MainViewModel viewModel)
        {
            // The FolderPaths object is taken once, here; its path properties are read again each
            // time an event fires, so later changes to those paths are seen.
            var folders = viewModel.FolderPaths;
            // RhinoDoc.ActiveDoc is read when the event fires, so the root path is saved into
            // whichever document is active then.
            viewModel.SaveRootPathTriggered += (sender, e) => RhinoDoc.ActiveDoc.Strings.SetString("rootPath", e.Data);
            viewModel.CreateFoldersTriggered += (sender, e) => CreateFolders(e.Data);
            viewModel.RefreshDocAndAuditTriggered += (sender, e) => viewModel.AuditFileVM.UpdateVariablesAndMessages(RhinoDoc.ActiveDoc);
            viewModel.ApplyMetadataTriggered += (sender, e) => ApplyMetadata(e.Metadata);
            // The second path is relative and serves only for the missing-folder message; the
            // extension picks the export format.
            viewModel.ExportIGESTriggered += (sender, e) => ExportPieces(folders.IgesPath, Paths.IgesPath, ".igs");
            viewModel.ExportGeosTriggered += (sender, e) => ExportPieces(folders.GeosPath, Paths.GeosPath, ".dwg");
            viewModel.PrintTriggered += (sender, e) => Print(folders.PrintPath);
            viewModel.BatchCopyTriggered += (sender, e) => BatchCopy(folders.LayoutPath, folders.FichasPath);
            viewModel.CreateRandomFileTriggered += (sender, e) => CreateRandomFile(folders.Path);
            viewModel.CalculateDistanceUsingNativeMethodTriggered += (sender, e) => CalculateDistance();
            // The definition path is resolved against the plug-in's folder and quoted so spaces
            // survive the script; false keeps the script from being echoed.
            viewModel.RunGrasshopperTriggered += (sender, e) => RhinoApp.RunScript($"-_Grasshopper _Document _Open \"{Misc.GetLocalPath(e.Data)}\" _Enter", false);
            viewModel.RunGHPlayerTriggered += (sender, e) => RunGrasshopperPlayer(e.Data);
            // Materials come from running a Grasshopper Player definition, the same way as the
            // event above.
            viewModel.GetMaterialsTriggered += (sender, e) => RunGrasshopperPlayer(e.Data);
            viewModel.CreateExcelBBoxTriggered += (sender, e) => WriteExcel(folders.ExcelPath, "BBox.xlsx", (doc, piece) =>
            {
                // A missing or non-integer quantity, such as "" or "2.5", fails TryParse and is
                // written as 0.
                int.TryParse(piece.Attributes.GetUserString(BlockKeys.Quantitat), out var quantitat);
                var size = SizeInCentimetres(doc, piece);
                return new BBoxElement(piece.Attributes.GetUserString(BlockKeys.Codi), quantitat, size[0], size[1], size[2],
                    piece.Attributes.GetUserString(BlockKeys.SimCodi), piece.Attributes.GetUserString(BlockKeys.SimQuantitat));
            });
            // Unlike the BBox table, the quantity is kept here as the raw user string.
            viewModel.CreateExcelMaterialTriggered += (sender, e) => WriteExcel(folders.ExcelPath, "Material.xlsx", (doc, piece) =>
            {
                var size = SizeInCentimetres(doc, piece);
                return new MatElement(piece.Attributes.GetUserString(BlockKeys.Codi), piece.Attributes.GetUserString(BlockKeys.Quantitat),
                    piece.Attributes.GetUserString(BlockKeys.Material), size[0], size[1], size[2]);
            });
            // The area is that of the block definition, so the instance's transform plays no part
            // in it.
            viewModel.CreateExcelPlantillasTriggered += (sender, e) => WriteExcel(folders.ExcelPath, "Plantilles.xlsx", (doc, piece) =>
                new Plantilla(piece.Attributes.GetUserString(BlockKeys.Codi), piece.InstanceDefinition.Name, AreaInSquareCentimetres(doc, piece.InstanceDefinition)));
        }

        /// <summary>
        /// Each entry is appended to the root by plain concatenation, not Path.Combine, so the
        /// separator between them must come from the root or the entry; existing folders are left
        /// as they are.
        /// </summary>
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
            // Only the properties declared on IMetadata are read, and each must be a string or the
            // cast throws.
            foreach (var field in typeof(IMetadata).GetProperties())
            {
                RhinoDoc.ActiveDoc.Strings.SetString(field.Name, (string)field.GetValue(metadata));
            }
        }

        /// <summary>
        /// A piece is a block instance of the document; its values are its attributes' user strings.
        /// </summary>
        private static IEnumerable<InstanceObject> GetPieces(RhinoDoc doc)
        {
            return doc.Objects.OfType<InstanceObject>();
        }

        /// <summary>
        /// The panel's derived paths are empty when the folder is missing: says so on the command line.
        /// </summary>
        private static bool FolderExists(string folder, string relativePath)
        {
            // A null path counts as missing, the same as an empty one.
            if (string.IsNullOrEmpty(folder))
            {
                RhinoApp.WriteLine($"No s'ha trobat la ruta ..{relativePath} a la carpeta arrel. Fes clic al botó 'Crear Carpetes' si encara no ho has fet.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each piece with a code is exported alone, to a file named by its code.
        /// </summary>
        private static void ExportPieces(string folder, string relativePath, string extension)
        {
            if (!FolderExists(folder, relativePath))
            {
                return;
            }
            var doc = RhinoDoc.ActiveDoc;
            foreach (var piece in GetPieces(doc))
            {
                var codi = piece.Attributes.GetUserString(BlockKeys.Codi);
                if (string.IsNullOrEmpty(codi))
                {
                    continue;
                }
                // Clearing the selection first leaves only this piece selected, so ExportSelected
                // writes it alone.
                doc.Objects.UnselectAll();
                doc.Objects.Select(piece.Id);
                doc.ExportSelected(Path.Combine(folder, codi + extension));
            }
            // The user's earlier selection is not restored; the document ends with nothing
            // selected.
            doc.Objects.UnselectAll();
        }

        private static void Print(string folder)
        {
            // One PDF per layout page, named by the page name and captured at 300 dpi.
            foreach (var page in RhinoDoc.ActiveDoc.Views.GetPageViews())
            {
                var pdf = FilePdf.Create();
                pdf.AddPage(new ViewCaptureSettings(page, 300));
                pdf.Write(Path.Combine(folder, page.PageName + ".pdf"));
            }
        }

        private static void BatchCopy(string layoutFolder, string fitxesFolder)
        {
            // Only files directly in the layout folder are copied; subfolders are skipped.
            foreach (var file in Directory.GetFiles(layoutFolder))
            {
                // true overwrites a file of the same name already in the target folder.
                File.Copy(file, Path.Combine(fitxesFolder, Path.GetFileName(file)), true);
            }
        }

        private static void CreateRandomFile(string root)
        {
            if (string.IsNullOrEmpty(root))
            {
                RhinoApp.WriteLine("No hi ha cap carpeta arrel: tria-la amb el botó 'Seleccionar'.");
                return;
            }
            // The new GUID is both the file's name and its only content.
            var guid = Guid.NewGuid().ToString();
            var path = Path.Combine(root, guid);
            File.WriteAllText(path, guid);
            RhinoApp.WriteLine(path);
        }

        private static void CalculateDistance()
        {
            // The second point is asked for only after the first succeeds; cancelling either
            // prints nothing.
            if (RhinoGet.GetPoint("Primer punt", false, out var first) != Result.Success
                || RhinoGet.GetPoint("Segon punt", false, out var second) != Result.Success)
            {
                return;
            }
            // The distance is in the document's model units.
            RhinoApp.WriteLine($"Distància: {first.DistanceTo(second)}");
        }

        /// <summary>
        /// One workbook in the folder, holding one table with a row per piece.
        /// </summary>
        private static void WriteExcel<T>(string folder, string fileName, Func<RhinoDoc, InstanceObject, T> row)
        {
            if (!FolderExists(folder, Paths.ExcelPath))
            {
                return;
            }
            var doc = RhinoDoc.ActiveDoc;
            using (var workbook = new XLWorkbook())
            {
                // ToList builds every row before the table is inserted; ClosedXML makes the
                // columns from the public properties of T, and the sheet takes the file name, e.g.
                // "BBox".
                workbook.AddWorksheet(Path.GetFileNameWithoutExtension(fileName)).FirstCell().InsertTable(GetPieces(doc).Select(piece => row(doc, piece)).ToList());
                // SaveAs replaces any workbook already at that path.
                workbook.SaveAs(Path.Combine(folder, fileName));
            }
        }

        /// <summary>
        /// The piece's box along X, Y and Z, in centimetres.
        /// </summary>
        private static double[] SizeInCentimetres(RhinoDoc doc, InstanceObject piece)
        {
            // For a document in millimetres, scale is 0.1, so a 500 mm box edge gives 50 cm.
            var box = piece.Geometry.GetBoundingBox(true);
            var scale = RhinoMath.UnitScale(doc.ModelUnitSystem, UnitSystem.Centimeters);
            return new[] { (box.Max.X - box.Min.X) * scale, (box.Max.Y - box.Min.Y) * scale, (box.Max.Z - box.Min.Z) * scale };
        }

        /// <summary>
        /// The area enclosed by the definition's closed curves, in square centimetres.
        /// </summary>
        private static double AreaInSquareCentimetres(RhinoDoc doc, InstanceDefinition definition)
        {
            var scale = RhinoMath.UnitScale(doc.ModelUnitSystem, UnitSystem.Centimeters);
            // Objects that are not curves, or whose curves are open, are dropped; area scales by
            // the square, so 10000 mm² times 0.1 times 0.1 gives 100 cm².
            return definition.GetObjects().Select(o => o.Geometry as Curve).Where(c => c != null && c.IsClosed)
                .Sum(c => AreaMassProperties.Compute(c).Area) * scale * scale;
        }

        private static void RunGrasshopperPlayer(string definition)
        {
            RhinoApp.RunScript($"-_GrasshopperPlayer \"{Misc.GetLocalPath(definition)}\" _Enter", false);
        }
    }
}
