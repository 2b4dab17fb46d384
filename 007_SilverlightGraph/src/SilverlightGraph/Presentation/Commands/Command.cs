using System.Windows;
using System.Windows.Ink;
namespace SilverlightGraph.Presentation.Commands
{
	/// <summary>
	/// Операция над диаграммой.
	/// In our implementation the Command object executes the operation on its shape.
	/// </summary>
	public abstract class Command
	{
		/// <summary>
		/// Фигура, над которой выполняется операция.
		/// </summary>
		protected SubjectShape _shape = null;
		
		/// <summary>
		/// Выполнение операции над диаграммой.
		/// </summary>
		public abstract void Execute( CommandArgs args );
		
		/// <summary>
		/// Отмена последней операции над диаграммой.
		/// </summary>
		public abstract void Unexecute();
		
		/// <summary>
		/// Защищённый конструктор для запрета явного создания объекта класса Command.
		/// </summary>
		protected Command( SubjectShape shape )
		{
			// Every command is bound to one shape when it is built; Execute and Unexecute both act
			// on that same shape.
			_shape = shape;
		}
		
		/// <summary>
		/// Можно ли отменять совершённые действия.
		/// </summary>
		public virtual bool CanUndo
		{
			// Commands are undoable unless a subclass overrides this to return false.
			get
			{
				return true;
			}
		}
	}
}
