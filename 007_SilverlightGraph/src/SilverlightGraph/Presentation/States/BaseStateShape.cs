/*
 * A vertex keeps the element it shows, a figure, a label and the connectors that end at it.
 * Drawing lays the figure and label out from the stored position and size, then redraws each
 * connector so arrows follow moves. A shape made without a canvas, as clones are, adds nothing
 * until Attach gives it one and draws it at a point.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Aspose.Workflow.Xpdl;
using SilverlightGraph.Presentation.Connectors;

namespace SilverlightGraph.Presentation.States
{
    /// <summary>
    /// A vertex of the graph: a figure with a label, and the connectors that end at it, which are
    /// drawn again whenever it is.
    /// </summary>
    public abstract class BaseStateShape : SubjectShape, ILinkable, IAttachable
    {
        protected readonly IBaseElement _element;
        /// <summary>
        /// Null for selectors; they override every member here that reads it.
        /// </summary>
        protected readonly Shape _figure;
        protected readonly TextBlock _label = new TextBlock { TextAlignment = TextAlignment.Center, TextWrapping = TextWrapping.Wrap };
        /// <summary>
        /// Filled by BoundConnector's constructor at both ends; Connectors hands out a copy, so a
        /// caller can delete connectors while looping over it.
        /// </summary>
        private readonly List<BoundConnector> _connectors = new List<BoundConnector>();

        protected BaseStateShape(Canvas canvas, IBaseElement element, Shape figure, Size size) : base(canvas)
        {
            _element = element;
            _figure = figure;
            Size = size;
            if (_figure != null)
            {
                _figure.Stroke = Brushes.Black;
                _figure.StrokeThickness = 1.5;
                _figure.Fill = Brushes.White;
                // With no canvas yet, figure and label wait for Attach.
                if (_canvas != null) AddParts();
            }
        }

        public Size Size { get; set; }

        public virtual Rect Bounds
        {
            get { return new Rect(_position, Size); }
        }

        public override IBaseElement XpdlElement
        {
            get { return _element; }
        }

        public LinkPoints LinkPoints
        {
            // Computed anew from Bounds on each read, so it always reflects the latest position.
            get { return new LinkPoints(Bounds); }
        }

        public virtual BoundConnector[] Connectors
        {
            get { return _connectors.ToArray(); }
        }

        public void AddConnector(BoundConnector connector)
        {
            _connectors.Add(connector);
        }

        public void RemoveConnector(BoundConnector connector)
        {
            _connectors.Remove(connector);
        }

        protected virtual string Text
        {
            get { return string.Empty; }
        }

        public override void Draw()
        {
            _figure.Width = Size.Width;
            _figure.Height = Size.Height;
            Canvas.SetLeft(_figure, _position.X);
            Canvas.SetTop(_figure, _position.Y);
            _label.Text = Text;
            _label.Width = Size.Width;
            Canvas.SetLeft(_label, _position.X);
            // The label's top sits 8 above the middle: a 44-high shape at y = 20 puts it at 34.
            Canvas.SetTop(_label, _position.Y + Size.Height / 2 - 8);
            foreach (BoundConnector connector in _connectors)
            {
                // Each connector reads both ends' link points, so a moved vertex drags its arrows
                // along.
                connector.Draw();
            }
        }

        public override bool HitPoint(Point point)
        {
            return Bounds.Contains(point);
        }

        public override void Hightlight(bool on)
        {
            _figure.Stroke = on ? Brushes.OrangeRed : Brushes.Black;
        }

        public override void Detach()
        {
            // Connectors stay listed; DeleteCommand removes them itself.
            _canvas.Children.Remove(_figure);
            _canvas.Children.Remove(_label);
        }

        /// <summary>
        /// A new shape of the same kind, not on any canvas, for a new element of the same kind.
        /// </summary>
        public abstract SubjectShape Clone();

        /// <summary>
        /// CreationState uses this to drop a clone, and DeleteCommand's undo to put a vertex back
        /// at its old top-left.
        /// </summary>
        public virtual void Attach(Canvas canv, Point point)
        {
            _canvas = canv;
            AddParts();
            Draw(point);
        }

        private void AddParts()
        {
            _canvas.Children.Add(_figure);
            _canvas.Children.Add(_label);
        }
    }
}
