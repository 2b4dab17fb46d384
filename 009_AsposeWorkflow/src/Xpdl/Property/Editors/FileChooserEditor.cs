/*
 * An editor that adds nothing to AbstractEditor beyond a parameterless constructor.
 */
namespace Aspose.Workflow.Xpdl.Property.Editors
{
    public class FileChooserEditor : AbstractEditor
	{
	public FileChooserEditor (): base()
	{
	}
    }
}
