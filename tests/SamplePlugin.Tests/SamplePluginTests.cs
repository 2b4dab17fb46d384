using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Each test runs the host stand-in's Main as its command line would, with the sample plug-in's
// assembly, and reads and closes the message box that the plug-in opens.
public class SamplePluginTests
{
    static readonly string Plugin = typeof(SamplePlugin.SamplePlugin).Assembly.Location;

    // Returns the text of the message box.
    static string Run(params string[] args)
    {
        string message = null;
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            foreach (Form form in Application.OpenForms)
                if (form.GetType().Name == "MessageBoxForm")
                {
                    timer.Stop();
                    message = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    form.Close();
                    return;
                }
        };
        timer.Start();
        try { Assert.Equal(0, PluginHost.Program.Main(args)); }
        finally { timer.Stop(); }
        return message;
    }

    static string Data(string name)
    {
        return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name);
    }

    [Fact]
    public void ListsTheFirstProcessActivities()
    {
        Assert.Equal("Current Activities\nActivity Name: Check order\nActivity Name: Send parcel\n",
            Run(Plugin, Data("Activities.xpdl")));
    }

    [Theory]
    [InlineData(null, "Please create a package first")]
    [InlineData("NoProcesses.xpdl", "Please create a workflow process first")]
    [InlineData("NoActivities.xpdl", "Please create at least one activity")]
    public void TellsWhatToCreateFirst(string file, string message)
    {
        Assert.Equal(message, file == null ? Run(Plugin) : Run(Plugin, Data(file)));
    }
}
