/*
 * Adapts the generic persistence allocator to System.Data.OracleClient. It creates Oracle
 * commands, connections, parameters and data adapters, maps DbType values onto OracleType, and
 * builds SQL fragments in Oracle syntax. Parameter names get a "v" prefix, and placeholders are
 * written as ":v" plus the name, so both sides agree on the bound name. Binary values become
 * temporary BLOBs through one PL/SQL command built in the constructor and kept in lobCommand_.
 * Each CreateLobParameterValue call rewrites that command's text, binds it to the caller's
 * transaction, runs it and writes the bytes into the returned LOB.
 */
namespace Aspose.WorkflowServices.Persistence.OracleClient
{
	using System;
	using System.Data;
    using Aspose.Workflow.Internal.Persistence;
    using Impl = Aspose.Workflow.Internal.Persistence.Impl;
    using OracleNames = System.Data.OracleClient;
	public class OracleClientDatabaseResourceAllocator : DatabaseResourceAllocator
	{
        /// <summary>
        /// Created once per allocator and reused by every CreateLobParameterValue call; its single
        /// parameter receives the temporary BLOB.
        /// </summary>
        private IDbCommand lobCommand_;
        public OracleClientDatabaseResourceAllocator()
        {
            lobCommand_ = CreateLobCommand();
        }
        
        public override IDbCommand NewCommand() {
			return new OracleNames.OracleCommand();
		}

		public static IDbCommand NewCommand(IDbConnection dbConnection) {
			// The command has no text and no transaction; the caller sets them before running it.
			return NewCommand (null, dbConnection, null);
		}

		public static IDbCommand NewCommand(String commandText, IDbConnection dbConnection, IDbTransaction transaction) {
			// The command comes from the connection itself, so it is already tied to that
			// connection.
			IDbCommand command = dbConnection.CreateCommand ();
			command.CommandText = commandText;
			command.Transaction = transaction;
			return command;
		}

		public override IDataParameter NewDbParameter (String parameterName, DbType type) {
            // Int64 goes through the OracleType overload, as Number; every other type is set
            // through the DbType property, as no constructor takes a DbType.
            if (type == DbType.Int64)
            {
                return new OracleNames.OracleParameter(parameterName, OracleNames.OracleType.Number);
            }
            OracleNames.OracleParameter parameter = new OracleNames.OracleParameter();
            parameter.ParameterName = parameterName;
            parameter.DbType = type;
            return parameter;
		}

		public override IDataParameter NewDbParameter(String parameterName, Object value) {
			return new OracleNames.OracleParameter(parameterName, value);
		}

		public override IDataParameter NewDbParameter(String parameterName, DbType type, ParameterDirection direction) {
			// Goes through the two-argument overload so Int64 still gets the Number binding, then
			// sets the direction.
			IDataParameter parameter = NewDbParameter(parameterName, type);
			parameter.Direction = direction;
			return parameter;
		}

		public override IDbConnection OpenNewConnection() {
			return new OracleNames.OracleConnection();
		}

	

		public override String Name {
			get	{
				return "OracleClientDatabaseResourceAllocator";
			}
		}

		public override Impl.IDbDataAdapterEx NewDbDataAdapter() {

			OracleNames.OracleDataAdapter adapter = new OracleNames.OracleDataAdapter();
			OracleDbDataAdapterExImpl adapterEx = new OracleDbDataAdapterExImpl(adapter);
			
			// Forwards the Oracle-specific RowUpdated event to the wrapper, so the base class's
			// row-updated handling runs for this adapter.
			adapter.RowUpdated += new OracleNames.OracleRowUpdatedEventHandler(adapterEx.OnOracleDbRowUpdated);
			return adapterEx;
		}

		public override void SetParameterType(IDataParameter parameter, DbType type) {
			if (parameter is OracleNames.OracleParameter) {
                OracleNames.OracleParameter oracleParameter = parameter as OracleNames.OracleParameter;
				switch (type) {
					case DbType.Binary:
                        oracleParameter.OracleType = OracleNames.OracleType.Blob;
                        break;
					case DbType.String:
                        // Size must already be set: a parameter of Size 5000 becomes LongVarChar,
                        // while one of Size 4000 or 0 becomes VarChar.
                        if (oracleParameter.Size > 4000)
                        {
                            oracleParameter.OracleType = OracleNames.OracleType.LongVarChar;
                        }
                        else
                        {
                            oracleParameter.OracleType = OracleNames.OracleType.VarChar;
                        }
                        break;
					case DbType.Decimal:
                        oracleParameter.OracleType = OracleNames.OracleType.Number;
                        break;
					case DbType.Int64:
                        // Int64 is bound as Number, as NewDbParameter binds it.
                        oracleParameter.OracleType = OracleNames.OracleType.Number;
                        break;
					default:
						// Other DbType values, and parameters that are not OracleParameter, fall
						// back to the base mapping.
						base.SetParameterType(parameter, type);
						break;
				}
			} else {
				base.SetParameterType(parameter, type);
			}
		}

