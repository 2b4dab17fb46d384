using Aspose.Workflow.Xpdl.Elements;

namespace MiriDor.Editor
{
}
