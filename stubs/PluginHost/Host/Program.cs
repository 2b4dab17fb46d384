// Stand-in for the desktop designer host (not the real one): opens the XPDL file named on the command
// line with 008's PackageFactory (1.0 or 2.1), loads the plug-in assembly, prints each IPlugin's name,
// author and version, and calls its PerformAction with that package (no file: no package).
// Usage: mono PluginHost.exe <plug-in assembly> [<package.xpdl>]
using System;
using System.IO;
using System.Reflection;
using Aspose.Workflow.Xpdl.Elements;
using PluginCore;
using WebDesignerBL.XPDLFactories;

namespace PluginHost
{
    public class Program
    {
        class Context : IPluginContext
        {
            public Package CurrentPackage { get; set; }
        }

        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Usage: PluginHost.exe <plug-in assembly> [<package.xpdl>]");
                return 2;
            }
            Context context = new Context();
            if (args.Length > 1)
            {
                byte[] content = File.ReadAllBytes(args[1]);
                context.CurrentPackage = PackageFactory.Create(content).CreatePackage(content);
            }
            foreach (Type type in Assembly.LoadFrom(args[0]).GetExportedTypes())
            {
                if (!typeof(IPlugin).IsAssignableFrom(type) || type.IsAbstract)
                    continue;
                IPlugin plugin = (IPlugin)Activator.CreateInstance(type);
                Console.WriteLine("Plug-in: {0}; Author: {1}; Version: {2}", plugin.Name, plugin.Author, plugin.Version);
                plugin.PerformAction(context);
            }
            return 0;
        }
    }
}
