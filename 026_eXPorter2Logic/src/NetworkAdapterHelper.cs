/*
 * Lists the machine's IP-enabled network adapters as NetworkCardInfo entries holding a
 * description, a MAC address without separators and a wireless flag. GetMachineNICs first tries
 * the WMI query, and if that throws NotImplementedException it enumerates interfaces through
 * System.Net.NetworkInformation instead. In the WMI path each adapter's SettingID is looked up in
 * the registry to decide whether it is wireless, and that flag is null when no usable media
 * subtype is found.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Management;
using eXPorter2Common;
using eXPorter2Configuration;
using Microsoft.Win32;

namespace eXPorter2Logic
{
    public class NetworkAdapterHelper
    {
        public static List<NetworkCardInfo> GetMachineNICs()
        {
            try
            {
                return GetMachineNICsWmi();
            }
            catch (NotImplementedException)
            {
                // Mono's System.Management has no WMI: there the adapters that are up come from
                // System.Net.NetworkInformation, with the same fields.
                List<NetworkCardInfo> nicInfoList = new List<NetworkCardInfo>();
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // Loopback interfaces and interfaces that are not up are left out, so the
                    // returned list can be empty.
                    if (ni.NetworkInterfaceType != NetworkInterfaceType.Loopback && ni.OperationalStatus == OperationalStatus.Up)
                    {
                        nicInfoList.Add(new NetworkCardInfo(ni.Description, ni.GetPhysicalAddress().ToString(), ni.NetworkInterfaceType == NetworkInterfaceType.Wireless80211));
                    }
                }
                return nicInfoList;
            }
        }

        static List<NetworkCardInfo> GetMachineNICsWmi()
        {
            using (ManagementClass objMC = new ManagementClass("Win32_NetworkAdapterConfiguration"))
            using (ManagementObjectCollection objMOC = objMC.GetInstances())
            {
                List<NetworkCardInfo> nicInfoList = new List<NetworkCardInfo>();

                foreach (ManagementObject objMO in objMOC)
                {
                    if ((bool)objMO["IPEnabled"])
                    {
                        // Colons are stripped so the MAC has the same separator-free form that
                        // PhysicalAddress.ToString gives in the fallback path.
                        string macRaw = objMO["MacAddress"].ToString().Trim().Replace(":", "");
                        // Keeps the trimmed caption from its twelfth character on; a caption
                        // shorter than eleven characters makes Substring throw
                        // ArgumentOutOfRangeException.
                        string description = objMO["Caption"].ToString().Trim().Substring(11);
                        string settingId = objMO["SettingID"].ToString().Trim();
                        bool? isNetworkCardWireless = IsNetworkCardWireless(settingId);

                        nicInfoList.Add(new NetworkCardInfo(description, macRaw, isNetworkCardWireless));
                    }
                }

                return nicInfoList;
            }
        }

        /// <summary>
        /// Searches each subkey of the Network control key for a Connection key under this
        /// SettingID and answers from the first one whose MediaSubType parses as an integer; if no
        /// subkey has one, the result is null.
        /// </summary>
        static bool? IsNetworkCardWireless(string settingID)
        {
            using (Impersonator imp = new Impersonator())
            {
                RegistryKey rk = Registry.LocalMachine;
                RegistryKey subrk = rk.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Network", false);

                string[] subKeyNames = subrk.GetSubKeyNames();

                foreach (string subkeyname in subKeyNames)
                {
                    RegistryKey connection = subrk.OpenSubKey(subkeyname + "\\" + settingID + "\\Connection", false);

                    if (connection != null)
                    {
                        object mediaSubType = connection.GetValue("MediaSubType");
                        int mediaSubTypeInt;

                        if (mediaSubType != null && int.TryParse(mediaSubType.ToString(), out mediaSubTypeInt))
                        {
                            // 2 = wireless
                            return mediaSubTypeInt == 2;
                        }
                    }
                }
            }

            return null;
        }
    }
}
