/*
 * Has only a parameterless constructor; all editing behavior comes from AbstractEditor.
 */
using Aspose.Workflow.Xpdl.Property.Editors;
using Aspose.Workflow.Xpdl.Impl;

namespace Aspose.Workflow.Xpdl.Property.Editors21
{
	public class ImplementationEditor: AbstractEditor
	{
		public ImplementationEditor()
		{
		}
	}
}
