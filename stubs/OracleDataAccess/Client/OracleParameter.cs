// Stand-in of the Oracle.DataAccess client's parameter and the Oracle types that
// 002_OracleDataAccess names; DbType and OracleDbType are two views of one type.
namespace Oracle.DataAccess.Client
{
	using System;
	using System.Data;

	/// <summary>
	/// Holds only seven of the real client's many Oracle types.
	/// </summary>
	public enum OracleDbType
	{
		Blob,
		Byte,
		Clob,
		Decimal,
		Int64,
		Long,
		Varchar2
	}

	public sealed class OracleParameter : IDbDataParameter
	{
		public OracleParameter()
		{
			OracleDbType = OracleDbType.Varchar2;
			Direction = ParameterDirection.Input;
			SourceVersion = DataRowVersion.Current;
		}

		public OracleParameter(string parameterName, object obj) : this()
		{
			ParameterName = parameterName;
			Value = obj;
		}

		public OracleDbType OracleDbType { get; set; }

		public DbType DbType
		{
			get
			{
				switch (OracleDbType)
				{
					case OracleDbType.Blob: return DbType.Binary;
					case OracleDbType.Byte: return DbType.Byte;
					case OracleDbType.Decimal: return DbType.Decimal;
					case OracleDbType.Int64: return DbType.Int64;
					default: return DbType.String;
				}
			}
			set
			{
				switch (value)
				{
					case DbType.Binary: OracleDbType = OracleDbType.Blob; break;
					case DbType.Byte: OracleDbType = OracleDbType.Byte; break;
					case DbType.Decimal: OracleDbType = OracleDbType.Decimal; break;
					case DbType.Int64: OracleDbType = OracleDbType.Int64; break;
					case DbType.AnsiString:
					case DbType.String: OracleDbType = OracleDbType.Varchar2; break;
					// Other DbTypes throw here, whereas the real parameter also maps ones such as
					// Int32 and Date.
					default: throw new ArgumentException("No Oracle type of this stand-in maps DbType " + value + ".");
				}
			}
		}

		public ParameterDirection Direction { get; set; }

		public bool IsNullable
		{
			get { return true; }
		}

		public string ParameterName { get; set; }

		public string SourceColumn { get; set; }

		public DataRowVersion SourceVersion { get; set; }

		public object Value { get; set; }

		public byte Precision { get; set; }

		public byte Scale { get; set; }

		public int Size { get; set; }
	}
}
