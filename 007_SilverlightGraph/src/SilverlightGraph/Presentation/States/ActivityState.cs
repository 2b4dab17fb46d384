using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Aspose.Workflow.Xpdl.Elements;

namespace SilverlightGraph.Presentation.States
{
    /// <summary>
    /// An activity: a rounded box labelled with its name, or its id while it has none.
    /// </summary>
    public class ActivityState : BaseStateShape
    {
        public ActivityState(Canvas canvas, Activity activity)
            : this(canvas, activity, new Rectangle { RadiusX = 6, RadiusY = 6 }, new Size(110, 44))
        {
        }

        protected ActivityState(Canvas canvas, Activity activity, Shape figure, Size size)
            : base(canvas, activity, figure, size)
        {
        }

        public Activity Activity
        {
            get { return (Activity)_element; }
        }

        public override string EntityId
        {
            get { return Activity.Id; }
        }

        protected override string Text
        {
            get { return Activity.Name ?? Activity.Id; }
        }

        public override SubjectShape Clone()
        {
            return new ActivityState(null, NewActivity());
        }

        /// <summary>
        /// An activity of the same class (XPDL 1.0 or 2.1) and kind as this one.
        /// </summary>
        protected Activity NewActivity()
        {
            return (Activity)Activator.CreateInstance(Activity.GetType(), Activity.ActivityType);
        }

        protected static Polygon Diamond()
        {
            return new Polygon { Points = new PointCollection { new Point(0.5, 0), new Point(1, 0.5), new Point(0.5, 1), new Point(0, 0.5) }, Stretch = Stretch.Fill };
        }
    }
}
