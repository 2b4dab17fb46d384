/*
 * Links an arrow to the process transition it shows.
 */
using System.Windows.Controls;
using Aspose.Workflow.Xpdl;
using Aspose.Workflow.Xpdl.Elements;
using SilverlightGraph.Presentation.States;

namespace SilverlightGraph.Presentation.Connectors
{
    /// <summary>
    /// The arrow of a transition between two activities.
    /// </summary>
    public class Connector : BoundConnector
    {
        private readonly Transition _transition;

        public Connector(Canvas canvas, BaseStateShape from, BaseStateShape to, Transition transition)
            : base(canvas, from, to)
        {
            _transition = transition;
        }

        /// <summary>
        /// Answers the transition given at construction, where the BoundConnector base has no
        /// element of its own; it is drawn and held by both ends like a plain link.
        /// </summary>
        public override IBaseElement XpdlElement
        {
            get { return _transition; }
        }
    }
}
