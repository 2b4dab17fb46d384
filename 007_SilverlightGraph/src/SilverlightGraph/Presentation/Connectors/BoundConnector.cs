using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using SilverlightGraph.Presentation.States;

namespace SilverlightGraph.Presentation.Connectors
{
    /// <summary>
    /// An arrow from one vertex to another that stands for no transition, such as the links from
    /// the start and to the end. Both ends hold it, so it follows them when they move.
    /// </summary>
    public class BoundConnector : SubjectShape
    {
        protected readonly Polyline _line = new Polyline { Stroke = Brushes.Black, StrokeThickness = 1.5 };
        private BaseStateShape _from;
        private BaseStateShape _to;

        public BoundConnector(Canvas canvas, BaseStateShape from, BaseStateShape to) : this(canvas, from, to, true)
        {
        }

        /// <summary>
        /// With linked false the connector draws nothing of its own and the ends don't hold it.
        /// </summary>
        protected BoundConnector(Canvas canvas, BaseStateShape from, BaseStateShape to, bool linked) : base(canvas)
        {
            _from = from;
            _to = to;
            if (linked)
            {
                _canvas.Children.Add(_line);
                from.AddConnector(this);
                to.AddConnector(this);
            }
        }

        public BaseStateShape From
        {
            get { return _from; }
        }

        public BaseStateShape To
        {
            get { return _to; }
        }

        /// <summary>
        /// A line between the closest link points of both ends, with an arrow head at the target.
        /// </summary>
        public override void Draw()
        {
            Point start = From.LinkPoints.Nearest(To.LinkPoints.Center);
            Point end = To.LinkPoints.Nearest(From.LinkPoints.Center);
            Vector back = start - end;
            if (back.Length > 0) back.Normalize();
            Vector side = new Vector(-back.Y, back.X);
            _line.Points = new PointCollection
                               {
                                   start, end, end + back * 10 + side * 5, end, end + back * 10 - side * 5
                               };
        }

        /// <summary>
        /// True within four pixels of the line.
        /// </summary>
        public override bool HitPoint(Point point)
        {
            if (_line.Points.Count < 2) return false;
            Point a = _line.Points[0];
            Vector ab = _line.Points[1] - a;
            double t = ab.LengthSquared > 0 ? Math.Max(0, Math.Min(1, Vector.Multiply(point - a, ab) / ab.LengthSquared)) : 0;
            return (point - (a + t * ab)).Length <= 4;
        }

        public override void Hightlight(bool on)
        {
            _line.Stroke = on ? Brushes.OrangeRed : Brushes.Black;
        }

        public override void Detach()
        {
            _canvas.Children.Remove(_line);
        }
    }
}
