namespace Jalledex
{
    using System;
    using System.Linq;
    using System.Net.NetworkInformation;

    /// <summary>
    /// Static queries about the device and the running program.
    /// </summary>
    public class KSystemUtil
    {
        /// <summary>
        /// The name of the account plugin component that KAccountManager attaches.
        /// </summary>
        public static string GetPluginClassName()
        {
            return typeof(KAccoutPlugin).Name;
        }

        /// <summary>
        /// "none" without a working network, else "wifi" or "ethernet" after the first interface up.
        /// </summary>
        public static string GetNetworkType()
        {
            NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n =>
                n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
            if (nic == null)
            {
                return "none";
            }
            return nic.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 ? "wifi" : "ethernet";
        }

        public static string GetExePath()
        {
            return Environment.ProcessPath;
        }
    }
}
