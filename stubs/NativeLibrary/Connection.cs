// Stand-in for the native half of NativeLibrary (see README): the connection to the agent that
// collects a computer's inventory. It answers only for this machine, by its name or one of its
// addresses, with what .NET reads about this machine (its name and its network cards); any other
// computer is refused with a connection error.
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using ObtaTia.DocumentLibrary.DatabaseHelper;
using ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions;

namespace NativeLibrary
{
    public class Connection
    {
        public static string LauncherName;

        public static string LauncherService;

        public static string CommunicationPipe;

        public static bool DisableDebugPopup;

        /// <summary>
        /// No passwords are stored for this machine: there is nothing to load.
        /// </summary>
        public static void LoadPasswords()
        {
        }

        private readonly string m_Computer;
        private string m_ComputerName;

        public Connection(string computer)
        {
            m_Computer = computer;
        }

        /// <summary>
        /// The name the computer gives itself; known once connected.
        /// </summary>
        public string ComputerName
        {
            get { return m_ComputerName; }
        }

        /// <summary>
        /// Reaches the agent of this machine; any other computer refuses the connection, and a
        /// name that does not resolve fails as its lookup does.
        /// </summary>
        public void Connect()
        {
            if (!IsThisMachine(m_Computer))
            {
                throw new SocketException((int)SocketError.ConnectionRefused);
            }
            m_ComputerName = Environment.MachineName;
        }

        private static bool IsThisMachine(string computer)
        {
            if (string.Equals(computer, Environment.MachineName, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            List<IPAddress> own = new List<IPAddress>();
            foreach (NetworkInterface card in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation address in card.GetIPProperties().UnicastAddresses)
                {
                    own.Add(address.Address);
                }
            }
            foreach (IPAddress address in Dns.GetHostAddresses(computer))
            {
                if (own.Contains(address))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The inventory of the computer, one table of the answer for each inventory table it
        /// fills, its columns named as the table's fields. The configuration asks for parts of it
        /// that this machine's agent does not collect; it is not read.
        /// </summary>
        public DataSet Poll(string configuration)
        {
            DataSet answer = new DataSet();
            answer.Tables.Add(GetNetcards());
            return answer;
        }

        /// <summary>
        /// A row for each network card but the loopback: whether DHCP gives its address, its
        /// addresses, its MAC address, its identifier and its first two DNS servers (the fields
        /// 3, 4, 5, 9, 11 and 12 of the netcards definition).
        /// </summary>
        private static DataTable GetNetcards()
        {
            netcards definition = new netcards();
            DataTable table = new DataTable(definition.TableName);
            foreach (int field in new int[] { 3, 4, 5, 9, 11, 12 })
            {
                FieldDefinition fieldDefinition = definition.Fields[field];
                table.Columns.Add(fieldDefinition.Name, fieldDefinition.Type == TableDefinition.FieldType.Integer ? typeof(int) : typeof(string));
            }
            foreach (NetworkInterface card in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (card.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                {
                    continue;
                }
                IPInterfaceProperties properties = card.GetIPProperties();
                IPv4InterfaceProperties ipv4 = properties.GetIPv4Properties();
                List<string> addresses = new List<string>();
                foreach (UnicastIPAddressInformation address in properties.UnicastAddresses)
                {
                    addresses.Add(address.Address.ToString());
                }
                List<string> mac = new List<string>();
                foreach (byte part in card.GetPhysicalAddress().GetAddressBytes())
                {
                    mac.Add(part.ToString("X2"));
                }
                table.Rows.Add(ipv4 != null && ipv4.IsDhcpEnabled ? 1 : 0, string.Join(", ", addresses.ToArray()), string.Join(":", mac.ToArray()), card.Id,
                    properties.DnsAddresses.Count > 0 ? properties.DnsAddresses[0].ToString() : null,
                    properties.DnsAddresses.Count > 1 ? properties.DnsAddresses[1].ToString() : null);
            }
            return table;
        }
    }
}
