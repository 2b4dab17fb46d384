/// <summary>
/// Holds compile-time title, product, release and version strings for the OracleClient persistence
/// assembly.
/// </summary>
internal class AssemblyConstants
{
    internal const string Title = "Aspose.WorkflowServices.Persistence.OracleClient (.NET Framework 2.0)";
    internal const string Product = "Aspose.Workflow";
    internal const string ReleaseDate = "2009.01.13";
    internal const string Version = "1.8.0.0";
}
