using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.SnmpCore;
using Norvirex.AppDevKit.Query2.Communication.Common.ETC;
using Norvirex.Common;
using Norvirex.Common.DeviceControl;

namespace Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB
{
    public partial class RendatixOIDs
    {
        /// <summary>
        /// MIBの実行タイプ
        /// </summary>
        internal enum MIBQueryType
        {
            /// <summary>
            /// 単体の１つであることを示す
            /// </summary>
            Scalar,
            /// <summary>
            /// テーブルのエントリを示す
            /// </summary>
            TableEntry,
            /// <summary>
            /// テーブル全体を示す
            /// </summary>
            Table,
        }
    }
}
