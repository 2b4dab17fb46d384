using System.Collections.Generic;

namespace SilverlightGraph.Presentation.Commands
{
    /// <summary>
    /// The commands carried out on the diagram, oldest first.
    /// </summary>
    public class CommandHistory : List<Command>
    {
    }
}
