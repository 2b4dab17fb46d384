/*
 * An empty ChildElementImpl subclass with only a parameterless constructor.
 */
using Aspose.Workflow.Xpdl.Impl;

namespace Aspose.Workflow.Xpdl21.Loop
{
    public class LoopBase : ChildElementImpl
    {
        public LoopBase()
        {
        }
    }
}
