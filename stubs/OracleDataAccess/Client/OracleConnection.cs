// Stand-in of the Oracle.DataAccess client's connection: keeps its settings and reaches no server,
// so it never opens.
namespace Oracle.DataAccess.Client
{
	using System;
	using System.Data;

	public sealed class OracleConnection : IDbConnection
	{
		internal const string NoServer = "This stand-in of the Oracle.DataAccess client reaches no Oracle server.";

		public string ConnectionString { get; set; }

		/// <summary>
		/// Fixed here; the real value comes from the connection string.
		/// </summary>
		public int ConnectionTimeout
		{
			get { return 15; }
		}

		public string Database
		{
			get { return string.Empty; }
		}

		public ConnectionState State
		{
			get { return ConnectionState.Closed; }
		}

		/// <summary>
		/// Always throws; the real one connects to a server.
		/// </summary>
		public void Open()
		{
			throw new InvalidOperationException(NoServer);
		}

		public void Close()
		{
		}

		public void Dispose()
		{
		}

		public IDbTransaction BeginTransaction()
		{
			throw new InvalidOperationException("A transaction needs an open connection. " + NoServer);
		}

		public IDbTransaction BeginTransaction(IsolationLevel il)
		{
			return BeginTransaction();
		}

		public void ChangeDatabase(string databaseName)
		{
			throw new InvalidOperationException(NoServer);
		}

		public IDbCommand CreateCommand()
		{
			OracleCommand command = new OracleCommand();
			command.Connection = this;
			return command;
		}
	}
}
