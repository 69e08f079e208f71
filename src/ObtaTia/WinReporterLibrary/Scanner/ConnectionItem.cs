using System.Data;
using NativeLibrary;

namespace ObtaTia.WinReporterLibrary.Scanner
{
    /// <summary>
    /// A computer on its way through the scan pool: the item it comes from, the name it gives
    /// itself once connected, how far it got, the error that stopped it and the data it answered.
    /// </summary>
    public class ConnectionItem
    {
        private readonly NetComputerItem mComputer;
        private PooledConnectionThread.State mState = PooledConnectionThread.State.Queued;
        private string mComputerName;
        private string mErrorMessage;
        private DataSet mData;

        public ConnectionItem(NetComputerItem computer)
        {
            mComputer = computer;
        }

        public NetComputerItem Computer
        {
            get { return mComputer; }
        }

        /// <summary>
        /// Where to reach the computer: its address, else its name.
        /// </summary>
        public string Address
        {
            get { return string.IsNullOrEmpty(mComputer.NetAddress) ? mComputer.NetBIOSName : mComputer.NetAddress; }
        }

        public PooledConnectionThread.State State
        {
            get { return mState; }
            set { mState = value; }
        }

        /// <summary>
        /// The name the computer gave when it answered; null until then.
        /// </summary>
        public string ComputerName
        {
            get { return mComputerName; }
            set { mComputerName = value; }
        }

        public string ErrorMessage
        {
            get { return mErrorMessage; }
            set { mErrorMessage = value; }
        }

        /// <summary>
        /// The inventory the computer answered, table by table.
        /// </summary>
        public DataSet Data
        {
            get { return mData; }
            set { mData = value; }
        }

        /// <summary>
        /// The computer's own name once it answered, else the item as the list shows it.
        /// </summary>
        public override string ToString()
        {
            return string.IsNullOrEmpty(mComputerName) ? mComputer.ToString() : mComputerName;
        }
    }
}
