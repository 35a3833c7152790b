/*
 * Gives the document tests their pieces: one block per AddDefinition call, and any number of
 * instances of it, each carrying the user strings the panel reads.
 */
using System.Collections.Generic;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;
using SYDENOR.Models;

namespace SYDENOR.Tests
{
    /// <summary>
    /// Builds input documents: block definitions of one closed rectangle, and pieces (their instances) with user strings.
    /// </summary>
    public static class Pieces
    {
        public static int AddDefinition(RhinoDoc doc, string name, double width, double height)
        {
            // The fifth point repeats the first and closes the rectangle. Its corner is at the
            // origin, so the block measures width by height.
            var rectangle = new PolylineCurve(new[] { new Point3d(0, 0, 0), new Point3d(width, 0, 0), new Point3d(width, height, 0), new Point3d(0, height, 0), new Point3d(0, 0, 0) });
            return doc.InstanceDefinitions.Add(name, "", new Point3d(), new GeometryBase[] { rectangle });
        }

        public static void Add(RhinoDoc doc, int definition, Dictionary<string, string> values)
        {
            var attributes = new ObjectAttributes();
            foreach (var value in values)
            {
                attributes.SetUserString(value.Key, value.Value);
            }
            // Each piece is placed 100 units along x.
            doc.Objects.AddInstanceObject(definition, Transform.Translation(100, 0, 0), attributes);
        }
    }
}
