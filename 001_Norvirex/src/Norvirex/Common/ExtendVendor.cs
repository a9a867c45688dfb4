namespace Norvirex.Common
{
    using System.Collections.Generic;

    /**
     *  \brief ベンダー列挙型拡張
     */
    public static class ExtendVendor
    {
        /**
         *  \brief BRベンダーおよびOEMベンダーのリスト
         */
        public static readonly List<BrVendor> VendorBrAndOems = new List<BrVendor> { BrVendor.kBrVendor_Official_OEM_Gestetner,
                                                                       BrVendor.kBrVendor_Official_OEM_Kyocera,
                                                                       BrVendor.kBrVendor_Official_OEM_Zebra_Technologies,
                                                                        };
    }
}
