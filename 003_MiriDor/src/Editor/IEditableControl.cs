/*
 * Editor controls load and save data, report changes, expose an edited value and say whether they
 * edit collections.
 */
using WebDesignerBL;
using System.Web.SessionState;
using System.Runtime.CompilerServices;
using System.Security.Permissions;

namespace MiriDor.Editor
{
	public interface IEditableControl : IDataContainer
	{
		void Save();
		void LoadData();
		bool IsChanged { get; }
		
		object EditedValue
		{
			get;
			set; 
		}

		bool IsCollectionEditor { get; }
	}
}
