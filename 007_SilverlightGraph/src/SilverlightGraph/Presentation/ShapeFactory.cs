/*
 * Builds every vertex on the main canvas at the next free cell of a five-column grid; the order of
 * the create calls decides the layout. Connectors get no place of their own, since they are drawn
 * between the link points of their ends. Tools go on the toolbox canvas at a smaller size and wrap
 * a fresh activity or the process itself.
 */
using System.Windows;
using Aspose.Workflow.Xpdl.Elements;
using SilverlightGraph.Presentation.Connectors;
using SilverlightGraph.Presentation.Controller;
using SilverlightGraph.Presentation.States;

namespace SilverlightGraph.Presentation
{
    /// <summary>
    /// Makes the shapes of the main canvas, laying the vertices out in rows in the order they are
    /// made, and the tools of the toolbox.
    /// </summary>
    public class ShapeFactory
    {
        private const int Columns = 5;
        private readonly EditorMediator _mediator;
        /// <summary>
        /// Counts all vertices placed so far, of every kind, and is never reset.
        /// </summary>
        private int _placed;

        public ShapeFactory(EditorMediator mediator)
        {
            _mediator = mediator;
        }

        public ActivityState CreateActivity(Activity activity)
        {
            return Place(new ActivityState(_mediator.MainCanvas, activity));
        }

        public JoinState CreateJoin(Activity activity)
        {
            return Place(new JoinState(_mediator.MainCanvas, activity));
        }

        public SplitState CreateSplit(Activity activity)
        {
            return Place(new SplitState(_mediator.MainCanvas, activity));
        }

        public StartState CreateStart(Process process)
        {
            return Place(new StartState(_mediator.MainCanvas, process));
        }

        public EndState CreateEnd(Process process)
        {
            return Place(new EndState(_mediator.MainCanvas, process));
        }

        public Connector CreateConnector(ActivityState from, ActivityState to, Transition transition)
        {
            // No Place call: the arrow takes its position from its two ends.
            return new Connector(_mediator.MainCanvas, from, to, transition);
        }

        public BoundConnector CreateBoundConnector(BaseStateShape from, BaseStateShape to)
        {
            return new BoundConnector(_mediator.MainCanvas, from, to);
        }

        /// <summary>
        /// A small shape on the toolbox whose copies become new elements. The activity tools hold
        /// an activity of the process's own XPDL version that is in no process.
        /// </summary>
        public BaseStateShape CreateTool(ShapeTypes type)
        {
            // ProcessFactory must already be set when tools are made, as MainPage does before
            // LoadTools.
            Process process = _mediator.ProcessFactory.Process;
            BaseStateShape tool;
            switch (type)
            {
                case ShapeTypes.Start:
                    // Start and end tools hold the whole process rather than an activity.
                    tool = new StartState(_mediator.ToolCanvas, process);
                    break;
                case ShapeTypes.End:
                    tool = new EndState(_mediator.ToolCanvas, process);
                    break;
                case ShapeTypes.Join:
                    tool = new JoinState(_mediator.ToolCanvas, NewActivity(process, ActivityTypeEnum.Join));
                    break;
                case ShapeTypes.Split:
                    tool = new SplitState(_mediator.ToolCanvas, NewActivity(process, ActivityTypeEnum.Fork));
                    break;
                default:
                    tool = new ActivityState(_mediator.ToolCanvas, NewActivity(process, ActivityTypeEnum.Normal));
                    break;
            }
            // Set after construction, so it overrides the shape's default size; the tool is never
            // drawn here.
            tool.Size = new Size(40, 30);
            return tool;
        }

        private static Activity NewActivity(Process process, ActivityTypeEnum type)
        {
            // A process of the XPDL 2.1 classes gets a 2.1 activity; any other process gets the
            // base Activity class.
            return process is Aspose.Workflow.Xpdl21.WorkflowProcess ? new Aspose.Workflow.Xpdl21.Activity(type) : new Activity(type);
        }

        private T Place<T>(T shape) where T : BaseStateShape
        {
            // Cells are 150 wide and 90 tall. The eighth vertex (_placed 7) lands in column 7 % 5
            // = 2 and row 7 / 5 = 1, at (320, 110).
            shape.Draw(new Point(20 + _placed % Columns * 150, 20 + _placed / Columns * 90));
            _placed++;
            return shape;
        }
    }
}
