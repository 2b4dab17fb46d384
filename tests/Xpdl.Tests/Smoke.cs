using Xunit;
public class Smoke { [Fact] public void Runs() { Assert.NotNull(typeof(Aspose.Workflow.Xpdl.Elements.Package)); } }
