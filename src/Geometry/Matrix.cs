namespace Geometry
{
    /// <summary>
    /// A PDF transformation matrix [A B C D E F]: a point (x, y) maps to (A x + C y + E,
    /// B x + D y + F). The product a * b applies a first, then b.
    /// </summary>
    internal partial class Matrix
    {
        public Matrix(double a, double b, double c, double d, double e, double f)
        {
            A = a;
            B = b;
            C = c;
            D = d;
            E = e;
            F = f;
        }

        public Matrix(Matrix other) : this(other.A, other.B, other.C, other.D, other.E, other.F)
        {
        }

        public double A { get; set; }

        public double B { get; }

        public double C { get; }

        public double D { get; set; }

        public double E { get; set; }

        public double F { get; set; }

        public static Matrix Identity() => new Matrix(1d, 0d, 0d, 1d, 0d, 0d);

        public static Matrix operator *(Matrix first, Matrix second)
        {
            return new Matrix(
                first.A * second.A + first.B * second.C,
                first.A * second.B + first.B * second.D,
                first.C * second.A + first.D * second.C,
                first.C * second.B + first.D * second.D,
                first.E * second.A + first.F * second.C + second.E,
                first.E * second.B + first.F * second.D + second.F);
        }

        public Point2D Transform(double x, double y) => new Point2D(A * x + C * y + E, B * x + D * y + F);

        /// <summary>
        /// The smallest upright rectangle holding the four transformed corners.
        /// </summary>
        public ErrorKinds.Rectangle2 Transform(ErrorKinds.Rectangle2 rect)
        {
            Point2D p1 = Transform(rect.GetLeft(), rect.GetTop());
            Point2D p2 = Transform(rect.GetRight(), rect.GetTop());
            Point2D p3 = Transform(rect.GetLeft(), rect.GetBottom());
            Point2D p4 = Transform(rect.GetRight(), rect.GetBottom());
            return new ErrorKinds.Rectangle2(
                System.Math.Min(System.Math.Min(p1.X, p2.X), System.Math.Min(p3.X, p4.X)),
                System.Math.Min(System.Math.Min(p1.Y, p2.Y), System.Math.Min(p3.Y, p4.Y)),
                System.Math.Max(System.Math.Max(p1.X, p2.X), System.Math.Max(p3.X, p4.X)),
                System.Math.Max(System.Math.Max(p1.Y, p2.Y), System.Math.Max(p3.Y, p4.Y)));
        }
    }

    internal struct Point2D
    {
        public Point2D(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }

        public double Y { get; }
    }
}
