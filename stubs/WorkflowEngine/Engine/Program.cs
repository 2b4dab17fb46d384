// Stand-in of the workflow engine's program: it creates the persistence provider named by its type
// name, as an engine configured for Oracle does, uses it as the engine does, and prints what comes
// back. Usage: WorkflowEngine.exe "<provider type>, <assembly>" [connection string]; only with a
// connection string does it open a connection.
namespace WorkflowEngine
{
	using System;
	using System.Data;
	using System.Reflection;
	using Aspose.Workflow.Internal.Persistence;
	using Aspose.Workflow.Internal.Persistence.Impl;

	public static class Program
	{
		public static DatabaseResourceAllocator CreateAllocator(string typeName)
		{
			return (DatabaseResourceAllocator)Activator.CreateInstance(Type.GetType(typeName, true));
		}

		public static int Main(string[] args)
		{
			if (args.Length == 0)
			{
				Console.Error.WriteLine("usage: WorkflowEngine.exe \"<provider type>, <assembly>\" [connection string]");
				return 2;
			}
			DatabaseResourceAllocator allocator = CreateAllocator(args[0]);
			IDbCommand command = allocator.NewDbCommand();
			Console.WriteLine("provider {0}: {1}, command {2}", allocator.GetType().FullName, allocator.Name, command.GetType().FullName);
			DbType[] types = { DbType.Binary, DbType.Boolean, DbType.Decimal, DbType.String, DbType.Int64 };
			object[] values = { new byte[] { 1 }, true, 1.5m, "text", 1L };
			for (int i = 0; i < types.Length; i++)
			{
				DbType type = types[i];
				object value = values[i];
				int size = type == DbType.String ? 4001 : 0;
				Show(allocator, type + " NewDbParameter(name, type, Output)", () => allocator.NewDbParameter("id", type, ParameterDirection.Output));
				Show(allocator, type + " SetParameterType(NewDbParameter(name, value))", () =>
				{
					IDataParameter parameter = allocator.NewDbParameter("id", value);
					allocator.SetParameterType(parameter, type);
					return parameter;
				});
				Show(allocator, type + " NewDbParameter(command, name, type, " + size + ", column)", () => allocator.NewDbParameter(command, "id", type, size, "id"));
			}
			Console.WriteLine("GetParameterRepInPrepareStatement(id): {0}", allocator.GetParameterRepInPrepareStatement("id"));
			Console.WriteLine("GetToCharFunction(id, 10): {0}", allocator.GetToCharFunction("id", 10));
			Console.WriteLine("GetToNumberFunction(id): {0}", allocator.GetToNumberFunction("id"));

			IDbDataAdapterEx adapter = allocator.NewDbDataAdapter();
			adapter.RowUpdated += (sender, e) => Console.WriteLine("engine RowUpdated: {0} from {1}, {2} {3}: {4}",
				e.GetType().Name, sender.GetType().Name, e.StatementType, e.Status, e.Errors == null ? "" : e.Errors.Message);
			IDbCommand insert = allocator.NewDbCommand();
			insert.CommandText = "insert into t (id) values (" + allocator.GetParameterRepInPrepareStatement("id") + ")";
			adapter.Adapter.InsertCommand = insert;
			DataSet data = new DataSet();
			data.Tables.Add("Table").Columns.Add("id", typeof(long));
			data.Tables[0].Rows.Add(1L);
			Try("Update", () => adapter.Adapter.Update(data));

			Try("CreateLobParameterValue", () => allocator.CreateLobParameterValue(
				new Transaction(allocator.OpenNewConnection(), args.Length > 1 ? args[1] : null), new byte[] { 1, 2, 3 }) ?? "null");
			return 0;
		}

		private static void Show(DatabaseResourceAllocator allocator, string call, Func<IDataParameter> make)
		{
			Try(call, () =>
			{
				IDbDataParameter p = (IDbDataParameter)make();
				// The engine sees IDataParameter; the provider's own type is read by name for the printout.
				PropertyInfo own = p.GetType().GetProperty("OracleType") ?? p.GetType().GetProperty("OracleDbType");
				return string.Format("{0} {1} {2}={3} DbType={4} Size={5} {6} source={7} lob={8}", p.GetType().Name, p.ParameterName,
					own == null ? "type" : own.Name, own == null ? null : own.GetValue(p, null), p.DbType, p.Size, p.Direction, p.SourceColumn, allocator.IsLobParameter(p));
			});
		}

		private static void Try(string call, Func<object> run)
		{
			try
			{
				Console.WriteLine("{0}: {1}", call, run());
			}
			catch (Exception e)
			{
				Console.WriteLine("{0} failed: {1}: {2}", call, e.GetType().Name, e.Message);
			}
		}

		// The engine's transaction: the provider's connection, opened only when a connection string is given.
		private sealed class Transaction : IPersistenceTransaction
		{
			private readonly IDbConnection connection_;
			private readonly IDbTransaction transaction_;

			public Transaction(IDbConnection connection, string connectionString)
			{
				connection_ = connection;
				if (connectionString != null)
				{
					connection.ConnectionString = connectionString;
					connection.Open();
					transaction_ = connection.BeginTransaction();
				}
			}

			public void RefreshCommand(IDbCommand command)
			{
				command.Connection = connection_;
				command.Transaction = transaction_;
				Console.WriteLine("RefreshCommand: {0} [{1}]", command.CommandText, ((IDataParameter)command.Parameters[0]).ParameterName);
			}
		}
	}
}
