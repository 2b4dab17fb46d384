/*
 * Adapts the generic persistence resource allocator to the Oracle data provider by building Oracle
 * commands, connections, parameters and data adapters, and by mapping DbType values onto
 * OracleDbType. Bound parameter names and source columns get a "v" prefix so that they match the
 * ":v" placeholders used in statement text. For binary LOB values, one reusable PL/SQL command
 * creates a temporary BLOB, runs inside the caller's transaction, receives the bytes and is handed
 * back as the parameter value.
 */
namespace Aspose.WorkflowServices.Persistence.OracleDataAccess
{
	using System;
	using System.Data;
	using System.Data.Common;
	using System.Data.SqlClient;

	using Aspose.Workflow.Internal.Persistence;
	using Aspose.Workflow.Internal.Persistence.Impl;

	using Oracle.DataAccess.Client;
	using Oracle.DataAccess.Types;

	public class OracleDataAccessClientDatabaseResourceAllocator : DatabaseResourceAllocator 
	{
		/// <summary>
		/// Built once in the constructor and reused by every CreateLobParameterValue call on this
		/// instance; its only parameter, at index 0, receives the temporary BLOB.
		/// </summary>
		private IDbCommand lobCommand_;

		public OracleDataAccessClientDatabaseResourceAllocator() : base()
		{
			// Runs after the base constructor, because CreateLobCommand relies on the NewDbCommand
			// and NewDbParameter overrides.
			lobCommand_ = CreateLobCommand();
		}

		public override IDbCommand NewCommand()
		{
			return new OracleCommand();
		}

		public static IDbCommand NewCommand(DbConnection dbConnection)
		{
			return NewCommand(null, dbConnection, null);
		}

		/// <summary>
		/// The one-argument overload passes null for both commandText and transaction.
		/// </summary>
		public static IDbCommand NewCommand(string commandText, IDbConnection dbConnection, IDbTransaction transaction)
		{
			IDbCommand command						= dbConnection.CreateCommand();
			command.CommandText						= commandText;
			command.Transaction						= transaction;
			return command;
		}

		public override IDataParameter NewDbParameter(string parameterName, DbType type)
		{
			if (DbType.Int64 == type)
			{
				// Oracle Package doesn't support DbType.Int64
				return new OracleParameter(parameterName, SqlDbType.BigInt);
			}

			return new OracleParameter(parameterName, type);
		}

		public override IDataParameter NewDbParameter(string parameterName, object value)
		{
			return new OracleParameter(parameterName, value);
		}

		public override IDataParameter NewDbParameter(string parameterName, DbType type, ParameterDirection direction)
		{
			// Goes through the two-argument overload, so the Int64 special case also applies here.
			IDataParameter parameter					= NewDbParameter(parameterName, type);
			parameter.Direction							= direction;
			return parameter;
		}

		public override IDbConnection OpenNewConnection()
		{
			return new OracleConnection();
		}

		public override string Name
		{
			get
			{
				return "OracleClientDatabaseResourceAllocator";
			}
		}

		public override IDbDataAdapterEx NewDbDataAdapter()
		{
			OracleDataAdapter adapter					= new OracleDataAdapter();
			OracleDataAccessClientDbDataAdapterExImpl adapterEx
				= new OracleDataAccessClientDbDataAdapterExImpl(adapter);
			// Forwards Oracle's typed RowUpdated event to the wrapper, so the base row-updated
			// handling runs for this adapter.
			adapter.RowUpdated							+= new OracleRowUpdatedEventHandler(adapterEx.OnOracleDbRowUpdated);
			return adapterEx;
		}

		public override void SetParameterType(
			IDataParameter parameter, 
			DbType type)
		{
			if (parameter is OracleParameter)
			{
				OracleParameter oracleParameter				= parameter as OracleParameter;
				switch (type)
				{
					case DbType.Binary:
						oracleParameter.OracleDbType			= OracleDbType.Blob;
						break;
					case DbType.Boolean:
						oracleParameter.OracleDbType			= OracleDbType.Byte;
						break;
					case DbType.Decimal:
						oracleParameter.OracleDbType			= OracleDbType.Decimal;
						break;
					case DbType.String:
						// A string parameter with Size up to 4000 binds as Varchar2, and one with
						// Size 5000 binds as Long; an unset Size of 0 gives Varchar2.
						if (4000 >= oracleParameter.Size)
						{
							oracleParameter.OracleDbType		= OracleDbType.Varchar2;
						}
						else
						{
							oracleParameter.OracleDbType		= OracleDbType.Long;
						}
						break;
					case DbType.Int64:
						oracleParameter.OracleDbType			= OracleDbType.Int64;
						break;
					default:
						base.SetParameterType(parameter, type);
						break;
				}
			}
			else
			{
				base.SetParameterType(parameter, type);
			}
		}

