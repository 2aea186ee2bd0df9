using System.Collections.Generic;

namespace Ixvelia.Tasks
{
    /// <summary>
    /// The scheduler's tasks; Add returns the task so the caller can keep it.
    /// </summary>
    public class TaskCollection : List<Task>
    {
        public new Task Add(Task task)
        {
            base.Add(task);
            return task;
        }
    }
}
