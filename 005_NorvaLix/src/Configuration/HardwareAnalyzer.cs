using System;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;

namespace NorvaLix.src.Configuration
{
    /// <summary>
    /// Reads hardware facts of this computer that identify it, for the licence binding and the
    /// client locks.
    /// </summary>
    public static class HardwareAnalyzer
    {
        /// <summary>
        /// MAC address of the first network adapter with IP enabled, as WMI writes it
        /// ("00:1A:2B:3C:4D:5E"). Where WMI is not available, the first active non-loopback
        /// interface is used, written the same way. Returns "" when no adapter is found.
        /// </summary>
        public static string RetrieveMACAddress()
        {
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT MACAddress FROM Win32_NetworkAdapterConfiguration WHERE IPEnabled = TRUE"))
                {
                    foreach (ManagementObject adapter in searcher.Get())
                    {
                        string mac = adapter["MACAddress"] as string;
                        if (!string.IsNullOrEmpty(mac))
                        {
                            return mac;
                        }
                    }
                }
            }
            catch (Exception)
            {
                try
                {
                    NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces()
                        .FirstOrDefault(x => x.OperationalStatus == OperationalStatus.Up
                                          && x.NetworkInterfaceType != NetworkInterfaceType.Loopback
                                          && x.GetPhysicalAddress().GetAddressBytes().Length > 0);
                    if (nic != null)
                    {
                        return string.Join(":", nic.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
                    }
                }
                catch (Exception)
                {
                }
            }
            return "";
        }
    }
}