		public override string GetParameterRepInPrepareStatement(string parameterName)
		{
			// "tempblob" gives ":vtempblob", which matches the "v" prefix that NewDbParameter adds
			// to names.
			return ":v" + parameterName;
		}

		public override IDataParameter NewDbParameter(
			IDbCommand command, string name, DbType dataType, int size, string srcColumn)
		{
			IDataParameter par							= base.NewDbParameter(command, name, dataType, size, srcColumn);
			par.ParameterName							= "v" + name;
			// The source column gets the same prefix as the name so that both keep matching the
			// ":v" placeholder.
			par.SourceColumn							= "v" + srcColumn;
			return par;
		}

		public override string GetToCharFunction(string var, int length)
		{
			// The length argument is ignored; only the expression is wrapped.
			return "TO_CHAR(" + var + ")";
		}

		public override string GetToNumberFunction(string var)
		{
			return "TO_NUMBER(" + var + ")";
		}

		public override object CreateLobParameterValue(IPersistenceTransaction ti, object val)
		{
			// A non-byte[] val leaves this null, so the Write throws, the loop retries once and
			// the second failure propagates.
			byte[] valBytes								= val as byte[];
			
			int iteration								= 1;
			OracleBlob lob						= null;
			// Tries at most twice: a failure bumps iteration from 1 to 2 and retries, a second
			// failure is thrown on, and success jumps straight to 3.
			do
			{
				try
				{
					// Each attempt declares a fresh block-local name; Ticks % 16 + 100 falls in
					// 100–115, so a remainder of 7 gives xx107.
					RefreshCommandText();
					ti.RefreshCommand(lobCommand_);
					lobCommand_.ExecuteNonQuery();

					// After execution, the parameter at index 0 holds the temporary BLOB created
					// by the PL/SQL block.
					lob							= (OracleBlob)((IDataParameter)lobCommand_.Parameters[0]).Value;
					lob.BeginChunkWrite();
					lob.Write(valBytes, 0, valBytes.Length);
					lob.EndChunkWrite();
					iteration							= 3;
				}
				catch
				{
					iteration++;
					if (3 == iteration) throw;
				}
			}
			while (3 > iteration);
			// The filled BLOB itself becomes the value bound for the LOB column.
			return lob;
		}

		private void RefreshCommandText()
		{
			long token								= (DateTime.Now.Ticks % 16) + 100;
			lobCommand_.CommandText						= string.Format(
				"declare xx{0} blob; begin dbms_lob.createtemporary(xx{0}, false, 0); {1}:=xx{0}; end;",
				token,
				GetParameterRepInPrepareStatement("tempblob"));
		}

		private IDbCommand CreateLobCommand()
		{
			IDbCommand lobCommand						= NewDbCommand();
			lobCommand.CommandType						= CommandType.Text;
			// This initial text uses the fixed name xx and is replaced by RefreshCommandText
			// before every execution.
			lobCommand.CommandText						= "declare xx blob; begin dbms_lob.createtemporary(xx, false, 0); "
				+ GetParameterRepInPrepareStatement("tempblob")
				+ ":= xx; end;";
			lobCommand.Parameters.Add(NewDbParameter(lobCommand, "tempblob", DbType.Binary, 0, "tempblob", false, true));
			return lobCommand;
		}

		public override bool IsLobParameter(IDataParameter parameter)
		{
			if (parameter is OracleParameter)
			{
				OracleParameter oparam					= parameter as OracleParameter;
				// Blob and Clob count as LOBs, while every other Oracle type does not; non-Oracle
				// parameters are left to the base rule.
				return oparam.OracleDbType == OracleDbType.Blob
					|| oparam.OracleDbType == OracleDbType.Clob;
			}
			return base.IsLobParameter(parameter);
		}

		private class OracleDataAccessClientDbDataAdapterExImpl : DbDataAdapterExImpl
		{
			public OracleDataAccessClientDbDataAdapterExImpl(IDbDataAdapter adapter) : 
				base(adapter)
			{
			}

			public void OnOracleDbRowUpdated(object sender, OracleRowUpdatedEventArgs e)
			{
				base.OnRowUpdated(sender, e);
			}
		}
	}
}
