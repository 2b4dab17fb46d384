/*
 * Editor that adds no members of its own; all its behaviour comes from AbstractEditor.
 */
using Aspose.Workflow.Xpdl.Elements;
using System.Windows.Forms;
using System.Windows.Forms.Design;
namespace Aspose.Workflow.Xpdl.Property.Editors
{
	/// <summary>
	/// Summary description for ActivitySetEditor.
	/// </summary>
	public class ActivitySetEditor:AbstractEditor
	{
		public ActivitySetEditor ( ) : base(   )
		{
		}
	}
}
