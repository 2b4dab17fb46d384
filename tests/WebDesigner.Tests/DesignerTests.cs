/*
 * Drives the designer page end to end with Browser sessions against a running Site. The checks
 * cover the package list, switching packages, Update and Reset on the package forms, the stored
 * package embedded when a process is selected, a package posted as a PackageContent form field,
 * and a page with no stored package. Each test class gets its own Site through IClassFixture, but
 * the tests within one class share its database. Tests that change a stored value therefore write
 * the old value back.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace WebDesigner.Tests
{
    /// <summary>The jobs of the designer page, driven over HTTP on the seeded packages.</summary>
    public class DesignerTests : IClassFixture<Site>
    {
        /// <summary>
        /// Every test in this class sees edits stored by the others, so a test that changes a
        /// stored field restores it before it ends.
        /// </summary>
        readonly Site site;
        public DesignerTests(Site site) { this.site = site; }

        [Fact]
        public void OpeningThePageListsPackagesAndShowsTheFirstOne()
        {
            // A new Browser sends a GET with its own HttpClient, so it starts a new session;
            // OrderPackage is the package selected on open.
            var b = new Browser(site);
            Assert.Contains("<option selected=\"selected\" value=\"OrderPackage\">", b.Html);
            Assert.Contains("<option value=\"HiringPackage\">", b.Html);
            Assert.Contains(">HandleOrder</a>", b.Html);
            Assert.Contains("<h3>Package General Info</h3>", b.Html);
            Assert.Equal("OrderPackage", b.Value("txtID"));
        }

        [Fact]
        public void PickingAnotherPackageSwitchesTreeAndForm()
        {
            var b = new Browser(site);
            b.Pick("HiringPackage");
            Assert.Equal("HiringPackage", b.Value("txtID"));
            Assert.Contains(">HireApplicant</a>", b.Html);
            Assert.DoesNotContain(">HandleOrder</a>", b.Html);
        }

        [Theory]
        [InlineData("General Info", "txtName")]
        [InlineData("Package Header", "txtCostUnit")]
        [InlineData("Redefinable Header", "txtAuthor")]
        public void PackageEditorsStoreOnUpdateAndReloadOnReset(string node, string field)
        {
            // OrderPackage is already selected when the page opens, so only HiringPackage needs a
            // Pick.
            foreach (var id in new[] { "OrderPackage", "HiringPackage" })
            {
                var b = new Browser(site);
                if (id != "OrderPackage") b.Pick(id);
                b.Node(node);
                // The stored value is kept so the last Click of the loop can write it back for the
                // other tests.
                var stored = b.Value(field);
                b.Click("btnUpdate", field, id + " edited");
                // Picking the other package and then this one again reloads the form from the
                // database, so the assertion sees what Update stored and not what was typed.
                b.Pick(id == "OrderPackage" ? "HiringPackage" : "OrderPackage");
                b.Pick(id);
                // General Info is the form shown after a pick, so only the other nodes have to be
                // selected again.
                if (node != "General Info") b.Node(node);
                Assert.Equal(id + " edited", b.Value(field));
                // Reset throws away the typed text and reloads the stored value, so the field
                // still holds the edited text.
                b.Click("btnReset", field, "not stored");
                Assert.Equal(id + " edited", b.Value(field));
                b.Click("btnUpdate", field, stored);
            }
        }

        [Fact]
        public void ModifiedDateTypedInA21PackageHeaderIsStored()
        {
            // HiringPackage is the seeded 2.1 package; the modified date in its header must
            // survive a reload.
            var b = new Browser(site);
            b.Pick("HiringPackage");
            b.Node("Package Header");
            b.Click("btnUpdate", "txtModidied", "2001-02-03");
            b.Pick("OrderPackage");
            b.Pick("HiringPackage");
            b.Node("Package Header");
            Assert.Equal("2001-02-03", b.Value("txtModidied"));
        }

        [Fact]
        public void SelectingAProcessCarriesTheStoredPackageAndProcessId()
        {
            var b = new Browser(site);
            b.Node("Package Header");
            // A fresh GUID makes the mark unique, so a description stored by an earlier run or
            // test cannot satisfy the assertion.
            var mark = "job 4 " + Guid.NewGuid();
            b.Click("btnUpdate", "txtDesc", mark);
            b.Node("HandleOrder");
            // Selecting a process puts the stored package, base64 encoded, into the pkgContent
            // div; decoding it shows that the updated description is in the stored package.
            var content = Regex.Match(b.Html, "<div id=\"pkgContent\"[^>]*>([^<]*)</div>").Groups[1].Value;
            Assert.Contains(mark, Encoding.UTF8.GetString(Convert.FromBase64String(content)));
            Assert.Matches("<div id=\"procId\"[^>]*>\\s*HandleOrder\\s*</div>", b.Html);
        }
    }

    public class PackagePostTests : IClassFixture<Site>
    {
        readonly Site site;
        public PackagePostTests(Site site) { this.site = site; }

        [Fact]
        public async Task PostedPackageContentIsStoredAlsoAsFirstRequest()
        {
            var data = Path.Combine(Site.Root, "008_WebDesignerBL", "Data");
            var posts = new Dictionary<string, string> { { "OrderPackage", "OrderPackage.2.xpdl" }, { "HiringPackage", "HiringPackage.xpdl" } };
            foreach (var post in posts)
            {
                // Group 1 keeps everything up to the opening quote of the Package Name attribute,
                // and [^"]* drops the old name, so each posted package is named Posted.
                var xpdl = Regex.Replace(File.ReadAllText(Path.Combine(data, post.Value)), "(<Package [^>]*Name=\")[^\"]*", "${1}Posted");
                // The POST goes out without a GET first, so the site handles it as the first
                // request of a new session.
                var response = await new HttpClient().PostAsync(site.Url, new FormUrlEncodedContent(new Dictionary<string, string> { { "PackageContent", xpdl } }));
                Assert.True(response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());
            }
            // The new session shows OrderPackage first and HiringPackage after the Pick, so each
            // post must have replaced the stored package with the same Id.
            var b = new Browser(site);
            Assert.Equal("Posted", b.Value("txtName"));
            b.Pick("HiringPackage");
            Assert.Equal("Posted", b.Value("txtName"));
        }
    }

    public class EmptyPackageListTests : IClassFixture<Site>
    {
        readonly Site site;
        public EmptyPackageListTests(Site site) { this.site = site; }

        [Fact]
        public void ThePageOpensWithNoPackageStored()
        {
            // This deletes every row of xpdls in this class's own site; after that, the package
            // list must render with no option at all.
            using (var connection = new SqlConnection(site.Database))
            {
                connection.Open();
                new SqlCommand("DELETE FROM xpdls", connection).ExecuteNonQuery();
            }
            var b = new Browser(site);
            Assert.DoesNotContain("<option", b.Html);
        }
    }
}
