using System.Collections.Concurrent;

namespace LibCore.Network.Mars
{
    /// <summary>
    /// Keeps the tasks Mars is running by task id, so that its callbacks find them, and starts them
    /// on Mars.
    /// </summary>
    public static class MarsTaskMgr
    {
        private static readonly ConcurrentDictionary<int, MarsTaskWrapperBase> sTasks = new ConcurrentDictionary<int, MarsTaskWrapperBase>();

        public static void doTask(MarsTaskWrapperBase task)
        {
            var runtime = task.getTask();
            sTasks[runtime.taskid] = task;
            mars.StnComponent.StartTask(runtime);
        }

        public static MarsTaskWrapperBase findTask(int taskId)
        {
            sTasks.TryGetValue(taskId, out var task);
            return task;
        }

        public static MarsTaskWrapperBase removeTask(int taskId)
        {
            sTasks.TryRemove(taskId, out var task);
            return task;
        }
    }
}
