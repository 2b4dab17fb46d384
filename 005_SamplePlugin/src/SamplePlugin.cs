/*
 * Shows the names of the activities in the host's current package through message boxes.
 * PerformAction checks each level in turn (package, then workflow processes, then activities) and
 * shows a prompt naming the first missing piece. Only the first workflow process is read.
 * CreateReport builds one text block with a line per activity and displays it.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Reflection;

using Aspose.Workflow.Xpdl;
using Aspose.Workflow.Xpdl.Elements;
using PluginCore;


namespace SamplePlugin
{
    public class SamplePlugin:IPlugin
    {
       #region IPlugin Member

        public void PerformAction(IPluginContext context)
        {
            Package package = context.CurrentPackage;
            if (package != null)
            {
                if (package.WorkflowProcesses != null && package.WorkflowProcesses.Count>0)
                {
                    Process workflowProcess = package.WorkflowProcesses[0];
                    // If GetChildren returns null, the cast yields null, so the check below covers
                    // both a missing and an empty result.
                    Activity[] activities = (Activity[])workflowProcess.GetChildren(typeof(Activity));
                    if (activities != null && activities.Length > 0)
                    {
                        CreateReport(activities);
                    }
                    else
                    {
                        MessageBox.Show("Please create at least one activity", "Sample Plugin");
                    }
                }
                else
                {
                    MessageBox.Show("Please create a workflow process first", "Sample Plugin");
                }
            }
            else
            {
                MessageBox.Show("Please create a package first", "Sample Plugin");
            }
        }

        public string Author
        {
            get
            {
                return "Northwind Samples Inc.";
            }
        }

        public string Name
        {
            get
            {
                return "Sample Plugin";
            }
        }

        public Version Version
        {
            get
            {
                // Taken from the assembly containing this plugin, so it follows that assembly's
                // version metadata.
                return Assembly.GetExecutingAssembly().GetName().Version;
            }
        }

        #endregion
        private void CreateReport(Activity[] activities)
        {
            StringBuilder builder = new StringBuilder();
            
            builder.Append("Current Activities\n");
            foreach (Activity activity in activities)
            {
                // For activities named A and B the text becomes "Current Activities\nActivity
                // Name: A\nActivity Name: B\n".
                builder.AppendFormat("Activity Name: {0}\n", activity.Name);
            }

            MessageBox.Show(builder.ToString(), "Sample Plugin");
        }
    }
}
