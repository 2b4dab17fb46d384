using Aspose.Workflow.Xpdl.Elements;

namespace SilverlightGraph.UI
{
    /// <summary>
    /// A row of an application's parameter grid: a formal parameter, the data fields that can be
    /// passed to it, and the one chosen, which becomes the actual parameter at the same position.
    /// </summary>
    public class AppParameter
    {
        public string Id { get; set; }

        public ParameterModeEnum Mode { get; set; }

        public DataType DataType { get; set; }

        public DataField[] ActualParameters { get; set; }

        public DataField SelectedField { get; set; }
    }
}
