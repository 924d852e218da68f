using System;
using System.Management;
using System.Security.Principal;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.IO;


namespace UnityDashboard
{
    public class UUIDcheck
    {
        private static UUIDcheckInfo objUUIDcheckInfo;

        /// <summary>
        /// Generate the UUID - Encrypted string, Which contains BIOSId, CPUId, CurrentUserId, ProductId
        /// </summary>
        /// <returns>The UUID</returns>
        public static string GetUUID()
        {
            try
            {
                // Any WMI or registry failure below ends in the catch and returns null.
                objUUIDcheckInfo = new UUIDcheckInfo();
                objUUIDcheckInfo.CPUId = CPUId();
                objUUIDcheckInfo.BIOSId = biosId();
                objUUIDcheckInfo.ProductId = productId();
                // The user name is part of the value, so two users on the same machine get
                // different UUIDs.
                objUUIDcheckInfo.CurrentUserId = WindowsIdentity.GetCurrent().Name;
                WallBoardApp.LogInfo("UUID created using system Bios Id,Product Id,cpu Id and CurrentUserId");
                // Encryption has no IV, so the same inputs always give the same string, and
                // results from separate runs can be compared.
                return WallBoardApp.Instance.ObjDesCodec.Encrypt(objUUIDcheckInfo.ToXML());
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UUIDcheck", "GetUUID()", ex);
                return null;
            }
        }

        //Return a hardware identifier
        /// <summary>
        /// Return Information of hardware
        /// </summary>
        /// <param name="wmiClass">
        /// WMI Class
        /// </param>
        /// <param name="wmiProperty">
        /// WMI Property
        /// </param>
        /// <returns>
        /// String 
        /// </returns>
        private static string identifier(string wmiClass, string wmiProperty)
        {
            string result = "";
            ManagementClass mc = new ManagementClass(wmiClass);
            ManagementObjectCollection moc = mc.GetInstances();
            foreach (ManagementObject mo in moc)
            {
                if (result == "")
                {
                    try
                    {
                        // A missing or null property throws and is skipped, and the next instance
                        // is tried. If no instance has the property, the result is "".
                        result = mo[wmiProperty].ToString();
                        break;
                    }
                    catch
                    {
                    }
                }
            }
            return result;
        }

        //Return a cpu hardware info
        /// <summary>
        /// Generate Unique CPU information
        /// </summary>
        /// <returns>
        /// String
        /// </returns>
        private static string CPUId()
        {
            //Uses first CPU identifier available in order of preference
            //Don't get all identifiers, as it is very time consuming
            string retVal = identifier("Win32_Processor", "UniqueId");
            // MaxClockSpeed is appended only when both UniqueId and ProcessorId are empty. For
            // example, a Name followed by a MaxClockSpeed of 2400 ends in "2400".
            if (retVal == "") //If no UniqueID, use ProcessorID
            {
                retVal = identifier("Win32_Processor", "ProcessorId");
                if (retVal == "") //If no ProcessorId, use Name
                {
                    retVal = identifier("Win32_Processor", "Name");
                    if (retVal == "") //If no Name, use Manufacturer
                    {
                        retVal = identifier("Win32_Processor", "Manufacturer");
                    }
                    //Add clock speed for extra security
                    retVal += identifier("Win32_Processor", "MaxClockSpeed");
                }
            }
            return retVal;
        }
        //Return a bios info
        /// <summary>
        /// Generate Unique Bios Information
        /// </summary>
        /// <returns>
        /// String
        /// </returns>
        private static string biosId()
        {
            // The parts are joined with no separator and empty ones drop out. Changing the order
            // or the set of properties changes every UUID.
            return identifier("Win32_BIOS", "Manufacturer")
            + identifier("Win32_BIOS", "SMBIOSBIOSVersion")
            + identifier("Win32_BIOS", "IdentificationCode")
            + identifier("Win32_BIOS", "SerialNumber")
            + identifier("Win32_BIOS", "ReleaseDate")
            + identifier("Win32_BIOS", "Version");
        }
        //Return a product id
        /// <summary>
        /// Generate Unique Product ID
        /// </summary>
        /// <returns>
        /// String
        /// </returns>
        private static string productId()
        {
            RegistryKey localKey = null;

            // Picks the view by OS bitness, so a 32-bit process on a 64-bit OS reads the 64-bit
            // hive and not the redirected one.
            if (Environment.Is64BitOperatingSystem)
            {
                localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            }
            else
            {
                localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
            }

            RegistryKey currentVersion = localKey.OpenSubKey(@"Software\Microsoft\Windows NT\CurrentVersion");
            // A missing key or value throws, and GetUUID then returns null.
            return currentVersion.GetValue("ProductId").ToString();

        }

    }

    public class UUIDcheckInfo
    {

        public string CPUId { get; set; }

        public string BIOSId { get; set; }

        public string ProductId { get; set; }

        public string CurrentUserId { get; set; }

        public string ToXML()
        {
            using (var stringwriter = new System.IO.StringWriter())
            {
                // Public properties are written in declaration order. Renaming or reordering them
                // changes the XML and so the UUID.
                var serializer = new XmlSerializer(this.GetType());
                serializer.Serialize(stringwriter, this);
                return stringwriter.ToString();
            }
        }

    }
}
