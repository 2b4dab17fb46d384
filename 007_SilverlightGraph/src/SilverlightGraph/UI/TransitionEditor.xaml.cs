/*
 * Dialog for editing a Transition: the window binds to it, the expression editor starts from its
 * Expression text, and OK writes the edited text back as the transition's Condition before
 * closing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Aspose.Workflow.Xpdl.Elements;

namespace SilverlightGraph.UI
{
    public partial class TransitionEditor : ChildWindow
    {
        private Transition _transition;

        public Transition Transition
        {
            get { return _transition; }
        }

        public TransitionEditor(Transition transition)
        {
            InitializeComponent();

            _transition = transition;

            LayoutRoot.DataContext = _transition;
            expCondition.Expression = new Aspose.Workflow.Xpdl21.ExpressionType { Text = _transition.Expression };
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // The condition is stored only here; a transition that had none gets a CONDITION.
            _transition.Condition = new Aspose.Workflow.Xpdl.Elements.Condition { Type = _transition.ConditionType < 0 ? ConditionTypeEnum.CONDITION : _transition.ConditionType, Text = expCondition.Expression.Text };
            // Setting DialogResult closes the ChildWindow and reports acceptance to the caller.
            DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Closes without assigning a new Condition.
            DialogResult = false;
        }
    }
}
