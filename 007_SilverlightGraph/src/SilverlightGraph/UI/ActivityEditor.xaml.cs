/*
 * Code-behind for a child window that edits one workflow activity. The constructor applies a view
 * strategy chosen for the activity, binds the layout to the activity and fills the combo boxes
 * that binding does not cover: enum names for the mode and type lists, and the mediator's
 * performers. SaveUnbindedData writes those combo choices back onto the activity. The list buttons
 * open further child windows for deadlines, transitions and tools, and in each window's Closed
 * handler write the result into the activity's collection and rebind the matching list.
 */
using System.Windows;
using System.Windows.Controls;
using SilverlightGraph.Presentation.Controller;
using SilverlightGraph.UI.ViewStrategies;
using SilverlightGraph.Utils;

using Aspose.Workflow.Xpdl.Elements;

namespace SilverlightGraph.UI
{
    public partial class ActivityEditor : ChildWindow
    {
        private Activity _activity;
        public Activity Activity
        {
            get { return _activity; }
        }

        private EditorMediator _mediator;


        public ActivityEditor(Activity activity, EditorMediator mediator)            
        {

            InitializeComponent();
            _activity = activity;
            _mediator = mediator;

            ViewStrategy strategy = ViewStrategy.Create(activity);
            strategy.Run(this); 

            this.LayoutRoot.DataContext = _activity;
            LoadUnbindedData();
        }

        /// <summary>
        /// Each enum combo lists the names of its value's enum type and preselects the current
        /// value as a string. Both the items and the selection are strings, which SaveUnbindedData
        /// can parse back.
        /// </summary>
        private void LoadUnbindedData()
        {
            this.cmbStartMode.ItemsSource = Utils.Utils.GetNames(_activity.StartMode);
            this.cmbStartMode.SelectedItem = Utils.Utils.GetStringValue(_activity.StartMode);

            this.cmbFinishMode.ItemsSource = Utils.Utils.GetNames(_activity.FinishMode);
            this.cmbFinishMode.SelectedItem = Utils.Utils.GetStringValue(_activity.FinishMode);

            this.cmbPerformer.ItemsSource = _mediator.ProcessFactory.GetAllPerformers();
            this.cmbPerformer.SelectedItem = _activity.Performer;

            this.cmbSplitType.ItemsSource = Utils.Utils.GetNames(_activity.SplitType);
            this.cmbSplitType.SelectedItem = Utils.Utils.GetStringValue(_activity.SplitType);

            this.cmbJoinType.ItemsSource = Utils.Utils.GetNames(_activity.JoinType);
            this.cmbJoinType.SelectedItem = Utils.Utils.GetStringValue(_activity.JoinType);

            this.cmbInstant.ItemsSource = Utils.Utils.GetNames(_activity.Instantiation);
            this.cmbInstant.SelectedItem = Utils.Utils.GetStringValue(_activity.Instantiation);
        }

        /// <summary>
        /// Parses each combo's string back with case-insensitive Enum.Parse. This throws if a combo
        /// has no selection or if its text matches no member. The performer is copied as the
        /// selected string.
        /// </summary>
        public void SaveUnbindedData()
        {
            _activity.StartMode = (StartModeEnum)System.Enum.Parse(typeof(StartModeEnum), (string)cmbStartMode.SelectedItem, true);
            _activity.FinishMode = (FinishModeEnum)System.Enum.Parse(typeof(FinishModeEnum), (string)cmbFinishMode.SelectedItem, true);
            _activity.Performer = (string)cmbPerformer.SelectedItem;
            _activity.SplitType = (SplitTypeEnum)System.Enum.Parse(typeof(SplitTypeEnum), (string)cmbSplitType.SelectedItem, true);
            _activity.JoinType = (JoinTypeEnum)System.Enum.Parse(typeof(JoinTypeEnum), (string)cmbJoinType.SelectedItem, true);
            _activity.Instantiation = (InstantiationEnum)System.Enum.Parse(typeof(InstantiationEnum), (string)cmbInstant.SelectedItem, true);
        }
        
        /// <summary>
        /// Setting DialogResult closes the ChildWindow and raises Closed, where the opener reads
        /// true or false.
        /// </summary>
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }


