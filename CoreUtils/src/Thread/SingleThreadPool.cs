using System.Collections.Concurrent;

namespace CoreUtils.Thread
{
    /// <summary>
    /// A unit of work posted to a SingleThreadPool.
    /// </summary>
    public class Runnar
    {
        private readonly Action mAction;

        public Runnar(Action action)
        {
            mAction = action;
        }

        public void Run()
        {
            mAction?.Invoke();
        }
    }

    /// <summary>
    /// Runs posted work one item at a time, in the order posted, on one background thread of its
    /// own. A failing item is logged and the next one runs.
    /// </summary>
    public class SingleThreadPool
    {
        private readonly BlockingCollection<Runnar> mQueue = new BlockingCollection<Runnar>();

        public SingleThreadPool(string name)
        {
            var thread = new System.Threading.Thread(Loop) { Name = name, IsBackground = true };
            thread.Start();
        }

        public void Post(Runnar runnar)
        {
            mQueue.Add(runnar);
        }

        private void Loop()
        {
            foreach (var runnar in mQueue.GetConsumingEnumerable())
            {
                try
                {
                    runnar.Run();
                }
                catch (Exception e)
                {
                    Log.L.error("SingleThreadPool", $"Run failed. Ex={e}");
                }
            }
        }
    }
}
