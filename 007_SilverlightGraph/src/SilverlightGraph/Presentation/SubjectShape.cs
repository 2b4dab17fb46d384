using System.Windows;
using System.Windows.Controls;
using Aspose.Workflow.Xpdl;

namespace SilverlightGraph.Presentation
{
    /// <summary>
    /// A figure on a canvas that stands for one XPDL element. Its parts are on the canvas from
    /// construction until Detach; Draw only moves and restyles them.
    /// </summary>
    public abstract class SubjectShape
    {
        protected Canvas _canvas;
        protected Point _position;

        protected SubjectShape(Canvas canvas)
        {
            _canvas = canvas;
        }

        /// <summary>
        /// The id that transitions use for the element; null for shapes that no transition names.
        /// </summary>
        public virtual string EntityId
        {
            get { return null; }
        }

        public virtual IBaseElement XpdlElement
        {
            get { return null; }
        }

        public abstract void Draw();

        /// <summary>
        /// Moves the shape's top left corner to the point, then draws it.
        /// </summary>
        public virtual void Draw(Point point)
        {
            _position = point;
            Draw();
        }

        public abstract bool HitPoint(Point point);

        public abstract void Hightlight(bool on);

        /// <summary>
        /// Takes the shape's parts off its canvas.
        /// </summary>
        public abstract void Detach();
    }
}
