using System.Threading;

namespace ObtaTia.WinReporterLibrary.Scanner
{
    /// <summary>
    /// A thread of a WorkerThreadPool: it takes the pool's items one after the other and works on
    /// each until the pool lets it end.
    /// </summary>
    public abstract class PooledWorkerThread
    {
        /// <summary>
        /// What a notification about an item tells: Info, a step on the way; Conected, the
        /// computer answered and its data went on; Polling, the computer answered but is polled
        /// under another item already; Error, it failed.
        /// </summary>
        public enum NotifyLevel
        {
            Info,
            Conected,
            Polling,
            Error
        }

        private readonly WorkerThreadPool mPool;
        private Thread mThread;

        protected PooledWorkerThread(WorkerThreadPool pool)
        {
            mPool = pool;
        }

        internal void Start()
        {
            mThread = new Thread(new ThreadStart(Run));
            mThread.IsBackground = true;
            mThread.Start();
        }

        internal void Join()
        {
            mThread.Join();
        }

        private void Run()
        {
            object item;
            while ((item = mPool.Take()) != null)
            {
                Process(item);
                mPool.ItemCompleted();
            }
            mPool.ThreadEnded();
        }

        protected abstract void Process(object item);
    }
}
