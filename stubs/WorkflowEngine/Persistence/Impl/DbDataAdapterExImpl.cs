// Stand-in of the workflow engine's adapter wrapper: providers forward their typed RowUpdated
// events to OnRowUpdated, which raises the engine's RowUpdated.
namespace Aspose.Workflow.Internal.Persistence.Impl
{
	using System;
	using System.Data;
	using System.Data.Common;

	public class DbDataAdapterExImpl : IDbDataAdapterEx
	{
		private readonly IDbDataAdapter adapter_;

		public DbDataAdapterExImpl(IDbDataAdapter adapter)
		{
			adapter_ = adapter;
		}

		public IDbDataAdapter Adapter
		{
			get { return adapter_; }
		}

		public event EventHandler<RowUpdatedEventArgs> RowUpdated;

		protected void OnRowUpdated(object sender, RowUpdatedEventArgs e)
		{
			EventHandler<RowUpdatedEventArgs> handler = RowUpdated;
			if (handler != null)
			{
				handler(sender, e);
			}
		}
	}
}
