// Stand-in for RhinoCommon's Rhino.Input.RhinoGet (Rhino is a CAD host, neither served nor rebuilt here): a point is
// typed as "x,y,z" on standard input instead of picked in a viewport.
using System;
using System.Globalization;
using Rhino.Commands;
using Rhino.Geometry;

namespace Rhino.Input
{
    public static class RhinoGet
    {
        /// <summary>
        /// Prints the prompt and reads "x,y,z". An empty line or the end of input cancels.
        /// </summary>
        public static Result GetPoint(string prompt, bool acceptNothing, out Point3d point)
        {
            Console.WriteLine(prompt);
            var line = Console.In.ReadLine();
            point = new Point3d();
            if (string.IsNullOrWhiteSpace(line))
            {
                return Result.Cancel;
            }
            var xyz = Array.ConvertAll(line.Split(','), c => double.Parse(c, CultureInfo.InvariantCulture));
            point = new Point3d(xyz[0], xyz[1], xyz[2]);
            return Result.Success;
        }
    }
}
