// Stand-in for the desktop designer host's PluginCore assembly (not the real one): only the members
// that the sample plug-in uses.
using System;
using Aspose.Workflow.Xpdl.Elements;

namespace PluginCore
{
    /// <summary>A plug-in that the host lists and starts.</summary>
    public interface IPlugin
    {
        void PerformAction(IPluginContext context);
        string Author { get; }
        string Name { get; }
        Version Version { get; }
    }

    /// <summary>What the host hands to a plug-in: the package open in the designer, or null.</summary>
    public interface IPluginContext
    {
        Package CurrentPackage { get; }
    }
}
