using System.Windows.Controls;
using System.Windows;
using SilverlightGraph.Presentation.States;
using Aspose.Workflow.Xpdl;

namespace SilverlightGraph.Presentation.States
{
    /// <summary>
    /// Обобщенный интерфейс, предоставляющий методы для прикрепления и открепления
    /// вершины от области рисования.
    /// </summary>
    public interface IAttachable
    {
        /// <summary>
        /// Clone returns a new shape, and Attach places a shape on the canvas at the given point.
        /// </summary>
        SubjectShape Clone();
        void Detach();
        void Attach(Canvas canv, Point point);
    }
}
