/*
 * Edits one XPDL 2.1 activity in a child window. The constructor binds LayoutRoot to the activity,
 * so bound controls change it directly. It also runs a view strategy chosen from the activity,
 * selects the implementation radio button and fills combos for the enum and lookup properties that
 * binding does not cover. SaveUnbindedData parses those combos back into the activity, along with
 * the loop settings and the task application; OK and Cancel only set DialogResult. Deadlines,
 * assignments and transitions are edited in nested dialogs whose Closed handlers write results
 * into the activity's collections and rebind the lists.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Aspose.Workflow.Xpdl21;
using SilverlightGraph.Utils;
using SilverlightGraph.Presentation.Controller;
using Aspose.Workflow.Xpdl.Elements;
using Aspose.Workflow.Xpdl21.Loop;
using SilverlightGraph.UI.ViewStrategies;
using Activity = Aspose.Workflow.Xpdl21.Activity;
namespace SilverlightGraph.UI
{
	public partial class Activity21Editor : ChildWindow
	{
		/// <summary>
		/// The activity is edited in place, not copied, so bound edits stay in it even when the
		/// dialog is cancelled.
		/// </summary>
		Activity _activity;
		public Activity Activity
		{
			get
			{
				return _activity;
			}
		}
		private EditorMediator _mediator;
		/// <summary>
		/// The application being edited. FillTask takes it from the activity's existing task, or
		/// rbApplication_Checked creates it, and SaveTaskAppData writes it back only while it is
		/// non-null.
		/// </summary>
		private TaskApplication _tapp;
		private Task _task;
		public Activity21Editor(Activity activity,EditorMediator mediator)
		{
			// Required to initialize variables
			this.InitializeComponent();
			this._activity = activity;
			this._mediator = mediator;
			rbNo.IsChecked = true;
			// The strategy is picked from the activity itself and adjusts this window before the
			// data context is set.
			ViewStrategy strategy=ViewStrategy.Create(activity);
			strategy.Run(this);

			this.LayoutRoot.DataContext = this._activity;
			// Only an implementation holding a Task reaches the application or script branches;
			// any other item takes the else branch, which hides both panels.
			var implementation = _activity.Item as Aspose.Workflow.Xpdl21.Implementation;
			if (implementation != null && implementation.Item is Aspose.Workflow.Xpdl21.Task)
			{
				var task = (Aspose.Workflow.Xpdl21.Task)implementation.Item;
				if (task.Item is TaskApplication)
				{
					rbApplication.IsChecked = true;
					// FillTask takes the application out of the existing task, so _tapp ends up as
					// the activity's own TaskApplication.
					FillTask(task);
				}
				else if (task.Item is TaskScript)
				{
					rbScript.IsChecked = true;
				}
			}
			else
			{
				rbNo.IsChecked = true;
				this.pnlTask.Visibility = Visibility.Collapsed;
				this.pnlScript.Visibility = Visibility.Collapsed;
			}
			LoadUnbindedData();
		}
		/// <summary>
		/// Fills the application combo with every application from the process factory and selects
		/// the first one whose Id equals the stored one. When nothing matches, there is no
		/// selection and the parameter grid is not refilled.
		/// </summary>
		private void FillTask(Task task)
		{
			_tapp = (TaskApplication) task.Item;
			var apps = _mediator.ProcessFactory.GetAllApps();
			cmbApps.ItemsSource = apps;
			// The query is deferred, so Count and First each enumerate the application list again.
			var matching = from a in apps where a.Id == _tapp.Id select a;
			if (matching.Count() > 0)
			{
				cmbApps.SelectedItem = matching.First();
				FillParams(matching.First());
			}
			txtAppDesc.Text = _tapp.Description ?? string.Empty;
		}
		/// <summary>
		/// Each enum combo lists the enum's names and selects the current value's string.
		/// SaveUnbindedData parses the selection back with case ignored, so the names and string
		/// values must agree apart from case.
		/// </summary>
		private void LoadUnbindedData()
		{
			cmbStartMode.ItemsSource = _activity.StartMode.GetNames();
			cmbStartMode.SelectedItem = _activity.StartMode.GetStringValue();
			cmbFinishMode.ItemsSource = _activity.FinishMode.GetNames();
			cmbFinishMode.SelectedItem = _activity.FinishMode.GetStringValue();
			cmbPerformer.ItemsSource = _mediator.ProcessFactory.GetAllPerformers();
			// The performer is selected by its string, so a value missing from the factory's list
			// leaves the combo unselected.
			cmbPerformer.SelectedItem = _activity.Performer;
			cmbSplitType.ItemsSource = _activity.SplitType.GetNames();
			cmbSplitType.SelectedItem = _activity.SplitType.GetStringValue();
			cmbJoinType.ItemsSource = _activity.JoinType.GetNames();
			cmbJoinType.SelectedItem = _activity.JoinType.GetStringValue();
			cmbInstant.ItemsSource = _activity.Instantiation.GetNames();
			cmbInstant.SelectedItem = _activity.Instantiation.GetStringValue();
			// Fresh loop objects are made only to read their enum names, because the activity may
			// hold either loop kind or none.
			cmbTestTime.ItemsSource = new Aspose.Workflow.Xpdl21.Loop.LoopStandard().TestTime.GetNames();
			cmbMI_Ordering.ItemsSource = new Aspose.Workflow.Xpdl21.Loop.LoopMultiInstance().MI_Ordering.GetNames();
			cmbMI_FlowCondition.ItemsSource = new Aspose.Workflow.Xpdl21.Loop.LoopMultiInstance().MI_FlowCondition.GetNames();
			LoadLoop(_activity);

		}
		/// <summary>
		/// Anything that is not a LoopStandard is treated as a LoopMultiInstance; with no loop, the
		/// loop combos stay unselected.
		/// </summary>
		private void LoadLoop(Activity activity)
		{
			if(activity.Loop.LoopBase!=null)
			{
				if (activity.Loop.LoopBase is Aspose.Workflow.Xpdl21.Loop.LoopStandard)
					LoadStandardLoop((Aspose.Workflow.Xpdl21.Loop.LoopStandard)activity.Loop.LoopBase);
				else
					LoadMultLoop((Aspose.Workflow.Xpdl21.Loop.LoopMultiInstance)activity.Loop.LoopBase);
			}
		}
		private void LoadMultLoop(Aspose.Workflow.Xpdl21.Loop.LoopMultiInstance instance)
		{
			cmbMI_Ordering.SelectedItem = instance.MI_Ordering.GetStringValue();
			cmbMI_FlowCondition.SelectedItem = instance.MI_FlowCondition.GetStringValue();
		}
		private void LoadStandardLoop(Aspose.Workflow.Xpdl21.Loop.LoopStandard loopStandard)
		{
			cmbTestTime.SelectedItem= loopStandard.TestTime.GetStringValue();
		}
		/// <summary>
		/// Saves the combos that LoadLoop filled back into the loop; the loop's text fields are
		/// bound to it through the converters of Utils/DataBinders.cs.
		/// </summary>
		private void SaveLoop(Activity activity)
		{
			// At most one of these casts succeeds, so only the combos of the present loop kind are
			// read.
			var loopStandard = activity.Loop.LoopBase as LoopStandard;
			var instance = activity.Loop.LoopBase as LoopMultiInstance;
			if (loopStandard != null)
				loopStandard.TestTime = (LoopStandard.TestTimeEnum)Enum.Parse(typeof(LoopStandard.TestTimeEnum), (string)cmbTestTime.SelectedItem, true);
			if (instance != null)
			{
				instance.MI_Ordering = (LoopMultiInstance.MI_OrderingEnum)Enum.Parse(typeof(LoopMultiInstance.MI_OrderingEnum), (string)cmbMI_Ordering.SelectedItem, true);
				instance.MI_FlowCondition = (LoopMultiInstance.MI_FlowConditionEnum)Enum.Parse(typeof(LoopMultiInstance.MI_FlowConditionEnum), (string)cmbMI_FlowCondition.SelectedItem, true);
			}
		}
		/// <summary>
		/// Writes every combo-held property, then the loop, then the task application, in that
		/// order.
		/// </summary>
		public void SaveUnbindedData()
		{
			
			_activity.StartMode = (StartModeEnum)Enum.Parse( typeof(StartModeEnum), (string)cmbStartMode.SelectedItem,true);
			_activity.FinishMode = (FinishModeEnum)Enum.Parse( typeof(FinishModeEnum), (string)cmbFinishMode.SelectedItem,true);
			// No selection stores a null performer.
			_activity.Performer = (string)cmbPerformer.SelectedItem;
			_activity.SplitType = (SplitTypeEnum)Enum.Parse( typeof(SplitTypeEnum), (string)cmbSplitType.SelectedItem,true);
			_activity.JoinType = (JoinTypeEnum)Enum.Parse( typeof(JoinTypeEnum), (string)cmbJoinType.SelectedItem,true);
			_activity.Instantiation = (InstantiationEnum)Enum.Parse( typeof(InstantiationEnum), (string)cmbInstant.SelectedItem,true );
			SaveLoop(_activity);
			SaveTaskAppData();
		}

		/// <summary>
		/// Setting DialogResult closes the ChildWindow and raises Closed.
		/// </summary>
		private void OKButton_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = true;
		}

		private void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = false;
		}



		
		/// <summary>
		/// Adds a deadline: a new DeadLine goes to the editor and is appended only when the editor
		/// closes with a true result.
		/// </summary>
		private void Button_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			var newDeadLine= new Aspose.Workflow.Xpdl21.DeadLine();
			var dlgDeadline = new DeadlineEditor(newDeadLine);
			dlgDeadline.Closed += (s, ea) =>
				{
					if(dlgDeadline.DialogResult==true)
					{
						dlgDeadline.UpdateUnbindedData();
						// Add returns the collection that is assigned back, and rebinding the list
						// to it shows the new entry.
						_activity.DeadLines=_activity.DeadLines.Add(dlgDeadline.DeadLine);
						lstDeadlines.ItemsSource = _activity.DeadLines;
					}
				};
			dlgDeadline.Show();
		}

		private void btnRemoveDeadline_Click(object sender, RoutedEventArgs e)
		{
			// The selected deadline is removed through Remove's returned collection.
			var deadline =(Aspose.Workflow.Xpdl21.DeadLine)lstDeadlines.SelectedItem;
				_activity.DeadLines = _activity.DeadLines.Remove(deadline);
				lstDeadlines.ItemsSource = _activity.DeadLines;

		}

		private void btnEditDeadline_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			// The editor gets the stored object, and its result is written back at the list's
			// selected index, so that index must still point at the entry when the editor closes.
			var deadline = (Aspose.Workflow.Xpdl21.DeadLine)lstDeadlines.SelectedItem;
			var dlgDeadline = new DeadlineEditor(deadline);
			dlgDeadline.Closed += (s, ea) =>
				{
					if (dlgDeadline.DialogResult == true)
					{
						dlgDeadline.UpdateUnbindedData();
						_activity.DeadLines[lstDeadlines.SelectedIndex]=dlgDeadline.DeadLine;
						// Clearing ItemsSource first makes the list re-read a collection whose
						// reference has not changed.
						lstDeadlines.ItemsSource = null;
						lstDeadlines.ItemsSource = _activity.DeadLines;
					}
				};
			dlgDeadline.Show();
		}

		private void btnEditTrans_Click(object sender, RoutedEventArgs e)
		{
			var trans =(Transition) lstTrans.SelectedItem;
			var dlgTrans = new TransitionEditor(trans);
			dlgTrans.Closed += (s, ea) =>
			{
				if (dlgTrans.DialogResult == true)
				{
					// The edited transition replaces the entry at the selected index of
					// TargetTransitions.
					this._activity.TargetTransitions[lstTrans.SelectedIndex] = dlgTrans.Transition;
					lstTrans.ItemsSource = null;
					lstTrans.ItemsSource = _activity.TargetTransitions;
				}
			};
			dlgTrans.Show();
		}
		/// <summary>
		/// Changing the application refills the grid with that application's formal parameters; a
		/// null selection clears it.
		/// </summary>
		private void cmbApps_DropDownClosed(object sender, EventArgs e)
		{
			var app = (WfmcApplication) cmbApps.SelectedItem;
			FillParams(app);
		}
		/// <summary>
		/// Builds one grid row per formal parameter, each offering all data fields. For example,
		/// three formal and two stored actual parameters give rows 0 and 1 preselected and row 2
		/// empty.
		/// </summary>
		private void FillParams(Aspose.Workflow.Xpdl.Elements.WfmcApplication app)
		{
			if (app!=null && app.FormalParameters != null)
			{
				var appparams = from fp in app.FormalParameters
								select new AppParameter()
										   {
											   Id=fp.Id,
											   Mode=fp.Mode,
											   DataType=fp.DataType,
											   ActualParameters=_mediator.ProcessFactory.GetAllDataFields(),
											   SelectedField=null
										   };
				// Materializing keeps one set of row objects, so the selections set below are the
				// ones the grid shows; re-enumerating the query would create fresh rows.
				var list = appparams.ToArray();
				// Stored actual parameters are matched to formal parameters by position. Entry i
				// fills row i, so the i-th actual parameter belongs to the i-th formal one; those
				// beyond the last row are left out.
				if(_tapp!=null && _tapp.ActualParameters!=null)
				 for(int i=0;i<_tapp.ActualParameters.Length && i<list.Length;i++)
				 {
					 list[i].SelectedField = _tapp.ActualParameters[i].DataField;
				 }
				gridParams.ItemsSource = list;
			}
			else
			{
				gridParams.ItemsSource = null;
			}
		}
		/// <summary>
		/// Runs only with Application checked; Script and No leave the implementation as it was.
		/// Grid rows become actual parameters in row order, matching the positional pairing
		/// FillParams expects.
		/// </summary>
		public void SaveTaskAppData()
		{
			if (rbApplication.IsChecked==true && _tapp != null)
			{
				// With no application chosen, the stored id stays.
				if (cmbApps.SelectedItem != null)
					_tapp.Id = ((WfmcApplication)cmbApps.SelectedItem).Id;
				_tapp.Description = txtAppDesc.Text;
				// An application without formal parameters leaves the grid empty.
				var aparams = (AppParameter[])gridParams.ItemsSource ?? new AppParameter[0];
				var actualparams = from p in aparams
								   select new ActualParameter() {DataField = p.SelectedField};
				_tapp.ActualParameters = actualparams.ToArray();
				// A new Task around the edited application replaces the activity's implementation;
				// ImpItem stores it, where the Item setter would keep it only for NormalizeItem.
				_activity.ImpItem = new ImplementationSerialize(){Item = new Task() { Item = _tapp }};
			}
		}
		/// <summary>
		/// Shows the task panel, keeps any application already being edited or starts an empty one,
		/// then refills the combo and grid from it.
		/// </summary>
		private void rbApplication_Checked(object sender, RoutedEventArgs e)
		{
			this.pnlTask.Visibility =  System.Windows.Visibility.Visible;
			this.pnlScript.Visibility =  System.Windows.Visibility.Collapsed;
			if(_tapp==null)
				_tapp=new TaskApplication();
			_task=new Task(){Item=_tapp};
			FillTask(_task);
		}
		private void rbScript_Checked(object sender, RoutedEventArgs e)
		{
			this.pnlTask.Visibility = System.Windows.Visibility.Collapsed;
			this.pnlScript.Visibility = System.Windows.Visibility.Visible;
		}

		private void rbNo_Checked(object sender, RoutedEventArgs e)
		{
			this.pnlTask.Visibility = System.Windows.Visibility.Collapsed;
			this.pnlScript.Visibility = System.Windows.Visibility.Collapsed;
		}
		/// <summary>
		/// The ids of all data fields, offered to AssignmentEditor as assignment targets.
		/// </summary>
		private string[] GetTargets()
		{
			var dataFields = _mediator.ProcessFactory.GetAllDataFields();
			return dataFields.Select(target => target.Id).ToArray();
		}
		private void btnAddAssignment_Click(object sender, RoutedEventArgs e)
		{
			// A new assignment is appended only after the editor closes with a true result and has
			// saved its combo data.
			var dlg=new AssignmentEditor(new Assignment(), GetTargets());
			dlg.Closed += (s, ea) =>
							  {
								  if(dlg.DialogResult==true)
								  {
									  dlg.SaveUnbindedData();
									  this._activity.Assignments = 	_activity.Assignments.Add(dlg.Assignment);
									   lstAssignments.ItemsSource = _activity.Assignments;
								  }
							  };
			dlg.Show();
		}
		private void btnEditAssignment_Click(object sender, RoutedEventArgs e)
		{
			var assignment= (Assignment)lstAssignments.SelectedItem;
			var assignmentEditor = new AssignmentEditor(assignment, GetTargets());
			assignmentEditor.Closed += (s,ea)=>
			                           	{
			                           		if(assignmentEditor.DialogResult==true)
			                           		{
												assignmentEditor.SaveUnbindedData();
			                           			// The result replaces the entry at the selected
			                           			// index, and rebinding through null refreshes the
			                           			// list.
			                           			_activity.Assignments[lstAssignments.SelectedIndex] = assignmentEditor.Assignment;
			                           			lstAssignments.ItemsSource = null;
			                           			lstAssignments.ItemsSource = _activity.Assignments;
			                           		}
			                           	};
			assignmentEditor.Show();
		}

		private void btnRemoveAssignment_Click(object sender, RoutedEventArgs e)
		{
			var assignment= (Assignment)lstAssignments.SelectedItem;
			// Removal goes through the helper's returned collection, which is then rebound.
			_activity.Assignments = Utils.Utils.Remove(_activity.Assignments, assignment);
			lstAssignments.ItemsSource = _activity.Assignments;

		}

	}
}
