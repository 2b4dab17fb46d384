/*
 * Contract for editors of a named collection of package elements: adding, removing, and looking up
 * one element by name.
 */
using System.Web;
using Aspose.Workflow.Xpdl.Elements;

namespace MiriDor.Editor
{
    public interface ICollectionEditor
    {
        void Add();
        void Remove();   
        void SetCollectionName(string name);
        object GetCollectionElement(Package package, string name);

    }
}
