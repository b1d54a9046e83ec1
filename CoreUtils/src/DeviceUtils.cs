/*
 * Reads two facts about the running machine: a hardware address taken from its network interfaces,
 * and the runtime version.
 */
using System.Net.NetworkInformation;

namespace CoreUtils.Utils
{
    public static class DeviceUtils
    {
        /// <summary>
        /// The address of the first working network interface that is not loopback, as hex
        /// digits; "" when there is none.
        /// </summary>
        public static string GetMacAddress()
        {
            try
            {
                foreach (var nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    var mac = nic.GetPhysicalAddress().ToString();
                    // An address of only '0' digits trims to empty and is passed over, like
                    // interfaces that are down or loopback.
                    if (nic.OperationalStatus == OperationalStatus.Up && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback
                        && !string.IsNullOrEmpty(mac) && mac.Trim('0').Length > 0)
                    {
                        return mac;
                    }
                }
            }
            catch (Exception e)
            {
                Log.L.error("DeviceUtils", $"GetMacAddress failed. Ex={e}");
            }
            // Also the result after an exception, which is logged instead of reaching the caller.
            return "";
        }

        public static string GetDonetFrameworkVersion()
        {
            return Environment.Version.ToString();
        }
    }
}
