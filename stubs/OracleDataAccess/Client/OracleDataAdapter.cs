// Stand-in of the Oracle.DataAccess client's data adapter: the base adapter's RowUpdated raised as
// the client's typed event.
namespace Oracle.DataAccess.Client
{
	using System.Data;
	using System.Data.Common;

	public delegate void OracleRowUpdatedEventHandler(object sender, OracleRowUpdatedEventArgs eventArgs);

	public sealed class OracleRowUpdatedEventArgs : RowUpdatedEventArgs
	{
		public OracleRowUpdatedEventArgs(DataRow row, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
			: base(row, command, statementType, tableMapping)
		{
		}
	}

	/// <summary>
	/// Unlike the real adapter, this stub lacks RowUpdating and the constructors that take a
	/// command or connection.
	/// </summary>
	public sealed class OracleDataAdapter : DbDataAdapter
	{
		public event OracleRowUpdatedEventHandler RowUpdated;

		protected override RowUpdatedEventArgs CreateRowUpdatedEvent(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
		{
			return new OracleRowUpdatedEventArgs(dataRow, command, statementType, tableMapping);
		}

		protected override void OnRowUpdated(RowUpdatedEventArgs value)
		{
			OracleRowUpdatedEventHandler handler = RowUpdated;
			if (handler != null)
			{
				handler(this, (OracleRowUpdatedEventArgs)value);
			}
		}
	}
}
