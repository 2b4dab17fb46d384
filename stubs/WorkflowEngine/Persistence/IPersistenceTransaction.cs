// Stand-in of the workflow engine's persistence transaction, as the Oracle providers call it.
namespace Aspose.Workflow.Internal.Persistence
{
	using System.Data;

	public interface IPersistenceTransaction
	{
		// Binds the command to the transaction's connection and transaction before it runs.
		void RefreshCommand(IDbCommand command);
	}
}
