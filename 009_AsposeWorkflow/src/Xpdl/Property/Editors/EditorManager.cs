/*
 * Process-wide registry mapping an editor Type to an EditValue delegate, held in one static
 * Hashtable shared by all callers.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;

namespace Aspose.Workflow.Xpdl.Property.Editors
{
	public class EditorManager
	{
		#region Public Methods
		public EditorManager()
		{
		}

		public static void SetDelegateEditor(Type editor , EditValue delegateEditor)
		{
			// Registering the same type again replaces the earlier delegate, and a null type
			// throws ArgumentNullException.
			delegates_[editor] = delegateEditor ;
		}

		public static EditValue GetDelegateEditor(Type editor)
		{
			if(delegates_.Contains(editor))
			{
				return delegates_[editor] as EditValue;
			}
			return null ;
		}

		#endregion

		#region Memebers

		private static readonly IDictionary delegates_ = new Hashtable();
		
		#endregion

	}
}
