using System.Linq;
using System.Windows;

namespace SilverlightGraph.Presentation.States
{
    /// <summary>
    /// The points of a shape where connectors end: the middles of its four sides.
    /// </summary>
    public class LinkPoints
    {
        private readonly Point[] _points;

        public LinkPoints(Rect bounds)
        {
            Center = new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
            _points = new[]
                          {
                              new Point(Center.X, bounds.Top), new Point(bounds.Right, Center.Y),
                              new Point(Center.X, bounds.Bottom), new Point(bounds.Left, Center.Y)
                          };
        }

        public Point Center { get; private set; }

        /// <summary>
        /// The link point closest to the target.
        /// </summary>
        public Point Nearest(Point target)
        {
            return _points.OrderBy(p => (p - target).LengthSquared).First();
        }
    }
}
