/*
 * Describes how an SDK device is reached: either by IPv4 address and node name, or by USB vendor
 * and product ID. A helper formats the USB IDs as the "VID_xxxx" and "PID_xxxx" strings that the
 * USB scanner factory uses.
 */
namespace Norvirex.AppDevKit.Query2.LibraryInterface.SDK.SdkDeviceInformation
{
    public class ConnectionInformation
    {
        /// <summary>
        /// Set by the constructor that was used. Fields that belong to the other interface keep
        /// their defaults, which are null strings or zero IDs.
        /// </summary>
        public ConnectionType Interface { get; }
        public string IPAddress { get; }
        public string NodeName { get; }
        public int VendorID { get; }
        public int ProductID { get; }

        public ConnectionInformation(string ipAddress, string nodeName)
        {
            Interface = ConnectionType.IPv4Network; // 現在、IP以外のネットワーク接続が存在しないため。
            IPAddress = ipAddress;
            NodeName = nodeName;
        }

        public ConnectionInformation(int vendorID, int productID)
        {
            Interface = ConnectionType.USB;
            VendorID = vendorID;
            ProductID = productID;
        }
    }

    internal static class ConnectionInformationHelper
    {
        public static string GetVendorIDString(this ConnectionInformation self)
        {
            return "VID_" + self.VendorID.ToHexString();
        }

        public static string GetProductIDString(this ConnectionInformation self)
        {
            return "PID_" + self.ProductID.ToHexString();
        }

        private static string ToHexString(this int num)
        {
            // Lower-case hexadecimal padded to at least four digits. For example, 255 gives "00ff"
            // and 0x12345 gives "12345", and a negative value gives eight digits such as
            // "ffffffff".
            return string.Format("{0:x4}", num);
        }
    }
}
