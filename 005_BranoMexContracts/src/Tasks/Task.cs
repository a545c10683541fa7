/*
 * Base for named tasks: subclasses implement Execute with a TaskContext, and ToString returns the
 * name passed to the constructor.
 */
using BranoMex.Log;

namespace BranoMex.Contracts.Tasks
{
	public abstract class Task
	{
		readonly string _name;

		public abstract void Execute(TaskContext taskContext);

		protected Task(string name)
		{
			_name = name;
		}

		public override string ToString()
		{
			return _name;
		}
	}
}
