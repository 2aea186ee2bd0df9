/*
 * Builds an identification string for the local machine from Windows Management Instrumentation
 * (WMI) data. GetClientUniqueId first finds a MAC address by trying three adapter queries in a
 * fixed order. It then joins the operating system serial number, the disk signature and that MAC
 * address with hyphens. The generic RunMciQuery helper reads the first two values, and every
 * failure reaches the caller as an ApplicationException.
 */
using System;
using System.Management;

namespace RaldaNex
{
    /// <summary>
    /// Generates a unique identification code for a computer from the operating system serial number,
    /// the disk signature and the MAC address.
    /// </summary>
    internal static class ClientSerial
    {
        /// <summary>
        /// Method RunMciQuery.
        /// </summary>
        private static String RunMciQuery(String TableName, String MethodName)
        {
            // The table name is placed directly into a WQL "Select *" statement, so it must be a
            // valid WMI class name such as Win32_OperatingSystem.
            ManagementObjectSearcher myManagementObjectSearcher = new ManagementObjectSearcher("Select * from " + TableName);
            ManagementObjectCollection myManagementObjectCollection = myManagementObjectSearcher.Get();

            // Only the first object in the result is read: the loop returns or throws on its first
            // pass, so later instances, such as a second disk, are ignored.
            foreach (ManagementObject myManagementObject in myManagementObjectCollection)
            {
                try
                {
                    return (myManagementObject[MethodName].ToString());
                }
                catch (Exception ex)
                {
                    throw new ApplicationException("ClientSerial: RunMciQuery error:", ex);
                }
            }

            // An empty result set yields an empty string, so that part of the joined identifier is
            // blank, not missing.
            return ("");
        }

        /// <summary>
        /// Method RunMciQuery_MACAddress_Active.
        /// </summary>
        private static String RunMciQuery_MACAddress_Active()
        {
            // Restricts the search to adapters with IP enabled, which is why this query is tried
            // before the unfiltered ones.
            ManagementObjectSearcher myManagementObjectSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration WHERE IPEnabled = 'TRUE'");
            ManagementObjectCollection myManagementObjectCollection = myManagementObjectSearcher.Get();

            foreach (ManagementObject myManagementObject in myManagementObjectCollection)
            {
                try
                {
                    return (myManagementObject["MACAddress"].ToString());
                }
                catch (Exception ex)
                {
                    throw new ApplicationException("ClientSerial: RunMciQuery_MACAddress error:", ex);
                }
            }
            return ("");
        }

        /// <summary>
        /// Method RunMciQuery_MACAddress_Ethernet.
        /// </summary>
        private static String RunMciQuery_MACAddress_Ethernet()
        {
            // Unlike the active query, this scans every adapter configuration, including ones with
            // IP disabled.
            ManagementObjectSearcher myManagementObjectSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection myManagementObjectCollection = myManagementObjectSearcher.Get();

            foreach (ManagementObject myManagementObject in myManagementObjectCollection)
            {
                try
                {
                    // The match is an ordinal, case-sensitive substring test on Description. An
                    // exception on any adapter ends the scan by throwing instead of moving to the
                    // next adapter.
                    if (myManagementObject["Description"].ToString().Contains("Ethernet"))
                        return (myManagementObject["MACAddress"].ToString());
                }
                catch (Exception ex)
                {
                    throw new ApplicationException("ClientSerial: RunMciQuery_MACAddress error:", ex);
                }
            }
            return ("");
        }

        /// <summary>
        /// Method RunMciQuery_MACAddress_Wireless.
        /// </summary>
        private static String RunMciQuery_MACAddress_Wireless()
        {
            ManagementObjectSearcher myManagementObjectSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection myManagementObjectCollection = myManagementObjectSearcher.Get();

            foreach (ManagementObject myManagementObject in myManagementObjectCollection)
            {
                try
                {
                    // Same scan as the Ethernet lookup, but matching "Wireless" in the
                    // description.
                    if (myManagementObject["Description"].ToString().Contains("Wireless"))
                        return (myManagementObject["MACAddress"].ToString());
                }
                catch (Exception ex)
                {
                    throw new ApplicationException("ClientSerial: RunMciQuery_MACAddress error:", ex);
                }
            }
            return ("");
        }

        /// <summary>
        /// Method GetClientUniqueId.
        /// </summary>
        public static String GetClientUniqueId()
        {
            String RetVal = null;
            String MacAddress = String.Empty;

            try
            {
                // Fallback order is IP-enabled adapter, then Ethernet, then Wireless; a later
                // query runs only when the earlier one returned null or empty.
                MacAddress = RunMciQuery_MACAddress_Active();
                if (String.IsNullOrEmpty(MacAddress))
                {
                    MacAddress = RunMciQuery_MACAddress_Ethernet();
                    if (String.IsNullOrEmpty(MacAddress))
                    {
                        MacAddress = RunMciQuery_MACAddress_Wireless();
                    }
                }

                if (String.IsNullOrEmpty(MacAddress))
                    throw new ApplicationException("MacAddress is empty.");

                // For example, serial "ABC-123", signature "42" and MAC "00:1A:2B:3C:4D:5E" give
                // "ABC-123-42-001A2B3C4D5E". The colons are stripped, so the hyphens that remain
                // come from the serial itself or act as separators.
                RetVal = RunMciQuery("Win32_OperatingSystem", "SerialNumber") + "-" +
                    RunMciQuery("Win32_DiskDrive", "Signature") + "-" +
                    MacAddress.Replace(":", String.Empty);
            }
            catch (Exception ex)
            {
                // This also wraps the "MacAddress is empty." exception, so callers always see this
                // message, with the specific cause as the inner exception.
                throw new ApplicationException("ClientSerial: Failed to retrieve !!!", ex);
            }

            // Never null here: reaching this line means the concatenation succeeded.
            return (RetVal);

        }
    }
}
