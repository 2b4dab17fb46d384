// Stand-in of the Oracle.DataAccess client's command and its parameter list: keeps text, type,
// connection and parameters; running it needs a server, which this stand-in does not reach.
namespace Oracle.DataAccess.Client
{
	using System;
	using System.Collections;
	using System.Data;

	public sealed class OracleCommand : IDbCommand
	{
		private readonly OracleParameterCollection parameters_ = new OracleParameterCollection();

		public OracleCommand()
		{
			CommandType = CommandType.Text;
			CommandTimeout = 30;
			UpdatedRowSource = UpdateRowSource.Both;
		}

		public string CommandText { get; set; }

		public int CommandTimeout { get; set; }

		public CommandType CommandType { get; set; }

		public IDbConnection Connection { get; set; }

		public IDbTransaction Transaction { get; set; }

		public UpdateRowSource UpdatedRowSource { get; set; }

		public IDataParameterCollection Parameters
		{
			get { return parameters_; }
		}

		public IDbDataParameter CreateParameter()
		{
			return new OracleParameter();
		}

		/// <summary>
		/// Every Execute method and Prepare always throw here, even on an open connection; the real
		/// command runs the statement on its server.
		/// </summary>
		public int ExecuteNonQuery()
		{
			throw NotRun();
		}

		public IDataReader ExecuteReader()
		{
			throw NotRun();
		}

		public IDataReader ExecuteReader(CommandBehavior behavior)
		{
			throw NotRun();
		}

		public object ExecuteScalar()
		{
			throw NotRun();
		}

		public void Prepare()
		{
			throw NotRun();
		}

		public void Cancel()
		{
		}

		public void Dispose()
		{
		}

		private Exception NotRun()
		{
			return new InvalidOperationException((Connection == null
				? "The command has no connection. " : "The command's connection is not open. ") + OracleConnection.NoServer);
		}
	}

	public sealed class OracleParameterCollection : ArrayList, IDataParameterCollection
	{
		public object this[string parameterName]
		{
			get { return this[IndexOf(parameterName)]; }
			set { this[IndexOf(parameterName)] = value; }
		}

		public bool Contains(string parameterName)
		{
			return IndexOf(parameterName) >= 0;
		}

		public int IndexOf(string parameterName)
		{
			for (int i = 0; i < Count; i++)
			{
				if (((IDataParameter)this[i]).ParameterName == parameterName)
				{
					return i;
				}
			}
			return -1;
		}

		public void RemoveAt(string parameterName)
		{
			RemoveAt(IndexOf(parameterName));
		}
	}
}
