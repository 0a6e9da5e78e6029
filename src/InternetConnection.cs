using System.Linq;
using System.Net.NetworkInformation;

namespace HotelDesk
{
    /// <summary>
    /// Tells whether the computer is on a network.
    /// </summary>
    public static class InternetConnection
    {
        /// <summary>
        /// True when a network interface other than loopback is up.
        /// </summary>
        public static bool IsComputerConnected()
        {
            return NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
        }
    }
}
