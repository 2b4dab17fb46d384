// Stand-in of the Oracle.DataAccess client's BLOB. A BLOB lives on an Oracle server and comes back
// only from a command run there, which this stand-in never reaches: none is ever made.
namespace Oracle.DataAccess.Types
{
	using System;
	using Oracle.DataAccess.Client;

	public sealed class OracleBlob
	{
		private OracleBlob()
		{
		}

		public void BeginChunkWrite()
		{
			throw new InvalidOperationException(OracleConnection.NoServer);
		}

		public void Write(byte[] buffer, int offset, int count)
		{
			throw new InvalidOperationException(OracleConnection.NoServer);
		}

		public void EndChunkWrite()
		{
			throw new InvalidOperationException(OracleConnection.NoServer);
		}
	}
}
