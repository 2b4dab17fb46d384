using System;
using System.Windows;
using System.Windows.Controls;
using Aspose.Workflow.Xpdl21;
using SilverlightGraph.Utils;

namespace SilverlightGraph.UI
{
    /// <summary>
    /// Edits an assignment of an XPDL 2.1 activity: its expression is bound to it; the target, one
    /// of the given data field ids, and the assign time are saved by SaveUnbindedData, which the
    /// caller runs after OK.
    /// </summary>
    public partial class AssignmentEditor : ChildWindow
    {
        private Assignment _assignment;
        public Assignment Assignment
        {
            get { return _assignment; }
        }

        public AssignmentEditor(Assignment assignment, string[] targets)
        {
            InitializeComponent();
            _assignment = assignment;

            LayoutRoot.DataContext = _assignment;
            cmbTarget.ItemsSource = targets;
            cmbTarget.SelectedItem = _assignment.Target;
            cmbAssignTime.ItemsSource = _assignment.AssignTime.GetNames();
            cmbAssignTime.SelectedItem = _assignment.AssignTime.GetStringValue();
        }

        public void SaveUnbindedData()
        {
            _assignment.Target = (string)cmbTarget.SelectedItem;
            _assignment.AssignTime = (AssignTimeEnum)Enum.Parse(typeof(AssignTimeEnum), (string)cmbAssignTime.SelectedItem, true);
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
