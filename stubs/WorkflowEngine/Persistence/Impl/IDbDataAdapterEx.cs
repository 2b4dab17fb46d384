// Stand-in of the workflow engine's adapter wrapper: the provider's adapter and its RowUpdated event.
namespace Aspose.Workflow.Internal.Persistence.Impl
{
	using System;
	using System.Data;
	using System.Data.Common;

	public interface IDbDataAdapterEx
	{
		IDbDataAdapter Adapter { get; }

		event EventHandler<RowUpdatedEventArgs> RowUpdated;
	}
}
