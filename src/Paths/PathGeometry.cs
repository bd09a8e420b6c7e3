using System.Collections.Generic;
using ErrorKinds;
using Geometry;

namespace Paths
{
    /// <summary>
    /// The path of one painting operator in user space: subpaths of straight and cubic segments.
    /// </summary>
    internal class PathGeometry
    {
        private readonly List<PathFigure> figures = new List<PathFigure>();

        public IList<PathFigure> Figures => figures;

        public bool IsEmpty() => figures.Count == 0;

        /// <summary>
        /// The bounds of the path after transform, curves included by sampling; null when empty.
        /// </summary>
        public Rectangle2 GetBounds(Matrix transform)
        {
            Rectangle2 bounds = null;
            foreach (PathFigure figure in figures)
            {
                Point2D current = figure.Start;
                bounds = Include(bounds, transform.Transform(current.X, current.Y));
                foreach (Point2D[] segment in figure.Segments)
                {
                    if (segment.Length == 3)
                    {
                        for (int step = 1; step < 16; step++)
                        {
                            double t = step / 16d;
                            double u = 1d - t;
                            double x = u * u * u * current.X + 3d * u * u * t * segment[0].X + 3d * u * t * t * segment[1].X + t * t * t * segment[2].X;
                            double y = u * u * u * current.Y + 3d * u * u * t * segment[0].Y + 3d * u * t * t * segment[1].Y + t * t * t * segment[2].Y;
                            bounds = Include(bounds, transform.Transform(x, y));
                        }
                    }
                    current = segment[segment.Length - 1];
                    bounds = Include(bounds, transform.Transform(current.X, current.Y));
                }
            }
            return bounds;
        }

        private static Rectangle2 Include(Rectangle2 bounds, Point2D point)
        {
            Rectangle2 pointRect = new Rectangle2(point.X, point.Y, point.X, point.Y);
            return bounds == null ? pointRect : bounds.Union(pointRect);
        }
    }

    internal class PathFigure
    {
        public PathFigure(Point2D start)
        {
            Start = start;
        }

        public Point2D Start { get; }

        /// <summary>
        /// One end point for a line, two control points and the end point for a curve.
        /// </summary>
        public List<Point2D[]> Segments { get; } = new List<Point2D[]>();

        public bool Closed { get; set; }
    }
}
