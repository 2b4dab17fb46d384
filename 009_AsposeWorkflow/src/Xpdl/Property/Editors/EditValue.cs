/*
 * Delegate with the same parameters and return type as UITypeEditor.EditValue.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace Aspose.Workflow.Xpdl.Property.Editors
{
	public delegate object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value);
}