        /// <summary>
        /// Creates an empty deadline and opens a deadline editor for it. ChildWindow.Show returns
        /// at once, so the result is handled in Closed. DialogResult is a nullable bool, so only an
        /// explicit true saves anything.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            DeadLine deadline = new DeadLine();
            DeadlineEditor dlgDeadline = new DeadlineEditor(deadline);
            dlgDeadline.Closed += (s, ea) =>
            {
                if (dlgDeadline.DialogResult == true)
                {
                    // Pulls the editor's unbound fields into its DeadLine before that deadline is
                    // stored. The value Add returns is assigned back to the activity.
                    dlgDeadline.UpdateUnbindedData();
                    this._activity.DeadLines = _activity.DeadLines.Add(dlgDeadline.DeadLine);
                    this.lstDeadlines.ItemsSource = _activity.DeadLines;
                }
            };
            dlgDeadline.Show();

        }

        private void btnRemoveDeadline_Click(object sender, RoutedEventArgs e)
        {
            DeadLine deadline = (DeadLine)lstDeadlines.SelectedItem;
            _activity.DeadLines = _activity.DeadLines.Remove(deadline);
            lstDeadlines.ItemsSource = _activity.DeadLines;
        }

        private void btnEditDeadline_Click(object sender, RoutedEventArgs e)
        {
            DeadLine deadline = (DeadLine)lstDeadlines.SelectedItem;
            DeadlineEditor dlgDeadline = new DeadlineEditor(deadline);
            dlgDeadline.Closed += (s, ea) =>
            {
                if (dlgDeadline.DialogResult == true)
                {
                    dlgDeadline.UpdateUnbindedData();
                    // The row is written at the list's SelectedIndex as read when the editor
                    // closes, not when it opened.
                    this._activity.DeadLines[this.lstDeadlines.SelectedIndex] = dlgDeadline.DeadLine;
                    // Assigning the same collection again would not make the list re-read it, so
                    // ItemsSource is cleared first to force a refresh.
                    this.lstDeadlines.ItemsSource = null;
                    this.lstDeadlines.ItemsSource = _activity.DeadLines;
                }
            };
            dlgDeadline.Show();

        }

        private void btnEditTrans_Click(object sender, RoutedEventArgs e)
        {
            var trans = (Transition)this.lstTrans.SelectedItem;
            TransitionEditor dlgTrans = new TransitionEditor(trans);
            dlgTrans.Closed += (s, ea) =>
            {
                if (dlgTrans.DialogResult == true)
                {
                    // The transition editor's result is stored as it is returned, with no update
                    // step before the write, at the index selected when the dialog closes.
                    this._activity.TargetTransitions[this.lstTrans.SelectedIndex] = dlgTrans.Transition;
                    this.lstTrans.ItemsSource = null;
                    this.lstTrans.ItemsSource = _activity.TargetTransitions;
                }
            };
            dlgTrans.Show();
        }

        private void btnToolAdd_Click(object sender, RoutedEventArgs e)
        {
            // A fresh ToolAgent is edited. On OK, SaveUnbindedData copies the dialog's unbound
            // choices into it before it is added to the activity's tools.
            ToolEditor dlg = new ToolEditor(new ToolAgent(), _mediator);
            dlg.Closed += (s, ea) =>
            {
                if (dlg.DialogResult == true)
                {
                    dlg.SaveUnbindedData();
                    _activity.Tools = _activity.Tools.Add(dlg.ToolAgent);
                    this.lstTools.ItemsSource = null;
                    this.lstTools.ItemsSource = _activity.Tools;
                }
            };
            dlg.Show();
        }

        private void btnToolEdit_Click(object sender, RoutedEventArgs e)
        {
            ToolEditor dlg = new ToolEditor((ToolAgent)this.lstTools.SelectedItem, _mediator);
            dlg.Closed += (s, ea) =>
            {
                if (dlg.DialogResult == true)
                {
                    dlg.SaveUnbindedData();
                    // Overwrites the tool at the index selected when the editor closes.
                    this._activity.Tools[this.lstTools.SelectedIndex] = dlg.ToolAgent;
                    this.lstTools.ItemsSource = null;
                    this.lstTools.ItemsSource = _activity.Tools;
                }
            };
            dlg.Show();
        }

        private void btnToolRemove_Click(object sender, RoutedEventArgs e)
        {
            // Removes the selected tool through the collection's Remove, stores the returned
            // collection on the activity and then rebinds the list.
            ToolAgent toolAgent = (ToolAgent)lstTools.SelectedItem;
            _activity.Tools = _activity.Tools.Remove(toolAgent);
            lstTools.ItemsSource = null;
            lstTools.ItemsSource = _activity.Tools;
        }

    }
}
