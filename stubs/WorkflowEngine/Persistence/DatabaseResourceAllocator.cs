// Stand-in of the workflow engine's persistence base class: only the members that the Oracle
// providers override or call, with bodies worked out from those calls.
namespace Aspose.Workflow.Internal.Persistence
{
	using System.Data;

	public abstract class DatabaseResourceAllocator
	{
		public abstract string Name { get; }

		public abstract IDbCommand NewCommand();

		public abstract IDbConnection OpenNewConnection();

		public abstract Impl.IDbDataAdapterEx NewDbDataAdapter();

		public abstract IDataParameter NewDbParameter(string parameterName, DbType type);

		public abstract IDataParameter NewDbParameter(string parameterName, object value);

		public abstract IDataParameter NewDbParameter(string parameterName, DbType type, ParameterDirection direction);

		public abstract string GetParameterRepInPrepareStatement(string parameterName);

		public abstract string GetToCharFunction(string var, int length);

		public abstract string GetToNumberFunction(string var);

		public abstract object CreateLobParameterValue(IPersistenceTransaction ti, object val);

		public IDbCommand NewDbCommand()
		{
			return NewCommand();
		}

		public virtual IDataParameter NewDbParameter(IDbCommand command, string name, DbType dataType, int size, string srcColumn)
		{
			IDbDataParameter parameter = command.CreateParameter();
			parameter.ParameterName = name;
			parameter.SourceColumn = srcColumn;
			// Size comes first: SetParameterType may choose the provider's type by it.
			parameter.Size = size;
			SetParameterType(parameter, dataType);
			return parameter;
		}

		public IDataParameter NewDbParameter(IDbCommand command, string name, DbType dataType, int size, string srcColumn, bool isInput, bool isOutput)
		{
			// Goes through the overridable five-argument form, so a provider's renaming holds.
			IDataParameter parameter = NewDbParameter(command, name, dataType, size, srcColumn);
			parameter.Direction = !isOutput ? ParameterDirection.Input
				: isInput ? ParameterDirection.InputOutput : ParameterDirection.Output;
			return parameter;
		}

		public virtual void SetParameterType(IDataParameter parameter, DbType type)
		{
			parameter.DbType = type;
		}

		public virtual bool IsLobParameter(IDataParameter parameter)
		{
			return parameter.DbType == DbType.Binary;
		}
	}
}
