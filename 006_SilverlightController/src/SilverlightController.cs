/*
 * An ASP.NET web control that keeps two strings, Content and ProcessId, in view state across
 * postbacks. When ProcessId is non-empty, it renders both strings inside the control's tag as two
 * hidden divs with fixed ids, "pkgContent" and "procId".
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace SilverlightController
{
	[ DefaultProperty( "Text" ), ToolboxData( "<{0}:SilverlightController runat=server></{0}:SilverlightController>" ) ]
	public class SilverlightController : System.Web.UI.WebControls.WebControl
	{
	
		[ Bindable( true ), Category( "Appearance" ), DefaultValue( "" ), Localizable( true ) ]
		public string Content
		{
			get
			{
				// Content is stored under the view-state key "Text", not "Content". A missing
				// entry reads as an empty string rather than null.
				String s = (String)ViewState[ "Text" ];
				return (( s == null ) ? String.Empty : s );
			}

			set
			{
				ViewState[ "Text" ] = value;
			}
		}

		[ Bindable( true ), Category( "Appearance" ), DefaultValue( "" ), Localizable( true ) ]
		public string ProcessId
		{
			get
			{
				String s = (String)ViewState[ "ProcessId" ];
				return (( s == null ) ? String.Empty : s );
			}

			set
			{
				ViewState[ "ProcessId" ] = value;
			}
		}
		protected override void RenderContents( HtmlTextWriter output )
			{
				// If ProcessId is empty, nothing is written inside the control's tag, even when
				// Content is set.
				if ( ! string.IsNullOrEmpty( ProcessId ))
				{
					// Attributes and styles added before RenderBeginTag apply to the next tag it
					// opens, so they must come first.
					output.AddAttribute( HtmlTextWriterAttribute.Id, "pkgContent" );
					output.AddStyleAttribute( HtmlTextWriterStyle.Display, "none" );
					output.RenderBeginTag( HtmlTextWriterTag.Div );
					output.Write( Content );
					output.RenderEndTag( );
					output.AddAttribute( HtmlTextWriterAttribute.Id, "procId" );
					output.AddStyleAttribute( HtmlTextWriterStyle.Display, "none" );
					output.RenderBeginTag( HtmlTextWriterTag.Div );
					output.Write( ProcessId );
					output.RenderEndTag( );
				}
			}
	}
}
