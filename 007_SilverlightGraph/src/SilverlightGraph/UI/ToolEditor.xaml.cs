using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SilverlightGraph.Presentation.Controller;
using SilverlightGraph.Utils;

using Aspose.Workflow.Xpdl.Elements;

namespace SilverlightGraph.UI
{
    /// <summary>
    /// Edits a tool of an XPDL 1.0 activity: the application it calls, its type, its description
    /// (bound) and the data field passed to each formal parameter. SaveUnbindedData, which the
    /// caller runs after OK, stores all but the description.
    /// </summary>
    public partial class ToolEditor : ChildWindow
    {
        private ToolAgent _toolAgent;
        public ToolAgent ToolAgent
        {
            get { return _toolAgent; }
        }

        private EditorMediator _mediator;

        public ToolEditor(ToolAgent toolAgent, EditorMediator mediator)
        {
            InitializeComponent();
            _toolAgent = toolAgent;
            _mediator = mediator;

            LayoutRoot.DataContext = _toolAgent;
            cmbType.ItemsSource = _toolAgent.ToolAgentType.GetNames();
            cmbType.SelectedItem = _toolAgent.ToolAgentType.GetStringValue();
            cmbApps.ItemsSource = _mediator.ProcessFactory.GetAllApps();
            cmbApps.SelectedItem = _toolAgent.Application;
        }

        /// <summary>
        /// A row for each formal parameter of the chosen application; the tool's actual parameters
        /// fill the rows by position.
        /// </summary>
        private void cmbApps_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var app = (WfmcApplication)cmbApps.SelectedItem;
            var actual = _toolAgent.ActualParameters ?? new ActualParameter[0];
            var fields = _mediator.ProcessFactory.GetAllDataFields();
            gridParams.ItemsSource = app == null || app.FormalParameters == null ? null :
                app.FormalParameters.Select((fp, i) => new AppParameter
                                                           {
                                                               Id = fp.Id,
                                                               Mode = fp.Mode,
                                                               DataType = fp.DataType,
                                                               ActualParameters = fields,
                                                               SelectedField = i < actual.Length ? actual[i].DataField : null
                                                           }).ToArray();
        }

        public void SaveUnbindedData()
        {
            var app = (WfmcApplication)cmbApps.SelectedItem;
            _toolAgent.Application = app;
            // Normalize resolves the application again from its id, so the id goes with it.
            _toolAgent.Id = app == null ? null : app.Id;
            _toolAgent.ToolAgentType = (ToolAgentTypeEnum)Enum.Parse(typeof(ToolAgentTypeEnum), (string)cmbType.SelectedItem, true);
            var rows = (AppParameter[])gridParams.ItemsSource;
            _toolAgent.ActualParameters = rows == null ? null : rows.Select(p => new ActualParameter { DataField = p.SelectedField }).ToArray();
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
