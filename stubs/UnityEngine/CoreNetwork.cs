// Stand-in for Unity's legacy Network (UnityEngine): this machine's own address. Not Unity's code.
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace UnityEngine
{
    public static class Network
    {
        public static NetworkPlayer player { get { return new NetworkPlayer(); } }
    }

    public struct NetworkPlayer
    {
        // The first IPv4 address of an interface that is up and not loopback; empty when there is none.
        public string ipAddress
        {
            get
            {
                var address = NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                    .FirstOrDefault(a => a.Address.AddressFamily == AddressFamily.InterNetwork);
                return address == null ? "" : address.Address.ToString();
            }
        }
    }
}
