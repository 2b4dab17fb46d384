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

            // The passed instance is the binding source; no copy is made.
            LayoutRoot.DataContext = _transition;
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the ChildWindow; true marks OK, false marks Cancel.
            DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
