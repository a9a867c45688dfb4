/*
 * Reads a device's secure function lock state through MIB queries and turns it into a
 * SecureFucntionLockInformation value. The command first asks whether the lock is on. Only when it
 * is does it query five functions in turn, one request each, and collect the ones reported as
 * disabled. SecureFucntionLockInformation can only be built through its two factory methods, which
 * pair the on/off flag with the list of locked functions.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using static Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.SecureFunctionLockMIB
{
    public class SecureFucntionLockInformation
    {
        public enum FucntionType
        {
            Print,
            Scan,
            Copy,
            FaxTx,
            FaxRx,
        }

        public bool IsSecureFucntionLockOn { get; }
        public IEnumerable<FucntionType> LockedFunctions { get; }

        /// <summary>
        /// Copies the given sequence with ToList, so later changes to the caller's collection do
        /// not show through, and substitutes an empty list for null, so LockedFunctions is never
        /// null.
        /// </summary>
        private SecureFucntionLockInformation(bool isSecureFucntionLockOn, IEnumerable<FucntionType> lockedFunctions)
        {
            this.IsSecureFucntionLockOn = isSecureFucntionLockOn;
            var list = lockedFunctions?.ToList();
            this.LockedFunctions = list ?? new List<FucntionType>();
        }

        /// <summary>
        /// The lock-off result always carries an empty locked-function list.
        /// </summary>
        public static SecureFucntionLockInformation CreateSecureFunctionLockOff()
        {
            return new SecureFucntionLockInformation(false, null);
        }

        public static SecureFucntionLockInformation CreateSecureFunctionLockOn(IEnumerable<FucntionType> lockedFunctions)
        {
            return new SecureFucntionLockInformation(true, lockedFunctions);
        }
    }


    public class SecureFucntionLockMibCommand : ISecureFucntionLockMibCommand
    {
        /// <summary>
        /// The lock-state value the device must report for the lock to count as on.
        /// </summary>
        private const int ONCode = 2;
        private const int OFFCode = 2;

        private const int EnableCode = 1;
        /// <summary>
        /// A per-function value equal to this marks that function as locked.
        /// </summary>
        private const int DisableCode = 0;


        /// <summary>
        /// Returns null when the device gave no lock state, so callers can tell a failed read from
        /// lock off. The per-function queries are skipped unless the lock is on.
        /// </summary>
        public async Task<SecureFucntionLockInformation> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            var isLockOn = await this.QuerySecureFunctionLockOnAsync(factory, ipAddress, token).ConfigureAwait(false);
            if (isLockOn == null)
            {
                return null;
            }

            if (isLockOn == false)
            {
                return SecureFucntionLockInformation.CreateSecureFunctionLockOff();
            }


            var lockedFucntions = await this.QueryLockedFunctionsAsync(factory, ipAddress, token).ConfigureAwait(false);
            return SecureFucntionLockInformation.CreateSecureFunctionLockOn(lockedFucntions);
        }

        private async Task<bool?> QuerySecureFunctionLockOnAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            var command = new SingleMibCommand();
            var mib = new OID_IsSecureFuntionLockOn();
            var result = await command.SendAsync(factory, ipAddress, mib, token).ConfigureAwait(false);
            
            // Maps the raw value three ways: null stays null, 2 gives true, and any other number
            // gives false.
            return result == null
                ? (bool?)null
                : result == ONCode;
        }

        private async Task<bool> QueryFunctionDisableAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, IntegerMIBQueryObject mib, CancellationToken? token = null)
        {
            var command = new SingleMibCommand();
            var result = await command.SendAsync(factory, ipAddress, mib, token).ConfigureAwait(false);
            // A missing reply compares unequal to 0, so a function whose query fails is treated as
            // not locked.
            return result == DisableCode;
        }

        private async Task<IEnumerable<SecureFucntionLockInformation.FucntionType>> QueryLockedFunctionsAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            var lockedFunctions = new List<SecureFucntionLockInformation.FucntionType>();

            // This table sets both which OIDs are read and the order of the result; for example,
            // if Scan and FaxRx report 0, the list is Scan then FaxRx.
            var list = new List<KeyValuePair<SecureFucntionLockInformation.FucntionType, IntegerMIBQueryObject>>()
            {
                new KeyValuePair<SecureFucntionLockInformation.FucntionType, IntegerMIBQueryObject>(SecureFucntionLockInformation.FucntionType.Print, new OID_IsSecureFuntionLockPrintEnable()),
                new KeyValuePair<SecureFucntionLockInformation.FucntionType, IntegerMIBQueryObject>(SecureFucntionLockInformation.FucntionType.Scan, new OID_IsSecureFuntionLockScanEnable()),
                new KeyValuePair<SecureFucntionLockInformation.FucntionType, IntegerMIBQueryObject>(SecureFucntionLockInformation.FucntionType.Copy, new OID_IsSecureFuntionLockCopyEnable()),
                new KeyValuePair<SecureFucntionLockInformation.FucntionType, IntegerMIBQueryObject>(SecureFucntionLockInformation.FucntionType.FaxTx, new OID_IsSecureFuntionLockFaxTxEnable()),
                new KeyValuePair<SecureFucntionLockInformation.FucntionType, IntegerMIBQueryObject>(SecureFucntionLockInformation.FucntionType.FaxRx, new OID_IsSecureFuntionLockFaxRxEnable()),
            };

            // Each request is awaited before the next, so when the lock is on a full query sends
            // six requests one after another.
            foreach (var functionAndMibPair in list)
            {
                var result = await this.QueryFunctionDisableAsync(factory, ipAddress, functionAndMibPair.Value, token).ConfigureAwait(false);
                if (result)
                {
                    lockedFunctions.Add(functionAndMibPair.Key);
                }
            }

            return lockedFunctions;
        }
    }
}
