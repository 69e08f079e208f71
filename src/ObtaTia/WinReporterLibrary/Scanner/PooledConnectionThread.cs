using System;
using NativeLibrary;

namespace ObtaTia.WinReporterLibrary.Scanner
{
    /// <summary>
    /// A thread of the scan pool: it connects to the agent of each computer it takes, asks it for
    /// the inventory and queues the answer to the database writer. Each item gets one last
    /// notification: Conected, Polling (already polled under another item), Error (with the
    /// Error state), or, dropped by an abort, the Stopped state.
    /// </summary>
    public class PooledConnectionThread : PooledWorkerThread
    {
        public enum State
        {
            Queued,
            Connecting,
            Polling,
            Stopped,
            Error
        }

        public delegate void Notification(ConnectionItem item, NotifyLevel level);

        /// <summary>
        /// The event type and code that a computer that cannot be reached is queued with.
        /// </summary>
        internal const int ConnectionErrorType = 2;
        internal const int ConnectionErrorCode = 1001;

        private readonly ScanWorkerPool mPool;

        public PooledConnectionThread(ScanWorkerPool pool)
            : base(pool)
        {
            mPool = pool;
        }

        protected override void Process(object work)
        {
            ConnectionItem item = (ConnectionItem)work;
            item.State = State.Connecting;
            mPool.Notify(item, NotifyLevel.Info);

            NotifyLevel level;
            try
            {
                Connection connection = new Connection(item.Address);
                connection.Connect();
                item.ComputerName = connection.ComputerName;
                if (!mPool.IsNew(item.ComputerName, true))
                {
                    level = NotifyLevel.Polling;
                }
                else
                {
                    item.State = State.Polling;
                    mPool.Notify(item, NotifyLevel.Info);
                    item.Data = connection.Poll(mPool.IniConfiguration);
                    mPool.Queue.Produce(item);
                    level = NotifyLevel.Conected;
                }
            }
            catch (Exception err)
            {
                item.ErrorMessage = err.Message;
                item.State = State.Error;
                mPool.Queue.Produce(ConnectionErrorType, ConnectionErrorCode, item.ToString());
                level = NotifyLevel.Error;
            }
            mPool.Notify(item, level);
        }
    }
}
