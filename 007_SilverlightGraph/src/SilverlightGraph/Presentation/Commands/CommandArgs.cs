namespace SilverlightGraph.Presentation.Commands
{
    /// <summary>
    /// What a command needs to run; each command casts it to its own kind.
    /// </summary>
    public abstract class CommandArgs
    {
    }
}
