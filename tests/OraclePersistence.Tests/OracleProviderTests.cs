using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using Aspose.Workflow.Internal.Persistence;
using Aspose.Workflow.Internal.Persistence.Impl;
using Xunit;

// Both providers are created by type name through the engine stand-in, as the engine does. None of
// these tests opens a connection (on Mono a failed OracleConnection.Open crashes the process at exit).
public class OracleProviderTests
{
    const string Client = "Aspose.WorkflowServices.Persistence.OracleClient.OracleClientDatabaseResourceAllocator, Aspose.WorkflowServices.Persistence.OracleClient";
    const string DataAccess = "Aspose.WorkflowServices.Persistence.OracleDataAccess.OracleDataAccessClientDatabaseResourceAllocator, Aspose.WorkflowServices.Persistence.OracleDataAccess";

    /// <summary>
    /// A parameter that is not System.Data.OracleClient's OracleParameter is cast to
    /// Oracle.DataAccess's, so a parameter of any third type throws InvalidCastException instead of
    /// returning a name.
    /// </summary>
    static string OracleTypeOf(IDataParameter p)
    {
        OracleParameter client = p as OracleParameter;
        return client != null ? client.OracleType.ToString() : ((Oracle.DataAccess.Client.OracleParameter)p).OracleDbType.ToString();
    }

    /// <summary>
    /// The String rows at sizes 4000 and 4001 bracket the point where each provider switches from
    /// its varchar type to its long type. The command overload is expected to turn "id" into "vid"
    /// in both ParameterName and SourceColumn, and IsLobParameter must be true exactly on the Blob
    /// rows.
    /// </summary>
    [Theory]
    [InlineData(Client, DbType.Binary, 0, "Blob")]
    [InlineData(Client, DbType.String, 4000, "VarChar")]
    [InlineData(Client, DbType.String, 4001, "LongVarChar")]
    [InlineData(Client, DbType.Decimal, 0, "Number")]
    [InlineData(Client, DbType.Int64, 0, "Number")]
    [InlineData(Client, DbType.DateTime, 0, "DateTime")]
    [InlineData(DataAccess, DbType.Binary, 0, "Blob")]
    [InlineData(DataAccess, DbType.Boolean, 0, "Byte")]
    [InlineData(DataAccess, DbType.Decimal, 0, "Decimal")]
    [InlineData(DataAccess, DbType.String, 4000, "Varchar2")]
    [InlineData(DataAccess, DbType.String, 4001, "Long")]
    [InlineData(DataAccess, DbType.Int64, 0, "Int64")]
    public void CommandParametersTakeTheProvidersOracleTypeAndVName(string provider, DbType type, int size, string oracleType)
    {
        DatabaseResourceAllocator allocator = WorkflowEngine.Program.CreateAllocator(provider);
        IDbCommand command = allocator.NewDbCommand();
        IDataParameter p = allocator.NewDbParameter(command, "id", type, size, "id");

        Assert.Equal("OracleCommand", command.GetType().Name);
        Assert.Equal(oracleType, OracleTypeOf(p));
        Assert.Equal("vid", p.ParameterName);
        Assert.Equal("vid", p.SourceColumn);
        Assert.Equal(oracleType == "Blob", allocator.IsLobParameter(p));
    }

    /// <summary>
    /// The overloads without a command are expected to keep the name "id" as given, unlike the
    /// command overload above, which gives "vid".
    /// </summary>
    [Fact]
    public void ClientParametersByDbTypeKeepTheirNameAndType()
    {
        DatabaseResourceAllocator allocator = WorkflowEngine.Program.CreateAllocator(Client);

        OracleParameter text = (OracleParameter)allocator.NewDbParameter("id", DbType.String, ParameterDirection.Output);
        OracleParameter number = (OracleParameter)allocator.NewDbParameter("id", DbType.Int64);

        Assert.Equal("id", text.ParameterName);
        Assert.Equal(DbType.String, text.DbType);
        Assert.Equal(ParameterDirection.Output, text.Direction);
        Assert.Equal(OracleType.Number, number.OracleType);
    }

