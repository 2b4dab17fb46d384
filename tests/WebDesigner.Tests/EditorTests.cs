/*
 * Exercises every collection editor and type editor of the designer tree through Browser sessions.
 * A test opens a package, selects a folder or an item node, and then adds, updates, resets or
 * removes. It then picks another package and this one again, so the form reloads from what is
 * stored. Open, Folder, Repick, Add and UpdateResetRemove chain one Browser through these steps,
 * and Stored decodes the package the page embeds when a process is selected. Tests remove what
 * they add, because the class's Site keeps its database across tests. PostedPackageEditorTests
 * reposts an extended OrderPackage before each test and checks edits in its second process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace WebDesigner.Tests
{
    /// <summary>
    /// The collection editors and type editors, each on the seeded 1.0 and 2.1 packages: a change
    /// is stored and is there after the package is picked again.
    /// </summary>
    public class EditorTests : IClassFixture<Site>
    {
        /// <summary>
        /// This site and its database are shared by every test of the class.
        /// </summary>
        readonly Site site;
        public EditorTests(Site site) { this.site = site; }

        // package, its process, application and type declaration
        static readonly string[][] Seeds =
        {
            new[] { "OrderPackage", "HandleOrder", "SendMail", "OrderStatus" },
            new[] { "HiringPackage", "HireApplicant", "ScoreApplicant", "Decision" },
        };

        /// <summary>
        /// OrderPackage is selected when the page opens, so only another package needs a Pick
        /// postback.
        /// </summary>
        Browser Open(string package)
        {
            var b = new Browser(site);
            if (package != "OrderPackage") b.Pick(package);
            return b;
        }

        /// <summary>
        /// Picking the other package first makes the second Pick a real change of cmbIDs, so the
        /// form is rebuilt from what is stored for this package.
        /// </summary>
        static void Repick(Browser b, string package)
        {
            b.Pick(package == "OrderPackage" ? "HiringPackage" : "OrderPackage");
            b.Pick(package);
        }

        /// <summary>
        /// The &gt; and &lt;/a&gt; on either side make this an exact match on the node text, so
        /// "Auditor" does not match a longer label that contains it.
        /// </summary>
        static bool InTree(Browser b, string text) { return b.Html.Contains(">" + text + "</a>"); }

        /// <summary>
        /// The id may carry a prefix that ends in an underscore, and checked= must appear later in
        /// the same tag.
        /// </summary>
        static bool Checked(Browser b, string id) { return Regex.IsMatch(b.Html, "id=\"[^\"]*_" + id + "\"[^>]*checked="); }

        /// <summary>The package as stored, as the tree hands it to the diagram when a process is selected.</summary>
        static string Stored(Browser b, string process)
        {
            // Selecting the process node replaces b.Html with that page, so any form open before
            // the call is left behind.
            b.Node(process);
            return Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Match(b.Html, "<div id=\"pkgContent\"[^>]*>([^<]*)</div>").Groups[1].Value));
        }

        /// <summary>Adds from the folder node's form; the tree then lists the item.</summary>
        static Browser Add(Browser b, string item, params string[] changes)
        {
            // The changes are id and value pairs that Click turns into posted control names.
            b.Click("braveVik_btnAdd", changes);
            Assert.True(InTree(b, item), "no " + item + " added");
            return b;
        }

        Browser Folder(string package, string folder, int nth = 0)
        {
            // nth chooses among folders that share a label: 0 is the package's folder and 1 the
            // first process's, as the package-and-process loops use them.
            var b = Open(package);
            b.Node(folder, nth);
            return b;
        }

        /// <summary>Update, Reset and Remove on an item, each checked after the package is picked again.</summary>
        static void UpdateResetRemove(Browser b, string package, string item, string field)
        {
            // The Repick comes first, so the item is loaded from storage even when it was just
            // added in this session.
            Repick(b, package);
            b.Node(item);
            b.Click("braveVik_btnUpdate", field, "updated");
            Repick(b, package);
            b.Node(item);
            Assert.Equal("updated", b.Value(field));
            // Reset must bring back "updated", which shows that the typed "not stored" never
            // reached the database.
            b.Click("braveVik_btnReset", field, "not stored");
            Assert.Equal("updated", b.Value(field));
            // Removing cleans up, so the next loop pass can add the same item again to another
            // package or folder.
            b.Click("braveVik_btnRemove");
            Repick(b, package);
            Assert.False(InTree(b, item), item + " not removed");
        }

        [Fact]
        public void ParticipantsOfPackageAndProcess()
        {
            // The pair "rbRole", "rbRole" posts the value rbRole under the radio group's name,
            // which makes the new participant a role.
            foreach (var s in Seeds)
                for (int nth = 0; nth < 2; nth++)
                    UpdateResetRemove(Add(Folder(s[0], "Participants", nth), "Auditor", "txtId", "Auditor", "rbRole", "rbRole"), s[0], "Auditor", "txtName");
        }

        [Fact]
        public void ClickElsewhereFromTheEmptyParticipantForm()
        {
            foreach (var s in Seeds)
            {
                // The new-participant form is left without filling it in; selecting Package Header
                // must still render that form.
                var b = Folder(s[0], "Participants");
                b.Node("Package Header");
                Assert.Contains("<h3>Package Header</h3>", b.Html);
            }
        }

        [Fact]
        public void ExternalReferenceOfA21ParticipantIsKeptInANewSession()
        {
            // Folder opens a new Browser, so the reference read back comes from storage and not
            // from the session that added it.
            Add(Folder("HiringPackage", "Participants"), "Payroll", "txtId", "Payroll", "rbRole", "rbRole", "txtXref", "payroll");
            var b = Folder("HiringPackage", "Payroll");
            Assert.Equal("payroll", b.Value("txtXref"));
            b.Click("braveVik_btnRemove");
        }

        [Fact]
        public void ApplicationsWithExternalReferenceOfPackageAndProcess()
        {
            foreach (var s in Seeds)
                for (int nth = 0; nth < 2; nth++)
                {
                    var b = Folder(s[0], "Applications", nth);
                    // This switches the application form to its external reference kind before
                    // Add, so the Xref and Location boxes are posted.
                    b.Change("rblChoice_1", "ExternalReference");
                    Add(b, "Ledger", "txtId", "Ledger", "txtXref", "ledger", "txtLocation", "http://ledger");
                    UpdateResetRemove(b, s[0], "Ledger", "txtLocation");
                }
        }

        [Fact]
        public void DataFieldsOfPackageAndProcessWithAnArrayOfDeclaredType()
        {
            foreach (var s in Seeds)
                foreach (var folder in new[] { "Data Fields", "DataFields" })
                {
                    var b = Folder(s[0], folder);
                    // Each type list appears only after the postback that picks the outer type, so
                    // the element type is chosen in a second Change.
                    b.Change("mnEditor_cmbTypes", "ArrayType");
                    b.Change("mnType_cmbTypes", "DeclaredType");
                    // No declared type is posted, yet after the reload the seed's own declaration
                    // s[3] must be the one selected.
                    Add(b, "Totals", "txtID", "Totals", "txtLowerBound", "0", "txtUpperBound", "2");
                    Repick(b, s[0]);
                    b.Node("Totals");
                    Assert.Equal("2", b.Value("txtUpperBound"));
                    Assert.Equal(s[3], b.Selected("mnType_typeEditor_cmbTypes"));
                    UpdateResetRemove(b, s[0], "Totals", "txtName");
                }
        }

        [Fact]
        public void FormalParametersAreAddedUpdatedAndRemovedThroughTheApplication()
        {
            foreach (var s in Seeds)
            {
                var b = Open(s[0]);
                b.Node(s[3]);
                b.Node(s[2]);
                // With nothing chosen yet, the parameter's type editor shows BasicType.
                Assert.Equal("BasicType", b.Selected("fParameter_mnEditor_cmbTypes"));
                b.Click("btnFpAdd", "fParameter_txtId", "Retries");
                Assert.Contains(">Retries</option>", b.Html);
                var flags = s[0] == "HiringPackage" ? new[] { "chl_1", "Required" } : new string[0];
                // The parameter becomes an OUT INTEGER; only the 2.1 seed also posts chl_1 with
                // the value Required.
                b.Click("btnFpUpdate", new[] { "fParameter_txtId", "Retries", "rblMode_1", "OUT", "cmbBasicType", "INTEGER" }.Concat(flags).ToArray());
                // Parameter changes reach the database only with the application's own Update,
                // which the Repick then proves.
                b.Click("braveVik_btnUpdate");
                Repick(b, s[0]);
                b.Node(s[2]);
                // Option values of lstParams take the form Application$application id$parameter
                // id; changing the list loads that parameter into the parameter form.
                b.Change("lstParams", "Application$" + s[2] + "$Retries");
                Assert.True(Checked(b, "rblMode_1"));
                Assert.Equal("INTEGER", b.Selected("cmbBasicType"));
                Assert.Equal(flags.Length > 0, Checked(b, "chl_1"));
                b.Click("btnFpRemove", "fParameter_txtId", "Retries");
                b.Click("braveVik_btnUpdate");
                Repick(b, s[0]);
                b.Node(s[2]);
                Assert.DoesNotContain(">Retries</option>", b.Html);
                // The seed's own parameter, To for OrderPackage and Answers for HiringPackage,
                // must still be stored.
                Assert.Contains(">" + (s[0] == "OrderPackage" ? "To" : "Answers") + "</option>", b.Html);
            }
        }

        [Fact]
        public void AClickLoadsTheClickedParameterFromTheParametersBeingEdited()
        {
            var b = Open("OrderPackage");
            b.Node("SendMail");
            // The seed SendMail holds To, Subject and Sent; Extra is added after them in the list
            // being edited.
            b.Click("btnFpAdd", "fParameter_txtId", "Extra");
            b.Change("lstParams", "Application$SendMail$Subject");
            b.Change("lstParams", "Application$SendMail$To");
            Assert.Equal("To", b.Value("fParameter_txtId"));
            b.Change("lstParams", "Application$SendMail$Extra");
            Assert.Equal("Extra", b.Value("fParameter_txtId"));
            // With no changes posted, btnFpRemove removes the parameter loaded in the form, Extra.
            // The stored order must then be To, Subject, Sent again.
            b.Click("btnFpRemove");
            b.Click("braveVik_btnUpdate");
            var stored = Stored(b, "HandleOrder");
            Assert.Equal(new[] { "To", "Subject", "Sent" }, Regex.Matches(stored, "<FormalParameter Id=\"(\\w+)\"").Cast<Match>().Select(m => m.Groups[1].Value));
        }

        [Fact]
        public void TwoParametersAddedAndOneRemovedAreStoredWithANewApplication()
        {
            foreach (var s in Seeds)
            {
                var b = Folder(s[0], "Applications");
                // On the empty application form, First and Second are added. Remove drops Second,
                // the one left in the form, so Add stores Payroll with First only.
                b.Change("fParameter_mnEditor_cmbTypes", "BasicType");
                b.Click("btnFpAdd", "fParameter_txtId", "First");
                b.Click("btnFpAdd", "fParameter_txtId", "Second");
                b.Click("btnFpRemove");
                Add(b, "Payroll", "txtId", "Payroll");
                // A new session reads Payroll from storage, where only First may be listed.
                b = Folder(s[0], "Payroll");
                Assert.Contains(">First</option>", b.Html);
                Assert.DoesNotContain(">Second</option>", b.Html);
                b.Click("braveVik_btnRemove");
            }
        }

        [Theory]
        [InlineData("General Info", 1, "txtName")]
        [InlineData("Process Header", 0, "txtPriority")]
        [InlineData("Redefinable Header", 1, "txtAuthor")]
        public void ProcessEditorsStoreOnUpdateAndReloadOnReset(string node, int nth, string field)
        {
            // nth is 1 for General Info and Redefinable Header because the package's node of the
            // same name comes first; Process Header appears once.
            foreach (var s in Seeds)
            {
                var b = Open(s[0]);
                b.Node("Redefinable Header");
                // Both headers use the field id txtAuthor, so the package author is kept to prove
                // that the process update did not write into the package.
                var packageAuthor = b.Value("txtAuthor");
                b.Node(node, nth);
                var stored = b.Value(field);
                b.Click("btnUpdate", field, "process edited");
                Repick(b, s[0]);
                b.Node("Redefinable Header");
                Assert.Equal(packageAuthor, b.Value("txtAuthor"));
                b.Node(node, nth);
                Assert.Equal("process edited", b.Value(field));
                b.Click("btnReset", field, "not stored");
                Assert.Equal("process edited", b.Value(field));
                b.Click("btnUpdate", field, stored);
            }
        }

        [Fact]
        public void CountryKeyOfPackageAndProcessIsKeptInANewSession()
        {
            foreach (var s in Seeds)
                for (int nth = 0; nth < 2; nth++)
                {
                    // Each write and each read uses a new session, and the value "NL" + nth
                    // differs between the package folder and the process folder, so neither can
                    // pass for the other.
                    Folder(s[0], "Redefinable Header", nth).Click("btnUpdate", "CountryKey", "NL" + nth);
                    Assert.Equal("NL" + nth, Folder(s[0], "Redefinable Header", nth).Value("CountryKey"));
                }
        }

        [Fact]
        public void ExternalPackagesKeepOneAttribute()
        {
            foreach (var s in Seeds)
            {
                // The external package Catalog is added with one attribute, owner = sales, before
                // its value is changed to stock.
                var b = Add(Folder(s[0], "External Packages"), "Catalog", "txtRef", "Catalog", "txtName", "owner", "txtValue", "sales");
                b.Node("Catalog");
                b.Click("braveVik_btnUpdate", "txtValue", "stock");
                // After the update, the stored package may hold "owner" only once, so changing an
                // attribute's value replaces the attribute instead of adding a second one.
                Assert.Single(Regex.Matches(Stored(b, s[1]), "\"owner\""));
                UpdateResetRemove(b, s[0], "Catalog", "txtValue");
            }
        }

        [Fact]
        public void Namespaces()
        {
            foreach (var s in Seeds)
                UpdateResetRemove(Add(Folder(s[0], "Namespaces"), "soap", "txtName", "soap", "txtLocation", "http://soap"), s[0], "soap", "txtLocation");
        }

        [Theory]
        [InlineData("BasicType", "cmbBasicType", "INTEGER")]
        [InlineData("DeclaredType", "typeEditor_cmbTypes", null)]
        [InlineData("SchemaDataType", "txtRef", "order.xsd")]
        [InlineData("ExternalReferenceType", "txtXref", "Money")]
        [InlineData("RecordType", "chlTypes_0", "EnumerationType")]
        [InlineData("UnionType", "chlTypes_0", "EnumerationType")]
        public void TypeDeclarationsWithEachTypeEditor(string type, string field, string value)
        {
            foreach (var s in Seeds)
            {
                var b = Folder(s[0], "Type Declarations");
                // The type list of the Type Declarations folder offers no None entry.
                Assert.DoesNotContain(">None</option>", b.Html);
                b.Change("mnEditor_cmbTypes", type);
                // A null value means the DeclaredType case points at the seed's own declaration,
                // s[3].
                Add(b, "Kind", "txtId", "Kind", field, value ?? s[3]);
                Repick(b, s[0]);
                b.Node("Kind");
                Assert.Equal(type, b.Selected("mnEditor_cmbTypes"));
                // Ids that start with chl are check box list items, read with Checked; txt ids are
                // text boxes read with Value; any other id is a select read with Selected.
                if (field.StartsWith("chl")) Assert.True(Checked(b, field));
                else Assert.Equal(value ?? s[3], field.StartsWith("txt") ? b.Value(field) : b.Selected(field));
                UpdateResetRemove(b, s[0], "Kind", "txtName");
            }
        }

        [Fact]
        public void EnumerationValuesAreAddedEditedAndRemoved()
        {
            foreach (var s in Seeds)
            {
                var b = Open(s[0]);
                b.Node(s[3]);
                // first is the value of the first option in lstEnums, that is, the first value of
                // the seed's enumeration.
                var first = Regex.Match(b.Html, "lstEnums\"[^>]*>\\s*<option[^>]*value=\"([^\"]*)\"").Groups[1].Value;
                // Pending is added and first is renamed to first + "2" through Edit and OK.
                // Pending is then removed, and btnUpdate stores the result.
                b.Click("typeEditor_btnAdd");
                b.Click("btnOK", "typeEditor_txtName", "Pending");
                b.Click("btnEdit", "lstEnums", first);
                b.Click("btnOK", "typeEditor_txtName", first + "2");
                b.Click("typeEditor_btnRemove", "lstEnums", "Pending");
                b.Click("btnUpdate");
                Repick(b, s[0]);
                b.Node(s[3]);
                // After the reload, Reset must show exactly one renamed value and no Pending.
                b.Click("btnReset");
                Assert.Single(Regex.Matches(b.Html, ">" + first + "2</option>"));
                Assert.DoesNotContain(">Pending</option>", b.Html);
                // The original name is restored so that the next seed and later tests see the
                // seeded values.
                b.Click("btnEdit", "lstEnums", first + "2");
                b.Click("btnOK", "typeEditor_txtName", first);
                b.Click("btnUpdate");
                // A new enumeration form opened from Type Declarations must not carry over values
                // from the declaration edited before.
                b.Node("Type Declarations");
                b.Change("mnEditor_cmbTypes", "EnumerationType");
                Assert.DoesNotContain(">" + first + "</option>", b.Html);
            }
        }

        [Fact]
        public void ResetOfAnEnumerationWithNoValuesDropsTheValueAdded()
        {
            var b = Folder("OrderPackage", "Type Declarations");
            b.Change("mnEditor_cmbTypes", "EnumerationType");
            Add(b, "Empty", "txtId", "Empty");
            b.Node("Empty");
            // The enumeration is stored with no values, so Reset must drop Stray and bring back
            // the empty list.
            b.Click("typeEditor_btnAdd");
            b.Click("btnOK", "typeEditor_txtName", "Stray");
            b.Click("braveVik_btnReset");
            Assert.DoesNotContain(">Stray</option>", b.Html);
            b.Click("braveVik_btnRemove");
        }

        [Fact]
        public void ArrayOfListOfEnumerationKeepsItsNestedEditorsAcrossPostbacks()
        {
            foreach (var s in Seeds)
            {
                var b = Open(s[0]);
                b.Node("Type Declarations");
                b.Change("mnEditor_cmbTypes", "ArrayType");
                b.Change("mnType_cmbTypes", "ListType");
                // The nested list's id repeats typeEditor_mnType once for each level, here the
                // array, then the list, then its enumeration.
                b.Change("typeEditor_mnType_typeEditor_mnType_cmbTypes", "EnumerationType");
                // The bounds 1 and 3 ride along with the first Add postback of the enumeration
                // editor.
                b.Click("typeEditor_btnAdd", "txtLowerBound", "1", "txtUpperBound", "3");
                b.Click("btnOK", "typeEditor_txtName", "Red");
                b.Click("typeEditor_btnAdd");
                b.Click("btnOK", "typeEditor_txtName", "Blue");
                b.Click("braveVik_btnAdd", "txtId", "Colours", "txtName", "Colours");
                Repick(b, s[0]);
                b.Node("Colours");
                // Reset and then Update after a reload must keep the nested list and its Red and
                // Blue values, while storing the new upper bound 4.
                b.Click("braveVik_btnReset");
                b.Click("braveVik_btnUpdate", "txtUpperBound", "4");
                Repick(b, s[0]);
                b.Node("Colours");
                Assert.Equal("4", b.Value("txtUpperBound"));
                Assert.Equal("ListType", b.Selected("mnType_cmbTypes"));
                Assert.Contains(">Blue</option>", b.Html);
                b.Click("braveVik_btnRemove");
            }
        }

        [Fact]
        public void ArrayDeclarationChangedToBasicTypeIsStored()
        {
            foreach (var s in Seeds)
            {
                var b = Folder(s[0], "Type Declarations");
                b.Change("mnEditor_cmbTypes", "ArrayType");
                b.Change("mnType_cmbTypes", "BasicType");
                // The array of INTEGER is stored first, and a new session then changes the
                // declaration itself to a plain STRING BasicType.
                Add(b, "Flat", "txtId", "Flat", "txtLowerBound", "0", "txtUpperBound", "2", "cmbBasicType", "INTEGER");
                b = Folder(s[0], "Flat");
                b.Change("mnEditor_cmbTypes", "BasicType");
                b.Click("braveVik_btnUpdate", "cmbBasicType", "STRING");
                b = Folder(s[0], "Flat");
                Assert.Equal("BasicType", b.Selected("mnEditor_cmbTypes"));
                Assert.Equal("STRING", b.Selected("cmbBasicType"));
                b.Click("braveVik_btnRemove");
            }
        }

        [Fact]
        public void ArrayBoundThatIsNoIntegerIsShownAndNotStored()
        {
            var b = Open("OrderPackage");
            b.Node("Type Declarations");
            b.Change("mnEditor_cmbTypes", "ArrayType");
            b.Change("mnType_cmbTypes", "BasicType");
            // The lower bound "one" is no integer, so the page shows the range validator's message
            // and the Add is not stored.
            b.Click("braveVik_btnAdd", "txtId", "Bad", "txtLowerBound", "one", "txtUpperBound", "3");
            Assert.Matches("RangeValidator2\" style=\"color:Red;\">integer<", b.Html);
            Repick(b, "OrderPackage");
            Assert.False(InTree(b, "Bad"));
        }
    }

    /// <summary>
    /// The editors on OrderPackage as posted with a second process, which holds a participant, an
    /// application and a data field, and with a union and a record of two equal members, declared
    /// three times.
    /// </summary>
    public class PostedPackageEditorTests : IClassFixture<Site>
    {
        /// <summary>
        /// The constructor posts the package again before every test, because xUnit creates a new
        /// instance of the class for each test.
        /// </summary>
        readonly Site site;

        public PostedPackageEditorTests(Site site)
        {
            this.site = site;
            // Text1, Text2 and Text3 are STRING types. Pair and Couple each hold one Member of two
            // equal STRING types. The process Second carries the participant Courier, the
            // application Track and the data field Late.
            var xpdl = File.ReadAllText(Path.Combine(Site.Root, "008_WebDesignerBL", "Data", "OrderPackage.2.xpdl"))
                .Replace("</TypeDeclarations>", string.Concat(new[] { "Text1", "Text2", "Text3" }.Select(id =>
                    "<TypeDeclaration Id=\"" + id + "\"><BasicType Type=\"STRING\" /></TypeDeclaration>")) +
                    "<TypeDeclaration Id=\"Pair\"><UnionType><Member><BasicType Type=\"STRING\" /><BasicType Type=\"STRING\" /></Member></UnionType></TypeDeclaration>" +
                    "<TypeDeclaration Id=\"Couple\"><RecordType><Member><BasicType Type=\"STRING\" /><BasicType Type=\"STRING\" /></Member></RecordType></TypeDeclaration></TypeDeclarations>")
                .Replace("</WorkflowProcesses>", "<WorkflowProcess Id=\"Second\"><ProcessHeader />" +
                    "<Participants><Participant Id=\"Courier\"><ParticipantType Type=\"ROLE\" /></Participant></Participants>" +
                    "<Applications><Application Id=\"Track\" /></Applications>" +
                    "<DataFields><DataField Id=\"Late\" IsArray=\"FALSE\"><DataType><BasicType Type=\"BOOLEAN\" /></DataType></DataField></DataFields>" +
                    "</WorkflowProcess></WorkflowProcesses>");
            // The call blocks on .Result, so the post is finished before the test makes its first
            // request.
            var response = new HttpClient().PostAsync(site.Url, new FormUrlEncodedContent(new Dictionary<string, string> { { "PackageContent", xpdl } })).Result;
            Assert.True(response.IsSuccessStatusCode);
        }

        /// <summary>The stored package, split at the second process.</summary>
        static string[] Stored(Browser b)
        {
            b.Node("HandleOrder");
            var xpdl = Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Match(b.Html, "<div id=\"pkgContent\"[^>]*>([^<]*)</div>").Groups[1].Value));
            // The split is at the first Id="Second": part 0 runs up to the second process and part
            // 1 is that process onward. Without the process, IndexOf returns -1 and Substring
            // throws.
            var second = xpdl.IndexOf("Id=\"Second\"");
            return new[] { xpdl.Substring(0, second), xpdl.Substring(second) };
        }

        [Fact]
        public void ItemsOfTheSecondProcessAreUpdatedRemovedAndAddedThere()
        {
            // item, its folder (the second process's), the id box, the type of a new item
            foreach (var s in new[] { new[] { "Courier", "Participants", "txtId", "rbRole" }, new[] { "Track", "Applications", "txtId", null }, new[] { "Late", "DataFields", "txtID", "BasicType" } })
            {
                var b = new Browser(site);
                b.Node(s[0]);
                b.Click("braveVik_btnUpdate", "txtName", s[0] + " edited");
                var stored = Stored(b);
                // The edit must land in the second process, and the first process and the package
                // must not gain the item's old id.
                Assert.Contains("\"" + s[0] + " edited\"", stored[1]);
                Assert.DoesNotContain("\"" + s[0] + "\"", stored[0]);
                b.Node(s[0]);
                b.Click("braveVik_btnRemove");
                Assert.DoesNotContain("\"" + s[0] + "\"", string.Concat(Stored(b)));
                // Participants and Applications of the second process are the third folder of that
                // label, at nth 2; DataFields, which only processes have, is the second, at nth 1.
                b.Node(s[1], s[1] == "DataFields" ? 1 : 2);
                if (s[3] == "BasicType") b.Change("mnEditor_cmbTypes", s[3]);
                b.Click("braveVik_btnAdd", s[3] == "rbRole" ? new[] { s[2], s[0], "rbRole", "rbRole" } : new[] { s[2], s[0] });
                Assert.Contains("\"" + s[0] + "\"", Stored(b)[1]);
            }
        }

        [Fact]
        public void AUnionOrRecordOfTwoEqualMembersShowsAndKeepsTwo()
        {
            foreach (var type in new[] { "Pair", "Couple" })
            {
                var b = new Browser(site);
                b.Node(type);
                // This counts input tags that are checked and carry the value BasicType-STRING;
                // there must be two, one for each equal member.
                Assert.Equal(2, Regex.Matches(b.Html, "<input[^>]*>").Cast<Match>().Count(m => m.Value.Contains("checked=") && m.Value.Contains("\"BasicType-STRING\"")));
                b.Click("braveVik_btnUpdate");
                // A lazy Singleline match takes the declaration from its Id to its own closing
                // tag, where exactly two BasicType elements must remain.
                var declaration = Regex.Match(Stored(b)[0], "Id=\"" + type + "\".*?</TypeDeclaration>", RegexOptions.Singleline).Value;
                Assert.Equal(2, Regex.Matches(declaration, "<BasicType").Count);
            }
        }
    }
}