        public override string GetParameterRepInPrepareStatement(string parameterName)
        {
            // Pairs with the "v" prefix added in NewDbParameter: "tempblob" yields ":vtempblob".
            return ":v" + parameterName;
        }

        public override IDataParameter NewDbParameter(IDbCommand command, String name, DbType dataType, int size, String srcColumn)
        {
            IDataParameter parameter = base.NewDbParameter(command, name, dataType, size, srcColumn);
            // The prefix makes the bound name match the placeholder from
            // GetParameterRepInPrepareStatement.
            parameter.ParameterName = "v" + name;
            parameter.SourceColumn = "v" + srcColumn;
            return parameter;
        }

        public override string GetToCharFunction(string var, int length)
        {
            // The length argument is not used here; only the value is wrapped.
            return "TO_CHAR(" + var + ")";
        }

        public override string GetToNumberFunction(string var)
        {
            return "TO_NUMBER(" + var + ")";
        }

        // create empty lob and then update it
        public override object CreateLobParameterValue(IPersistenceTransaction ti, object val)
        {
            byte[] data = val as byte[];
            // times counts attempts. It starts at 1, and success sets it to 3 to leave the loop. A
            // first failure moves it to 2 and retries, and a second failure reaches 3 and
            // rethrows, so at most two attempts run.
            int times = 1;
            OracleNames.OracleLob lob = null;
            do
            {
                try
                {
                    RefreshCommandText();
                    // Attaches the shared command to the caller's transaction before it runs.
                    ti.RefreshCommand(lobCommand_);
                    lobCommand_.ExecuteNonQuery();
                    lob = ((IDataParameter)lobCommand_.Parameters[0]).Value as OracleNames.OracleLob;
                    // Writes the whole byte array into the temporary BLOB in one batch.
                    lob.BeginBatch(OracleNames.OracleLobOpenMode.ReadWrite);
                    lob.Write(data, 0, data.Length);
                    lob.EndBatch();
                    times = 3;
                }
                catch
                {
                    times++;
                    if (times == 3) throw;
                }
            } while (times < 3);



            return lob;
        }

        private void RefreshCommandText()
        {
            // Ticks % 16 + 100 gives a suffix from 100 to 115; for example, Ticks % 16 = 5 names
            // the variable xx105, while the output placeholder stays :vtempblob.
            long token = DateTime.Now.Ticks % 16 + 100;
            lobCommand_.CommandText = String.Format(
                "declare xx{0} blob; begin dbms_lob.createtemporary(xx{0}, false, 0); {1}:=xx{0}; end;",
                token, GetParameterRepInPrepareStatement("tempblob"));
        }

        private IDbCommand CreateLobCommand()
        {
            IDbCommand command = NewDbCommand();
            command.CommandType = CommandType.Text;
            // This is only the initial text; RefreshCommandText replaces it before each run.
            command.CommandText = "declare xx blob; begin dbms_lob.createtemporary(xx, false, 0); " + GetParameterRepInPrepareStatement("tempblob") + ":= xx; end;";
            command.Parameters.Add(NewDbParameter(command, "tempblob", DbType.Binary, 0, "tempblob", false, true));
            return command;
        }

        public override bool IsLobParameter(IDataParameter parameter)
        {
            if (parameter is OracleNames.OracleParameter)
            {
                OracleNames.OracleParameter p = parameter as OracleNames.OracleParameter;
                // Only Blob and Clob count as LOBs for Oracle parameters; any other parameter is
                // judged by the base class.
                return p.OracleType == OracleNames.OracleType.Blob || p.OracleType == OracleNames.OracleType.Clob;
            }
            return base.IsLobParameter(parameter);
        }

        #region OracleDbDataAdapter
        /// <summary>
        /// Adapter wrapper whose handler has the OracleRowUpdatedEventHandler signature and passes
        /// each event on to the base OnRowUpdated.
        /// </summary>
        private class OracleDbDataAdapterExImpl : Impl.DbDataAdapterExImpl
        {
            public OracleDbDataAdapterExImpl(IDbDataAdapter adapter) : base(adapter)
            {
            }

            public void OnOracleDbRowUpdated(object sender, OracleNames.OracleRowUpdatedEventArgs e)
            {
                base.OnRowUpdated(sender, e);
            }
        }
        #endregion
	}
}
