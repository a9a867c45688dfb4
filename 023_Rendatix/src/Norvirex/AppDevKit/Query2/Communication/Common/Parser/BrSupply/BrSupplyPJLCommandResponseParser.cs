/*
 * Parses a supply PJL reply into key/value pairs and reads the STATUS entry into a status. It then
 * removes that entry, so the response carries only the data pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.BrSupplyPJL;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.Common;

namespace Norvirex.AppDevKit.Query2.Communication.Common.Parser.BrSupply
{
    public class BrSupplyPJLCommandResponseParser
    {
        public BrSupplyPJLCommandResponse Parse(string response)
        {
            List<KeyValuePair<string, string>> list = new KeyAndValueParser().Parse(response);
            SupplyPJLResponseStatus status = this.GetStatus(list);
            int statusKvIndex = list.FindIndex(kv => this.IsStatusKey(kv));
            if (statusKvIndex != -1)
            {
                // Only the first STATUS entry is removed.
                list.RemoveAt(statusKvIndex);
            }

            return new BrSupplyPJLCommandResponse(response, status, list);
        }

        private SupplyPJLResponseStatus GetStatus(List<KeyValuePair<string, string>> list)
        {
            // DATACNT and DATAEND match in any letter case. Any other value, or no STATUS key at
            // all, gives Error.
            switch (list.FirstOrDefault(kv => this.IsStatusKey(kv)).Value?.ToUpper())
            {
                case "DATACNT":
                    return SupplyPJLResponseStatus.DataCnt;
                case "DATAEND":
                    return SupplyPJLResponseStatus.DataEnd;
                default:
                    return SupplyPJLResponseStatus.Error;
            }
        }

        private bool IsStatusKey(KeyValuePair<string, string> kv)
        {
            // Keys are never null here, because KeyAndValueParser drops pairs that have none.
            return kv.Key.ToUpper() == "STATUS";
        }
    }
}