    [Theory]
    [InlineData(Client)]
    [InlineData(DataAccess)]
    public void SqlHelpersWriteThePlaceholderOfTheRenamedParameter(string provider)
    {
        DatabaseResourceAllocator allocator = WorkflowEngine.Program.CreateAllocator(provider);
        IDataParameter p = allocator.NewDbParameter(allocator.NewDbCommand(), "id", DbType.Int64, 0, "id");

        // The expected placeholder is built from the parameter's name rather than from "vid", so
        // the placeholder and the created parameter must agree. The length 10 does not appear in
        // the expected TO_CHAR text.
        Assert.Equal(":" + p.ParameterName, allocator.GetParameterRepInPrepareStatement("id"));
        Assert.Equal("TO_CHAR(id)", allocator.GetToCharFunction("id", 10));
        Assert.Equal("TO_NUMBER(id)", allocator.GetToNumberFunction("id"));
    }

    [Theory]
    [InlineData(Client)]
    [InlineData(DataAccess)]
    public void AdapterForwardsTheProvidersRowUpdatedToTheEngine(string provider)
    {
        DatabaseResourceAllocator allocator = WorkflowEngine.Program.CreateAllocator(provider);
        IDbDataAdapterEx adapter = allocator.NewDbDataAdapter();
        List<System.Data.Common.RowUpdatedEventArgs> seen = new List<System.Data.Common.RowUpdatedEventArgs>();
        adapter.RowUpdated += (sender, e) => seen.Add(e);
        adapter.Adapter.InsertCommand = allocator.NewDbCommand();
        DataSet data = new DataSet();
        data.Tables.Add("Table").Columns.Add("id", typeof(long));
        data.Tables[0].Rows.Add(1L);

        // The command has no connection, so the update fails after raising RowUpdated with the error.
        Assert.Throws<System.InvalidOperationException>(() => adapter.Adapter.Update(data));

        // One row gives exactly one event. Its OracleRowUpdatedEventArgs type shows that the
        // handler added through the engine interface got the provider's own event arguments.
        Assert.Single(seen);
        Assert.Equal("OracleRowUpdatedEventArgs", seen[0].GetType().Name);
        Assert.Equal(StatementType.Insert, seen[0].StatementType);
        Assert.Equal(UpdateStatus.ErrorsOccurred, seen[0].Status);
    }

    /// <summary>
    /// Records each command it is handed and binds none of them, so every command runs without a
    /// connection; the test counts the attempts through Refreshed.
    /// </summary>
    class UnboundTransaction : IPersistenceTransaction
    {
        public List<IDbCommand> Refreshed = new List<IDbCommand>();
        public void RefreshCommand(IDbCommand command) { Refreshed.Add(command); }
    }

    [Theory]
    [InlineData(Client)]
    [InlineData(DataAccess)]
    public void LobValueWithoutServerIsTriedTwiceThenFails(string provider)
    {
        DatabaseResourceAllocator allocator = WorkflowEngine.Program.CreateAllocator(provider);
        UnboundTransaction transaction = new UnboundTransaction();

        Assert.Throws<System.InvalidOperationException>(() => allocator.CreateLobParameterValue(transaction, new byte[] { 1, 2, 3 }));

        // The second refreshed command is the one checked. The backreference in the pattern
        // requires the same xx1-plus-two-digits variable name in the declaration, the
        // createtemporary call and the assignment to :vtempblob.
        Assert.Equal(2, transaction.Refreshed.Count);
        IDbCommand command = transaction.Refreshed[1];
        Assert.Matches(@"^declare (xx1\d\d) blob; begin dbms_lob\.createtemporary\(\1, false, 0\); :vtempblob:=\1; end;$", command.CommandText);
        IDataParameter p = (IDataParameter)command.Parameters[0];
        Assert.Equal("vtempblob", p.ParameterName);
        Assert.Equal(ParameterDirection.Output, p.Direction);
        Assert.True(allocator.IsLobParameter(p));
    }
}
