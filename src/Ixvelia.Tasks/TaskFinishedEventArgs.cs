/*
 * Empty arguments for Task.Finished; the sender identifies the task.
 */
using System;

namespace Ixvelia.Tasks
{
    public class TaskFinishedEventArgs : EventArgs
    {
    }
}
