/*
 * Stands in for AutoCAD: the geometry types the plug-in reads.
 */
using System;

namespace Autodesk.AutoCAD.Geometry
{
    public struct Point3d
    {
        public Point3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public double DistanceTo(Point3d point)
        {
            return Math.Sqrt((X - point.X) * (X - point.X) + (Y - point.Y) * (Y - point.Y) + (Z - point.Z) * (Z - point.Z));
        }

        /// <summary>Points are equal within AutoCAD's default tolerance, 1e-10.</summary>
        public static bool operator ==(Point3d a, Point3d b)
        {
            return a.DistanceTo(b) <= 1e-10;
        }

        public static bool operator !=(Point3d a, Point3d b)
        {
            return !(a == b);
        }
    }

    public struct Point2d
    {
        public Point2d(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }
        public double Y { get; }
    }

    public class CircularArc2d
    {
        public double Radius { get; set; }
        public bool IsClockWise { get; set; }
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }
        public Point2d EndPoint { get; set; }
    }
}
