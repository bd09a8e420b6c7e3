using Geometry;
using Paths;

namespace PathBuilding
{
    /// <summary>
    /// Builds the current path from the construction operators until a painting operator takes it.
    /// </summary>
    internal class PathBuilder
    {
        private PathGeometry path = new PathGeometry();
        private PathFigure figure;
        private Point2D current;

        public void MoveTo(double x, double y)
        {
            current = new Point2D(x, y);
            figure = new PathFigure(current);
            path.Figures.Add(figure);
        }

        public void LineTo(double x, double y)
        {
            PathFigure target = CurrentFigure();
            current = new Point2D(x, y);
            target.Segments.Add(new[] { current });
        }

        public void CurveTo(double x1, double y1, double x2, double y2, double x3, double y3)
        {
            PathFigure target = CurrentFigure();
            Point2D end = new Point2D(x3, y3);
            target.Segments.Add(new[] { new Point2D(x1, y1), new Point2D(x2, y2), end });
            current = end;
        }

        /// <summary>
        /// The v and y curves: with replicateStart the current point is the first control point
        /// (v), otherwise the end point is also the second control point (y).
        /// </summary>
        public void CurveToWithReplicatedPoint(double x1, double y1, double x2, double y2, bool replicateStart)
        {
            if (replicateStart)
                CurveTo(current.X, current.Y, x1, y1, x2, y2);
            else
                CurveTo(x1, y1, x2, y2, x2, y2);
        }

        /// <summary>
        /// A closed subpath of its own, starting at (x, y), as re appends it.
        /// </summary>
        public void AppendRectangle(double x, double y, double width, double height)
        {
            MoveTo(x, y);
            LineTo(x + width, y);
            LineTo(x + width, y + height);
            LineTo(x, y + height);
            ClosePath();
        }

        /// <summary>
        /// Closing brings the current point back to the start of the subpath; with no subpath
        /// open it does nothing.
        /// </summary>
        public void ClosePath()
        {
            if (figure == null)
                return;
            figure.Closed = true;
            current = figure.Start;
        }

        public PathGeometry TakePath()
        {
            PathGeometry taken = path;
            path = new PathGeometry();
            figure = null;
            return taken;
        }

        /// <summary>
        /// A segment with no subpath open starts one at the current point.
        /// </summary>
        private PathFigure CurrentFigure()
        {
            if (figure == null)
                MoveTo(current.X, current.Y);
            return figure;
        }
    }
}
