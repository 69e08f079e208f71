using System.Collections.Generic;
using System.Threading;

namespace ObtaTia.WinReporterLibrary.Scanner
{
    /// <summary>
    /// A pool of worker threads that take the items produced to it in their order, each item by
    /// one thread. Stop lets the threads end once the queue is empty; Abort drops the queue and
    /// lets them end after the item they hold.
    /// </summary>
    public abstract class WorkerThreadPool
    {
        /// <summary>
        /// What a pool tells of itself: its threads started, or they all ended after a stop or an
        /// abort.
        /// </summary>
        public enum Action
        {
            Started,
            Stopped,
            Aborted
        }

        public delegate void PoolNotification(WorkerThreadPool pool, Action action);

        public event PoolNotification PoolNotifications;

        private readonly Queue<object> mQueue = new Queue<object>();
        private readonly List<PooledWorkerThread> mThreads = new List<PooledWorkerThread>();
        private readonly int mThreadCount;
        private int mRunningThreads;
        private int mSubmitedItems;
        private int mCompletedItems;
        private bool mStopping;
        private bool mAborting;

        protected WorkerThreadPool(int threadCount)
        {
            mThreadCount = threadCount;
        }

        /// <summary>
        /// The items that wait in the queue for a thread.
        /// </summary>
        public int QueuedItems
        {
            get
            {
                lock (mQueue)
                {
                    return mQueue.Count;
                }
            }
        }

        /// <summary>
        /// The items produced to the pool since it was made.
        /// </summary>
        public int SubmitedItems
        {
            get { return mSubmitedItems; }
        }

        /// <summary>
        /// The items that a thread has finished with.
        /// </summary>
        public int CompletedItems
        {
            get { return mCompletedItems; }
        }

        protected abstract PooledWorkerThread CreateThread();

        public virtual void Start()
        {
            lock (mQueue)
            {
                for (int i = 0; i < mThreadCount; i++)
                {
                    mThreads.Add(CreateThread());
                }
                mRunningThreads = mThreads.Count;
            }
            foreach (PooledWorkerThread thread in mThreads)
            {
                thread.Start();
            }
            RaisePoolNotification(Action.Started);
        }

        protected void Enqueue(object item)
        {
            lock (mQueue)
            {
                mQueue.Enqueue(item);
                mSubmitedItems++;
                Monitor.Pulse(mQueue);
            }
        }

        /// <summary>
        /// The next item for a thread; it waits while the queue is empty and the pool goes on.
        /// Null tells the thread to end.
        /// </summary>
        internal object Take()
        {
            lock (mQueue)
            {
                while (mQueue.Count == 0 && !mStopping && !mAborting)
                {
                    Monitor.Wait(mQueue);
                }
                if (mAborting || mQueue.Count == 0)
                {
                    return null;
                }
                return mQueue.Dequeue();
            }
        }

        internal void ItemCompleted()
        {
            Interlocked.Increment(ref mCompletedItems);
        }

        /// <summary>
        /// Called by each thread as it ends; the last one tells that the pool has ended.
        /// </summary>
        internal void ThreadEnded()
        {
            bool last;
            lock (mQueue)
            {
                last = --mRunningThreads == 0;
            }
            if (last)
            {
                RaisePoolNotification(mAborting ? Action.Aborted : Action.Stopped);
            }
        }

        public virtual void Stop()
        {
            lock (mQueue)
            {
                mStopping = true;
                Monitor.PulseAll(mQueue);
            }
        }

        public void Abort()
        {
            object[] dropped;
            lock (mQueue)
            {
                mAborting = true;
                dropped = mQueue.ToArray();
                mQueue.Clear();
                Monitor.PulseAll(mQueue);
            }
            foreach (object item in dropped)
            {
                OnDropped(item);
            }
        }

        /// <summary>
        /// An item that an abort took out of the queue before a thread had it.
        /// </summary>
        protected virtual void OnDropped(object item)
        {
        }

        /// <summary>
        /// Waits until every thread of the pool has ended.
        /// </summary>
        public void WaitStopped()
        {
            foreach (PooledWorkerThread thread in mThreads.ToArray())
            {
                thread.Join();
            }
        }

        private void RaisePoolNotification(Action action)
        {
            if (PoolNotifications != null)
            {
                PoolNotifications(this, action);
            }
        }
    }
}
