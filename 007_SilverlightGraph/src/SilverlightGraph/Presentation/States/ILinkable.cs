using Aspose.Workflow.Xpdl21;
using SilverlightGraph.Presentation.Connectors;

namespace SilverlightGraph.Presentation.States
{
    /// <summary>
    /// Интерфейс, который задает набор функций для элемнтов (вершин графа),
    /// к которым может быть присоединен(привязан) другой элемент (например, соединитель).
    /// </summary>
    public interface ILinkable
    {
        /// <summary>
        /// Точки соединения
        /// </summary>
        LinkPoints LinkPoints { get; }

        /// <summary>
        /// Добавить соединитель
        /// </summary>
        /// <param name="connector"></param>
        void AddConnector(BoundConnector connector);

        /// <summary>
        /// Удалить соединитель
        /// </summary>
        /// <param name="connector"></param>
        void RemoveConnector(BoundConnector connector);
    }

    /// <summary>
    /// Kinds of vertex shape on the graph: start, end, activity, join and split.
    /// </summary>
    public enum ShapeTypes
    {
        Start, End, Activity, Join, Split
    }
}
