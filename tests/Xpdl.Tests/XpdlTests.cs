/*
 * Tests the XPDL object model in its 1.0 form, read and written with XmlSerializer, and its 2.1
 * form, read and written with ReadXml and WriteXml on an XmlDocument. Every read is followed by
 * Normalize. Describe flattens what both versions must keep into one string, so a round trip is
 * judged by comparing two such strings. Further tests cover element ownership, collection change
 * events, property grid metadata and the edits the diagram client makes, always reading sample
 * files from a Data folder beside the test binary.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using Aspose.Workflow.Xpdl;
using Aspose.Workflow.Xpdl.Elements;
using Aspose.Workflow.Xpdl.Property.Converters;
using Aspose.Workflow.Xpdl.Property.Converters21;
using Aspose.Workflow.Xpdl.Property.Editors;
using Aspose.Workflow.Xpdl.Property.Editors21;
using Xunit;
using X21 = Aspose.Workflow.Xpdl21;

public class XpdlTests
{
    /// <summary>
    /// Paths are resolved against the binary folder, so the sample files must be copied to the
    /// build output.
    /// </summary>
    static string DataFile(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name);

    /// <summary>
    /// Normalize runs after every 1.0 read; the tests that check FromActivity, ToActivity or
    /// TargetTransitions depend on it.
    /// </summary>
    static Package Read10(TextReader reader)
    {
        Package package = (Package)new XmlSerializer(typeof(Package)).Deserialize(reader);
        package.Normalize();
        return package;
    }

    /// <summary>
    /// ReadXml takes the root element, not the document, and Normalize follows just as for 1.0.
    /// </summary>
    static X21.Package Read21(XmlDocument document)
    {
        X21.Package package = new X21.Package();
        package.ReadXml(document.DocumentElement);
        package.Normalize();
        return package;
    }

    static XmlDocument Write21(X21.Package package)
    {
        // WriteXml fills a fresh, empty document, so each call gives an independent result that
        // can be compared with OuterXml.
        XmlDocument document = new XmlDocument();
        package.WriteXml(document);
        return document;
    }

    // What both versions must keep: package, declarations, participants, applications, data fields, process.
    static string Describe(Package p)
    {
        // Only the first process is described. Each activity appears as Id:Performer:targets,
        // where targets are the ToActivity ids of its TargetTransitions and an activity with none
        // gets an empty list, e.g. "Pack:Clerk:Send" and "Send::".
        Process proc = p.WorkflowProcesses[0];
        return string.Join("|",
            p.Id, p.Name,
            string.Join(",", p.TypeDeclarations.Cast<TypeDeclaration>().Select(t => t.Id + ":" + string.Join("/", ((EnumerationType)t.DataType).EnumNames))),
            string.Join(",", p.Participants.Cast<Participant>().Select(x => x.Id + ":" + x.ParticipantType)),
            string.Join(",", p.Applications.Cast<WfmcApplication>().Select(a => a.Id + ":" + string.Join("/", a.FormalParameters.Cast<FormalParameter>().Select(f => f.Id + f.Mode + f.DataType)))),
            string.Join(",", p.DataFields.Cast<DataField>().Select(d => d.Id + ":" + d.DataType + ":" + d.InitialValue)),
            proc.Id,
            string.Join(",", ((Activity[])proc.GetChildren(typeof(Activity))).Select(a => a.Id + ":" + a.Performer + ":" + string.Join("/", (a.TargetTransitions ?? new Transition[0]).Select(t => t.ToActivity.Id)))));
    }

    [Fact]
    public void Xpdl10_ReadNormalizeWrite_KeepsValues()
    {
        Package package;
        using (StreamReader reader = File.OpenText(DataFile("Package10.xpdl"))) package = Read10(reader);

        Activity pack = package.WorkflowProcesses[0].Activities[0];
        Assert.Equal("PackToSend", Assert.Single(pack.TargetTransitions).Id);
        Assert.Equal("http://example.org/vb", package.Script.Grammar);
        string before = Describe(package);
        // Tracing the applications part, "Printer:DocINBasicType-STRING" is application Printer
        // with formal parameter Doc, mode IN and data type BasicType-STRING concatenated without
        // separators.
        Assert.Equal("Orders|Orders|Size:Small/Large|Clerk:ROLE|Printer:DocINBasicType-STRING|Total:BasicType-FLOAT:0|Ship|Pack:Clerk:Send,Send::", before);

        package.Script.Grammar = "http://example.org/js";
        StringWriter written = new StringWriter();
        new XmlSerializer(typeof(Package)).Serialize(written, package);
        Package again = Read10(new StringReader(written.ToString()));

        Assert.Equal(before, Describe(again));
        Assert.Equal("http://example.org/js", again.Script.Grammar);
    }

    [Fact]
    public void Script_BlankGrammarGivesTheDefault_And21TypeIsReadBack()
    {
        Script script = new Script();
        script.Grammar = "http://example.org/js";
        // A whitespace-only grammar does not keep the earlier value; the getter falls back to the
        // default.
        script.Grammar = "  ";
        Assert.Equal("http://www.microsoft.com", script.Grammar);

        XmlDocument written = new XmlDocument();
        // The 2.1 Script writes its own element into the empty document, which is why it is read
        // back from DocumentElement.
        new X21.Script { Type = ScriptTypeEnum.JS }.WriteXml(written);
        X21.Script read = new X21.Script();
        read.ReadXml(written.DocumentElement);
        Assert.Equal(ScriptTypeEnum.JS, read.Type);
    }

    // A transition copied before the package is normalized, and one whose activities are set in
    // code, keep their activities through two normalizations.
    [Fact]
    public void Transitions_CopiedOrSetInCode_KeepTheirActivities()
    {
        Package package;
        // Normalize is skipped here, so the copy below is taken while the transition holds only
        // its From and To ids.
        using (StreamReader reader = File.OpenText(DataFile("Package10.xpdl")))
            package = (Package)new XmlSerializer(typeof(Package)).Deserialize(reader);
        Process process = package.WorkflowProcesses[0];
        Transition copy = new Transition(process.Transitions[0]) { Id = "Copy" };
        Assert.Equal("Pack>Send", copy.From + ">" + copy.To);

        package.Normalize();
        process.Add(copy);
        // Back is given only activity objects, no From or To, so the check shows Normalize keeps
        // activities set in code.
        process.Add(new Transition { Id = "Back", FromActivity = process.Activities[1], ToActivity = process.Activities[0] });
        package.Normalize();
        package.Normalize();

        Assert.Equal(new[] { "PackToSend:Pack>Send", "Copy:Pack>Send", "Back:Send>Pack" },
            process.Transitions.Cast<Transition>().Select(t => t.Id + ":" + t.FromActivity?.Id + ">" + t.ToActivity?.Id));
    }

    // A deleted element is let go by its holder when Delete returns, and a detached one can be
    // attached again.
    [Fact]
    public void Elements_DeletedOrDetached_LeaveTheirHolder()
    {
        // Ten new processes each delete the ProcessHeader they start with, and each header must be
        // null right after the call.
        Assert.All(Enumerable.Range(0, 10).Select(i => new Process("P" + i)), p => { p.ProcessHeader.Delete(); Assert.Null(p.ProcessHeader); });

        Process process = new Process("P");
        Activity activity = new Activity();
        activity.Attach(process);
        activity.Detach();
        // Attaching again after Detach must leave exactly one entry, not a duplicate.
        activity.Attach(process);
        Assert.Same(activity, Assert.Single(process.Activities.Cast<Activity>()));
    }

    [Fact]
    public void Xpdl21_WriteAndReadBack_GivesSamePackage()
    {
        XmlDocument source = new XmlDocument();
        source.Load(DataFile("Package21.xpdl"));
        X21.Package package = Read21(source);
        string before = Describe(package);
        // In "Level:DeclaredType-Échelon(EnumerationType):" the data field refers to the declared
        // enumeration and has an empty initial value; the accented id must survive the round trip.
        Assert.Equal("Hiring|Hiring|Échelon:Junior/Senior|Recruiter:ROLE|Mailer:ToINBasicType-STRING|Salary:BasicType-FLOAT:1000,Level:DeclaredType-Échelon(EnumerationType):|Hire|Interview:Recruiter:Offer,Offer::Welcome,Welcome::", before);

        XmlDocument written = Write21(package);
        X21.Package again = Read21(written);

        Assert.Equal(before, Describe(again));
        // A second write of the read-back package must give the same XML, so the output is stable
        // across repeated saves.
        Assert.Equal(written.OuterXml, Write21(again).OuterXml);
        Assert.IsType<No>(((X21.Activity)again.WorkflowProcesses[0].Activities[0]).ImpItem.Item);
        Activity welcome = again.WorkflowProcesses[0].Activities[2];
        // The third activity must come back as a Subflow to Induction, executed SYNCHR, with its
        // actual parameter linked to the Salary DataField object.
        Assert.Equal("Subflow|Induction|SYNCHR|Salary", welcome.ActivityType + "|" + welcome.Subflow.Id + "|" + welcome.Subflow.Execution + "|" + welcome.Subflow.ActualParameters.Single().DataField.Id);
    }

    [Fact]
    public void Collections_AddInsertRemoveEnumerate_RaiseTheirChanges()
    {
        Process process = new Process("P");
        Activity first = new Activity(), second = new Activity();
        first.Id = "A"; second.Id = "B";
        // The handler is not assumed to run on the calling thread or in order, so a
        // ConcurrentQueue collects the changes and the countdown of 3 (two adds, one remove) waits
        // for all of them.
        ConcurrentQueue<string> changes = new ConcurrentQueue<string>();
        CountdownEvent expected = new CountdownEvent(3);
        process.Activities.OnValueChange += e => { changes.Enqueue(e.PropertyName + ":" + ((Activity)(e.PropertyNewValue ?? e.PropertyOldValue)).Id); expected.Signal(); };

        process.Activities.Add(second);
        process.Activities.Insert(0, first);
        // GetChildren follows collection order, so inserting at index 0 puts A before B.
        Activity[] children = (Activity[])process.GetChildren(typeof(Activity));
        Assert.Equal(new[] { "A", "B" }, children.Select(a => a.Id));
        process.Activities.Remove(second);

        Assert.Equal(new[] { "A" }, process.Activities.Cast<Activity>().Select(a => a.Id));
        Assert.True(expected.Wait(5000));
        Assert.Equal(new[] { "Add:A", "Add:B", "Remove:B" }, changes.OrderBy(c => c));
    }

    [Fact]
    public void PropertyGrid_UsesTheNamedEditorAndConverter_AndTheRegisteredDelegate()
    {
        // Metadata is read through TypeDescriptor, as a property grid would read it, so the
        // attributes on Performer decide the converter and editor types.
        PropertyDescriptor performer = TypeDescriptor.GetProperties(new Activity())["Performer"];
        Assert.IsType<PerformerConverter>(performer.Converter);
        UITypeEditor editor = (UITypeEditor)performer.GetEditor(typeof(UITypeEditor));
        Assert.IsType<PerformerEditor>(editor);

        // With no delegate registered, EditValue returns the value unchanged. After
        // SetDelegateEditor for PerformerEditor, the same editor instance forwards to the
        // delegate; the registration is not undone in this test.
        Assert.Equal("same", editor.EditValue(null, null, "same"));
        EditorManager.SetDelegateEditor(typeof(PerformerEditor), (context, provider, value) => "picked:" + value);
        Assert.Equal("picked:Clerk", editor.EditValue(null, null, "Clerk"));

        // The 2.1 Activity exposes Assignments with the 2.1 converter and editor.
        PropertyDescriptor assignments = TypeDescriptor.GetProperties(new X21.Activity())["Assignments"];
        Assert.IsType<AssignmentsConverter>(assignments.Converter);
        Assert.IsType<AssignmentsEditor>(assignments.GetEditor(typeof(UITypeEditor)));
    }

    // What the diagram client does to a process: a split with two transitions out, saved and read
    // back, then one of them deleted and the package saved and read again.
    [Fact]
    public void Split_WrittenAndRead_ThenATransitionRemoved_BothVersions()
    {
        Func<Package, Package> roundTrip10 = p =>
        {
            StringWriter written = new StringWriter();
            new XmlSerializer(typeof(Package)).Serialize(written, p);
            return Read10(new StringReader(written.ToString()));
        };
        Func<Package, Package> roundTrip21 = p => Read21(Write21((X21.Package)p));
        XmlDocument source = new XmlDocument();
        source.Load(DataFile("Package21.xpdl"));
        Package package21 = Read21(source), package10;
        using (StreamReader reader = File.OpenText(DataFile("Package10.xpdl"))) package10 = Read10(reader);

        // Each tuple pairs a package with the round trip of its version and a Fork activity of the
        // matching class.
        foreach (var (package, roundTrip, split) in new[] { (package10, roundTrip10, new Activity(ActivityTypeEnum.Fork)), (package21, roundTrip21, new X21.Activity(ActivityTypeEnum.Fork)) })
        {
            Process process = package.WorkflowProcesses[0];
            // The targets are captured before Split is added, so Split is never among them; only
            // the first two get transitions.
            Activity[] targets = (Activity[])process.GetChildren(typeof(Activity));
            split.Id = "Split";
            process.Add(split);
            foreach (Activity target in targets.Take(2))
                process.Add(new Transition { Id = "To" + target.Id, From = "Split", To = target.Id });
            package.Normalize();

            Package read = roundTrip(package);
            process = read.WorkflowProcesses[0];
            Activity readSplit = ((Activity[])process.GetChildren(typeof(Activity))).Single(a => a.Id == "Split");
            Assert.Equal(ActivityTypeEnum.Fork, readSplit.ActivityType);
            Assert.Equal(2, readSplit.TargetTransitions.Length);
            // Only the Transitions collection is changed here. After the next round trip, Split
            // must keep just the transition to the second target.
            process.Transitions.Remove(readSplit.TargetTransitions[0]);
            process.Normalize();

            readSplit = ((Activity[])roundTrip(read).WorkflowProcesses[0].GetChildren(typeof(Activity))).Single(a => a.Id == "Split");
            Assert.Equal("To" + targets[1].Id, Assert.Single(readSplit.TargetTransitions).Id);
        }
    }

    // What the diagram client's dialogs store in a 2.1 package: a task application with its actual
    // parameters, a deadline and a transition's condition.
    [Fact]
    public void Xpdl21_TaskApplicationDeadlineAndCondition_AreWrittenAndReadBack()
    {
        XmlDocument source = new XmlDocument();
        source.Load(DataFile("Package21.xpdl"));
        X21.Package package = Read21(source);
        X21.Activity activity = (X21.Activity)package.WorkflowProcesses[0].Activities[0];
        DataField salary = package.DataFields.Cast<DataField>().First();
        X21.TaskApplication application = new X21.TaskApplication { Id = "Mailer", Description = "Mail the offer" };
        // The actual parameter holds the DataField object, and the check below compares only its
        // Id after reading.
        application.ActualParameters = new[] { new ActualParameter { DataField = salary } };
        activity.ImpItem = new X21.ImplementationSerialize { Item = new X21.Task { Item = application } };
        // The deadline condition is plain text and must come back unchanged together with the
        // exception name.
        activity.DeadLines = new DeadLine[] { new X21.DeadLine { Condition = "P2D", ExceptionName = "Late" } };
        package.WorkflowProcesses[0].Transitions[0].Condition = new Condition { Type = ConditionTypeEnum.CONDITION, Text = "Salary > 0" };

        X21.Package again = Read21(Write21(package));

        activity = (X21.Activity)again.WorkflowProcesses[0].Activities[0];
        application = (X21.TaskApplication)((X21.Task)activity.ImpItem.Item).Item;
        Assert.Equal("Mailer|Mail the offer|" + salary.Id, application.Id + "|" + application.Description + "|" + application.ActualParameters.Single().DataField.Id);
        Assert.Equal("P2D|Late", Assert.IsType<X21.DeadLine>(Assert.Single(activity.DeadLines)).Condition + "|" + activity.DeadLines[0].ExceptionName);
        // The condition is written with Text and read back through the transition's Expression.
        Assert.Equal("Salary > 0", again.WorkflowProcesses[0].Transitions[0].Expression);
    }
}
