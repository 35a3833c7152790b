/*
 * Clicks the panel's Excel buttons on a project made by Host.OpenProject and reads back the
 * workbook each one writes under TREBALL/XLSX. Every test adds the same two pieces, so the
 * expected rows differ only in the columns each button writes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using Rhino;
using SYDENOR.UI.Views;
using Xunit;

namespace SYDENOR.Tests
{
    public class DocumentationJobsTests
    {
        /// <summary>
        /// The panel on a project with its tree, holding two pieces of a 10 x 20 mm block "Peça".
        /// </summary>
        private static (MainView, string) OpenProject()
        {
            var (view, root) = Host.OpenProject();
            var doc = RhinoDoc.ActiveDoc;
            // A 10 x 20 block in the default millimetre units gives 1.0 and 2.0 cm as the first
            // two dimensions and 0.0 as the third, since the rectangle is flat; its area, 200 mm²,
            // is 2 cm².
            var definition = Pieces.AddDefinition(doc, "Peça", 10, 20);
            Pieces.Add(doc, definition, new Dictionary<string, string> { ["Codi"] = "A1", ["Quantitat"] = "3", ["Material"] = "Vidre blau", ["SimCodi"] = "A1s", ["SimQuantitat"] = "1" });
            // B2 has a quantity that is not a number and no material or symmetric values, which
            // shows how each sheet handles bad and absent fields.
            Pieces.Add(doc, definition, new Dictionary<string, string> { ["Codi"] = "B2", ["Quantitat"] = "dos" });
            return (view, root);
        }

        /// <summary>
        /// The cells of the workbook's only table, header first.
        /// </summary>
        private static List<object[]> ReadTable(string path)
        {
            using (var workbook = new XLWorkbook(path))
            {
                var table = workbook.Worksheets.Single().Tables.Single();
                // Numbers come back as double and blank cells as null, so the expected rows mix
                // doubles, strings and nulls.
                return table.Rows().Select(r => r.Cells().Select(c => c.Value.IsNumber ? (object)c.Value.GetNumber() : c.Value.IsBlank ? null : c.Value.GetText()).ToArray()).ToList();
            }
        }

        [Fact]
        public void ExcelBBoxWritesEachPieceWithItsQuantityAndSizeInCentimetres()
        {
            var (view, root) = OpenProject();

            // The Excel buttons are found by the label of their row, not by the button text.
            Host.Field<Eto.Forms.Button>(view, "Excel BBox").PerformClick();

            var rows = ReadTable(root + "/TREBALL/XLSX/BBox.xlsx");
            Assert.Equal(new object[] { "Codi", "Quantitat", "Dim1_cm", "Dim2_cm", "Dim3_cm", "CodiSimetrica", "QuantitatSimetrica" }, rows[0]);
            // The quantity here is written as a number: "3" becomes 3.0 and "dos" becomes 0.0. The
            // symmetric code and quantity stay text, and they are blank for B2.
            Assert.Equal(new object[] { "A1", 3.0, 1.0, 2.0, 0.0, "A1s", "1" }, rows[1]);
            Assert.Equal(new object[] { "B2", 0.0, 1.0, 2.0, 0.0, null, null }, rows[2]);
            Assert.Equal(3, rows.Count);
        }

        [Fact]
        public void ExcelMaterialWritesEachPieceWithItsMaterial()
        {
            var (view, root) = OpenProject();

            Host.Field<Eto.Forms.Button>(view, "Excel Material").PerformClick();

            var rows = ReadTable(root + "/TREBALL/XLSX/Material.xlsx");
            Assert.Equal(new object[] { "Codi", "Quantitat", "Material", "Dim1_cm", "Dim2_cm", "Dim3_cm" }, rows[0]);
            // In this sheet the quantity stays text, so "dos" is kept as it is.
            Assert.Equal(new object[] { "A1", "3", "Vidre blau", 1.0, 2.0, 0.0 }, rows[1]);
            Assert.Equal(new object[] { "B2", "dos", null, 1.0, 2.0, 0.0 }, rows[2]);
        }

        [Fact]
        public void ExcelPlantillesWritesEachPieceWithItsBlockAndAreaInSquareCentimetres()
        {
            var (view, root) = OpenProject();

            Host.Field<Eto.Forms.Button>(view, "Excel Plantilles").PerformClick();

            var rows = ReadTable(root + "/TREBALL/XLSX/Plantilles.xlsx");
            Assert.Equal(new object[] { "NomPieza", "NomPlantilla", "Area" }, rows[0]);
            Assert.Equal(new object[] { "A1", "Peça", 2.0 }, rows[1]);
            Assert.Equal(new object[] { "B2", "Peça", 2.0 }, rows[2]);
        }

        [Fact]
        public void ExcelWithTheFolderMissingSaysSoAndWritesNothing()
        {
            var (view, root) = OpenProject();
            Directory.Delete(root + "/TREBALL/XLSX");
            // After the folder is removed, Seleccionar is clicked again with the root on standard
            // input, so the panel works out its paths once more.
            Host.Click(view, "Seleccionar", root);

            var output = Host.Output(Host.Field<Eto.Forms.Button>(view, "Excel Material").PerformClick);

            Assert.Contains(@"..\TREBALL\XLSX", output);
            // The button only names the missing folder in its backslash display form; it does not
            // create the folder again.
            Assert.False(Directory.Exists(root + "/TREBALL/XLSX"));
        }
    }
}
