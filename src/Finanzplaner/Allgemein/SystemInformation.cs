/*
 * Gathers machine identifiers from the network adapters, the local account directory, WMI and the
 * operating system. The CPU, BIOS, mainboard and OS values come from one WMI pass in
 * GETALL_DOTNet, which fills static fields. Each getter runs that pass only while the usedotnet
 * flag is unset, then returns the cached field. GetComputerSid and GetWindowsProduktnumber query
 * on every call and return fixed error text instead of throwing.
 */
using System;
using System.Security.Principal;
using System.Linq;
using System.DirectoryServices;
using System.Management;
using System.Net.NetworkInformation;

namespace Finanzplaner.Allgemein
{
    public class SystemInformation
    {
        private static string _oscpuid;
        private static string _biosid;
        private static string _osid;
        private static string _dotnetcpuid;
        /// <summary>
        /// Set at the start of GETALL_DOTNet, so the WMI pass is attempted once per process even if
        /// it fails and leaves the fields null.
        /// </summary>
        private static bool usedotnet = false;

        public SystemInformation()
        {
        }
        public static string GetOsStringalt()
        {
            return GetOsString();
        }

        /// <summary>
        /// Returns the first enumerated adapter's address as colon-separated hex pairs; for
        /// example, bytes 00 1A 2B give "00:1A:2B". With no adapters, or on an exception, the
        /// result is empty.
        /// </summary>
        public static string GetMacFast()
        {
            string mac = "";
            try
            {
                NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface adapter in nics)
                {
                    IPInterfaceProperties properties = adapter.GetIPProperties();
                    byte[] bytes = adapter.GetPhysicalAddress().GetAddressBytes();
                    string macAddresse = "";
                    for (int i = 0; i < bytes.Length; i++)
                    {
                        // Display the physical address in hexadecimal.
                        macAddresse += bytes[i].ToString("X2");
                        // Insert a colon after each byte, unless we are at the end of the
                        // address.

                        if (i != bytes.Length - 1)
                        {
                            macAddresse += ":";
                        }
                    }
                    return macAddresse;
                }
            }
            catch
            {

            }
            return mac;
        }

        public static string GetComputerSid()
        {
            string sid = "";
            try
            {
                var sid2 = WindowsIdentity.GetCurrent().User.AccountDomainSid.ToString();
                //Builds the DirectoryEntry including the machinename
                DirectoryEntry home = new DirectoryEntry("WinNT://" + Environment.MachineName + ",Computer");
                //Extracts the objectsid from the DirectoryEntry
                byte[] bteArray = (byte[])home.Children.Cast<DirectoryEntry>().First().InvokeGet("objectSID");
                //Extracts the ComputerSID from the objectsid
                sid = new SecurityIdentifier(bteArray, 0).AccountDomainSid.ToString();
            }
            catch
            {
                // On any failure, callers get this fixed text rather than an empty string or an
                // exception.
                return ("Exception in GetComputerSid");
            }
            return sid;
        }

        public static void GETALL_DOTNet()
        {
            // Enumeration is forward-only and returns immediately; the searcher is reused by
            // swapping its Query, and each Get runs the new query.
            EnumerationOptions oEnumOptions = new EnumerationOptions();
            oEnumOptions.Rewindable = false;
            oEnumOptions.ReturnImmediately = true;
            // A failure in any query ends the pass silently, so fields filled by earlier queries
            // keep their values and later ones stay null.
            try
            {
                usedotnet = true;

                ManagementObjectSearcher oSearch = new ManagementObjectSearcher("root\\cimv2",
                    "SELECT ProcessorId FROM WIN32_Processor", oEnumOptions);
                // If several rows come back, the value from the last one is kept.
                foreach(ManagementObject mo in oSearch.Get())
                {
                    _dotnetcpuid = mo["ProcessorId"].ToString();
                }

                oSearch.Query = new ObjectQuery("SELECT SerialNumber, Manufacturer FROM Win32_BIOS");

                foreach(ManagementObject mo in oSearch.Get())
                {
                    // The BIOS value is the serial number with the manufacturer name appended
                    // directly.
                    _biosid = mo["SerialNumber"].ToString();
                    _biosid += mo["Manufacturer"].ToString();
                }

                oSearch.Query = new ObjectQuery("SELECT SerialNumber FROM Win32_BaseBoard");
                foreach (ManagementObject mo in oSearch.Get())
                {
                    // _oscpuid holds the baseboard serial number, which GetMainboardID returns.
                    _oscpuid = mo["SerialNumber"].ToString();
                }

                oSearch.Query = new ObjectQuery("SELECT Caption FROM Win32_OperatingSystem");
                foreach (ManagementObject mo in oSearch.Get())
                {
                    _osid = mo["Caption"].ToString();
                }
            }
            catch
            { }
        }


        public static string GetCPUID()
        {
            if (!usedotnet) GETALL_DOTNet();
            return _dotnetcpuid;
        }
        public static string GetBIOSID()
        {
            if (!usedotnet) GETALL_DOTNet();
            return _biosid;
        }
        public static string GetOsString()
        {
            if (!usedotnet) GETALL_DOTNet();
            return _osid;
        }

        public static string GetMainboardID()
        {
            if (!usedotnet) GETALL_DOTNet();
            return _oscpuid;
        }


        public static string GetWindowsProduktnumber()
        {
            string sid = "";

            try
            {
                // The "@" key addresses the single Win32_OperatingSystem instance; its
                // SerialNumber is returned, or on a ManagementException a text carrying the error
                // code.
                ManagementObject oManagementObject = new ManagementObject(@"Win32_OperatingSystem=@");

                sid = (string)oManagementObject["SerialNumber"];

            }
            catch (ManagementException managementException)
            {
                return "ManagementException " + managementException.ErrorCode.ToString();
            }
            catch
            {
                return "Exception";
            }
            return sid;
        }
    }
}
