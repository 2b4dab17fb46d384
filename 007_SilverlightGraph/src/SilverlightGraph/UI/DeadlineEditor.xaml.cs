using System;
using System.Windows;
using System.Windows.Controls;
using SilverlightGraph.Utils;

using Aspose.Workflow.Xpdl.Elements;

namespace SilverlightGraph.UI
{
    /// <summary>
    /// Edits a deadline of an activity (XPDL 1.0, or 2.1's DeadLine, whose condition is its
    /// duration). The condition and the exception are bound to it; the execution is saved by
    /// UpdateUnbindedData, which the caller runs after OK.
    /// </summary>
    public partial class DeadlineEditor : ChildWindow
    {
        private DeadLine _deadLine;
        public DeadLine DeadLine
        {
            get { return _deadLine; }
        }

        public DeadlineEditor(DeadLine deadLine)
        {
            InitializeComponent();
            _deadLine = deadLine;

            LayoutRoot.DataContext = _deadLine;
            cmbExecution.ItemsSource = _deadLine.ExecutionType.GetNames();
            cmbExecution.SelectedItem = _deadLine.ExecutionType.GetStringValue();
        }

        public void UpdateUnbindedData()
        {
            _deadLine.ExecutionType = (ExecutionTypeEnum)Enum.Parse(typeof(ExecutionTypeEnum), (string)cmbExecution.SelectedItem, true);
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
