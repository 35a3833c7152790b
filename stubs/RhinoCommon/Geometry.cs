// Stand-in for RhinoCommon's Rhino.Geometry (Rhino is a CAD host, neither served nor rebuilt here): points,
// boxes, translations and closed planar polylines, the only geometry SYDENOR and its tests handle.
using System;
using System.Collections.Generic;
using System.Linq;
using Rhino.DocObjects;

namespace Rhino.Geometry
{
    public struct Point3d
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public Point3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double DistanceTo(Point3d other)
        {
            return Math.Sqrt(Math.Pow(X - other.X, 2) + Math.Pow(Y - other.Y, 2) + Math.Pow(Z - other.Z, 2));
        }
    }

    public struct BoundingBox
    {
        public Point3d Min { get; }
        public Point3d Max { get; }
        public bool IsValid => Min.X <= Max.X && Min.Y <= Max.Y && Min.Z <= Max.Z;

        public static BoundingBox Empty => new BoundingBox(new Point3d(1, 1, 1), new Point3d(-1, -1, -1));

        public BoundingBox(Point3d min, Point3d max)
        {
            Min = min;
            Max = max;
        }

        public BoundingBox(IEnumerable<Point3d> points)
        {
            var list = points.ToList();
            Min = new Point3d(list.Min(p => p.X), list.Min(p => p.Y), list.Min(p => p.Z));
            Max = new Point3d(list.Max(p => p.X), list.Max(p => p.Y), list.Max(p => p.Z));
        }

        public static BoundingBox Union(BoundingBox a, BoundingBox b)
        {
            if (!a.IsValid) return b;
            if (!b.IsValid) return a;
            return new BoundingBox(new[] { a.Min, a.Max, b.Min, b.Max });
        }
    }

    /// <summary>
    /// Only translations are held here.
    /// </summary>
    public struct Transform
    {
        internal double DX, DY, DZ;

        public static Transform Identity => new Transform();

        public static Transform Translation(double dx, double dy, double dz)
        {
            return new Transform { DX = dx, DY = dy, DZ = dz };
        }

        internal Point3d Apply(Point3d point)
        {
            return new Point3d(point.X + DX, point.Y + DY, point.Z + DZ);
        }
    }

    public abstract class GeometryBase
    {
        public abstract bool IsValid { get; }

        public abstract BoundingBox GetBoundingBox(bool accurate);
    }

    public abstract class Curve : GeometryBase
    {
        public abstract bool IsClosed { get; }
    }

    /// <summary>
    /// A planar polyline. It is valid with two or more distinct points, and closed when its last point is its first.
    /// </summary>
    public class PolylineCurve : Curve
    {
        internal IReadOnlyList<Point3d> Points { get; }

        public PolylineCurve(IEnumerable<Point3d> points)
        {
            Points = points.ToList();
        }

        public override bool IsValid => Points.Distinct().Count() >= 2;

        public override bool IsClosed => Points.Count > 3 && Points[0].Equals(Points[Points.Count - 1]);

        public override BoundingBox GetBoundingBox(bool accurate)
        {
            return Points.Count == 0 ? BoundingBox.Empty : new BoundingBox(Points);
        }
    }

    /// <summary>
    /// The geometry of a block instance: its definition's objects moved by the instance's transform.
    /// </summary>
    public class InstanceReferenceGeometry : GeometryBase
    {
        private readonly InstanceDefinition definition;
        private readonly Transform xform;

        internal InstanceReferenceGeometry(InstanceDefinition definition, Transform xform)
        {
            this.definition = definition;
            this.xform = xform;
        }

        public override bool IsValid => definition.GetObjects().All(o => o.IsValid);

        public override BoundingBox GetBoundingBox(bool accurate)
        {
            var box = definition.GetObjects().Where(o => o.Geometry != null)
                .Select(o => o.Geometry.GetBoundingBox(accurate))
                .Aggregate(BoundingBox.Empty, BoundingBox.Union);
            return box.IsValid ? new BoundingBox(xform.Apply(box.Min), xform.Apply(box.Max)) : box;
        }
    }

    public class AreaMassProperties
    {
        public double Area { get; }

        private AreaMassProperties(double area)
        {
            Area = area;
        }

        /// <summary>
        /// The area a closed planar curve encloses, or null when the curve is not closed.
        /// </summary>
        public static AreaMassProperties Compute(Curve closedPlanarCurve)
        {
            if (!(closedPlanarCurve is PolylineCurve polyline) || !polyline.IsClosed)
            {
                return null;
            }
            // Newell's method: half the length of the summed cross products of consecutive points.
            double x = 0, y = 0, z = 0;
            var points = polyline.Points;
            for (int i = 0; i < points.Count - 1; i++)
            {
                Point3d a = points[i], b = points[i + 1];
                x += a.Y * b.Z - a.Z * b.Y;
                y += a.Z * b.X - a.X * b.Z;
                z += a.X * b.Y - a.Y * b.X;
            }
            return new AreaMassProperties(Math.Sqrt(x * x + y * y + z * z) / 2);
        }
    }
}
