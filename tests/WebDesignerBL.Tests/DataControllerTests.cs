/*
 * Tests the DataController singleton against a SQL Server process that StandIn launches for each
 * test that uses data, with a schema script and a seed script. StandIn reads the server's port
 * from its first output line and points DataGateway at it. The tests cover listing package ids,
 * reading the highest version of a package with the factory that matches its format, updating only
 * that version, base64 output and event registration. Because Instance is shared, each StandIn
 * replaces the gateway setting that the previous test left behind.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using Aspose.Workflow.Xpdl.Elements;
using WebDesignerBL;
using WebDesignerBL.XPDLFactories;
using Xunit;

// Each test that needs data starts the SQL Server stand-in on a free port with the schema and seed of 008.
public class DataControllerTests
{
    /// <summary>
    /// Constructing StandIn starts the server and reconfigures DataGateway, and disposing it kills
    /// the process. A package read inside a StandIn block therefore points at a dead server
    /// afterwards, which is what UpdateFailsWhenTheDatabaseIsGone relies on.
    /// </summary>
    class StandIn : IDisposable
    {
        readonly System.Diagnostics.Process process;
        public readonly string ConnectionString;

        public StandIn()
        {
            // The search walks up from the test binary folder until it finds a folder that
            // contains 008_WebDesignerBL; if the filesystem root is passed, GetDirectoryName
            // returns null and Path.Combine throws instead of looping forever.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "008_WebDesignerBL")))
                root = Path.GetDirectoryName(root);
            string data = Path.Combine(root, "008_WebDesignerBL", "Data");
            // The executable, the literal 0, the schema script and the seed script are passed
            // quoted; standard output is redirected so the port line below can be read.
            process = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono", string.Format("\"{0}\" 0 \"{1}\" \"{2}\"",
                Path.Combine(root, "stubs", "SqlServer", "bin", "SqlServer.exe"), Path.Combine(data, "xpdls.sql"), Path.Combine(data, "seed.sql")))
                { UseShellExecute = false, RedirectStandardOutput = true });
            // ReadLine blocks until the server prints its first line; if output ends first, line
            // is null and Substring throws.
            string line = process.StandardOutput.ReadLine();
            ConnectionString = "Data Source=127.0.0.1," + line.Substring(line.LastIndexOf(':') + 1) + ";User ID=sa;Password=sa;";
            DataGateway.Configure(ConnectionString);
        }

        /// <summary>
        /// Versions reads all stored versions of one package straight from the xpdls table, keyed
        /// by xpdlversion with the content decoded as UTF-8, so tests can compare raw rows without
        /// going through DataController; two rows with the same version would make Add throw.
        /// </summary>
        public Dictionary<string, string> Versions(string id)
        {
            Dictionary<string, string> rows = new Dictionary<string, string>();
            using (SqlConnection cn = new SqlConnection(ConnectionString))
            using (SqlCommand cmd = new SqlCommand("SELECT xpdlversion, xpdlcontent FROM xpdls WHERE xpdlid = @xpdlid", cn))
            {
                cmd.Parameters.AddWithValue("@xpdlid", id);
                cn.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                    while (dr.Read())
                        rows.Add(dr.GetString(0), Encoding.UTF8.GetString((byte[])dr[1]));
            }
            return rows;
        }

        public void Dispose()
        {
            process.Kill();
            // Waiting after Kill means the process has ended before the test returns.
            process.WaitForExit();
        }
    }

    /// <summary>
    /// Instance is shared by every test in the class, so its XpdlFactory and registered events
    /// carry over from one test to the next.
    /// </summary>
    DataController dc = DataController.Instance;

    [Fact]
    public void ListsEachStoredPackageOnce()
    {
        using (new StandIn())
        {
            string[] ids = dc.GetListPackageIDs();
            // The order from GetListPackageIDs is not checked, but the exact match requires each
            // id once, so one entry per stored version would fail.
            Array.Sort(ids);
            Assert.Equal(new[] { "HiringPackage", "OrderPackage" }, ids);
        }
    }

    [Fact]
    public void ReadsTheHighestVersionWithTheFactoryOfItsFormat()
    {
        using (new StandIn())
        {
            Assert.Equal("Order handling", dc.GetPackageById("OrderPackage").Name);
            // XpdlFactory follows the format of the package read last: PackageFactory after
            // OrderPackage, PackageFactory2 after HiringPackage.
            Assert.Equal(typeof(PackageFactory), dc.XpdlFactory.GetType());
            Package hiring = dc.GetPackageById("HiringPackage");
            Assert.IsType<Aspose.Workflow.Xpdl21.Package>(hiring);
            Assert.IsType<PackageFactory2>(dc.XpdlFactory);
            Assert.Equal(3, hiring.DataFields.Count);
        }
    }

    [Fact]
    public void ContentWithoutPackageElementIsRejected()
    {
        // No StandIn is needed, because PackageFactory.Create inspects the bytes alone and rejects
        // a root element other than Package.
        Assert.Throws<ArgumentException>(() => PackageFactory.Create(Encoding.UTF8.GetBytes("<Other xmlns=\"http://www.wfmc.org/2002/XPDL1.0\"/>")));
    }

    // The long description makes the update span several TDS packets; the 2.1 writer leaves out the
    // namespace, so the read back goes through the XPDLVersion element.
    [Theory]
    [InlineData("OrderPackage")]
    [InlineData("HiringPackage")]
    public void UpdateChangesOnlyTheHighestVersion(string id)
    {
        using (StandIn server = new StandIn())
        {
            Dictionary<string, string> before = server.Versions(id);
            string description = new string('d', 12000);
            Package package = dc.GetPackageById(id);
            package.Name = "Edited";
            package.PackageHeader.Description = description;
            dc.UpdatePackageById(package);

            Package read = dc.GetPackageById(id);
            Assert.Equal("Edited", read.Name);
            Assert.Equal(description, read.PackageHeader.Description);
            Dictionary<string, string> after = server.Versions(id);
            // The versions are taken to be numbered "1" to n, so the row count names the highest.
            // With three rows, "3" must differ after the update while "1" and "2" stay identical.
            string highest = before.Count.ToString();
            foreach (string version in before.Keys)
                Assert.Equal(version != highest, before[version] == after[version]);
        }
    }

    [Fact]
    public void UpdateFailsWhenTheDatabaseIsGone()
    {
        Package package;
        using (new StandIn())
            package = dc.GetPackageById("OrderPackage");
        // The update must surface SqlException once the server is gone rather than swallow it.
        Assert.Throws<SqlException>(() => dc.UpdatePackageById(package));
    }

    [Fact]
    public void GivesThePackageAsBase64Xpdl()
    {
        using (new StandIn())
        {
            // The base64 text is decoded, a factory is picked from the bytes, and the package is
            // parsed again to check its Id and participants.
            byte[] xpdl = Convert.FromBase64String(dc.GetPackageContentAsBase64(dc.GetPackageById("OrderPackage")));
            Package package = PackageFactory.Create(xpdl).CreatePackage(xpdl);
            Assert.Equal("OrderPackage", package.Id);
            Assert.Equal(3, package.Participants.Count);
        }
    }

    [Fact]
    public void RegisteredHandlersRunOnceUntilDetached()
    {
        // This clears handlers that other tests may have left on the shared instance.
        dc.ClearAllEvents();
        List<string> calls = new List<string>();
        EventHandler onEdit = (s, e) => calls.Add(((EditorChangeArgs)e).NodeValue);
        dc.RegisterEvent(DataController.Events.ElementEdit, onEdit);
        // Registering the same handler twice still gives one call per SetEditor, as the first
        // assertion shows.
        dc.RegisterEvent(DataController.Events.ElementEdit, onEdit);
        dc.RegisterEvent(DataController.Events.PackageChanged, (s, e) => calls.Add("package"));

        dc.SetEditor("Package/Participant/Clerk");
        dc.SetCurrentPackageId("OrderPackage");
        // SetEditor raises ElementEdit with the path as NodeValue, and SetCurrentPackageId raises
        // PackageChanged, in that order.
        Assert.Equal(new[] { "Package/Participant/Clerk", "package" }, calls);

        dc.UnregisterEvent(DataController.Events.ElementEdit);
        dc.SetEditor("Package/DataField");
        dc.ClearAllEvents();
        dc.SetCurrentPackageId("HiringPackage");
        // Once ElementEdit is unregistered and all events are cleared, neither call adds an entry,
        // so the count stays at 2.
        Assert.Equal(2, calls.Count);
    }
}
