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
        public static readonly List<BrVendor> VendorBrAndOems = new List<BrVendor> { BrVendor.BR,
                                                                       BrVendor.JL,
                                                                       BrVendor.EF,
                                                                        };
    }
}
