/*
 * Base for modal property-grid editors whose actual editing is looked up at run time.
 */
using System;
using System.Drawing.Design ;
using System.ComponentModel;

using System.ComponentModel.Design;

namespace Aspose.Workflow.Xpdl.Property.Editors
{
	/// <summary>
	/// Summary description for AbstractEditor.
	/// </summary>
	public abstract class AbstractEditor :  UITypeEditor
	{
		public AbstractEditor()
		{

		}

		#region UITypeEditor members
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) 
		{
			// The lookup uses the concrete subclass type; with nothing registered, the base
			// UITypeEditor returns value unchanged.
			EditValue  delegateEditor =  EditorManager.GetDelegateEditor(this.GetType());
			if(delegateEditor != null) return delegateEditor(context, provider, value);
			return base.EditValue(context,provider,value);
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) 
		{
	  		// Modal makes the grid show an ellipsis button.
	  		return UITypeEditorEditStyle.Modal;
		}

		#endregion 
	}
}
