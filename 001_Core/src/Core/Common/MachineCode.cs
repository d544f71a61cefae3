/*
 * Builds a machine fingerprint from WMI. Three independent queries each read one property: the
 * processor id, the disk model and the MAC address of an IP-enabled adapter. GetMachineCode joins
 * the three values with slashes and hashes the result with MD5. Each query walks all instances and
 * keeps the value from the last one, so the order in which WMI enumerates them decides the result.
 */
using System.Management;
using System.Web;
using System.Web.Security;

namespace Core.Common
{
    public class MachineCode
    {
        /// <summary>
        /// 获取CPU序列号
        /// </summary>
        /// <returns></returns>
        public static string GetCpuInfo()
        {
            string cpuInfo = "";
            using (ManagementClass cimobject = new ManagementClass("Win32_Processor"))
            {
                ManagementObjectCollection moc = cimobject.GetInstances();
                // Each processor instance overwrites cpuInfo, so the last enumerated ProcessorId
                // is returned. With no instances the empty string is returned.
                foreach (ManagementObject mo in moc)
                {
                    cpuInfo = mo.Properties["ProcessorId"].Value.ToString();
                    mo.Dispose();
                }
            }
            return cpuInfo.ToString();
        }

        /// <summary>
        /// 获取硬盘ID
        /// </summary>
        /// <returns></returns>
        public static string GetHDid()
        {
            string HDid = "";
            using (ManagementClass cimobject1 = new ManagementClass("Win32_DiskDrive"))
            {
                ManagementObjectCollection moc1 = cimobject1.GetInstances();
                foreach (ManagementObject mo1 in moc1)
                {
                    // Only the Model text is read. Adding a drive or changing the enumeration
                    // order can change the machine code.
                    HDid = (string)mo1.Properties["Model"].Value;
                    mo1.Dispose();
                }
            }

            return HDid.ToString();
        }

        /// <summary>
        /// 获取网卡硬件地址
        /// </summary>
        /// <returns></returns>
        public static string GetMoAddress()
        {
            string MoAddress = "";
            using (ManagementClass cimobject2 = new ManagementClass("Win32_NetworkAdapterConfiguration"))
            {
                ManagementObjectCollection moc2 = cimobject2.GetInstances();
                foreach (ManagementObject mo2 in moc2)
                {
                    // Adapters without IP enabled are skipped. If none are enabled, the MAC part
                    // stays empty.
                    if ((bool)mo2["IPEnabled"] == true) MoAddress = mo2["MacAddress"].ToString();
                    mo2.Dispose();
                }
            }

            return MoAddress.ToString();
        }


        /// <summary>
        /// 综合机器码生成
        /// </summary>
        /// <returns></returns>
        public static string GetMachineCode()
        {
            // For example, processor id A, disk model B and MAC C give "A/B/C". An empty part
            // keeps its slash, as in "A//C".
            string fingerprint = GetCpuInfo();
            fingerprint += "/" + GetHDid();
            fingerprint += "/" + GetMoAddress();
            // With "md5" this returns the digest as a 32-character uppercase hex string, so the
            // code has a fixed length whatever the inputs.
            string hashed = FormsAuthentication.HashPasswordForStoringInConfigFile(fingerprint, "md5");
            return hashed;
        }
    }

}
