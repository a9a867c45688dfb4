/*
 * Entry point that switches one device setting spread over three OID values. It reads a registry
 * key name from the /Mfinfo=… argument. It resolves a destination from the registry entries under
 * that key, or by a MAC-address network search. It then reads the current state, asks the user to
 * confirm the switch, and writes the opposite value back. All feedback goes through message boxes
 * whose texts come from LangResource and whose reading order follows the language ID. A failed
 * write is reported but does not stop the writes after it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using QualeNia.Model;
using SetupCommonLib;

namespace BrBOCSwitch
{
    static class Program
    {
        /// <summary>
        /// Integer values compared against and written to the two enable OIDs: Disable is 0 and
        /// Enable is 1, the same numbers as the LorlaTix enums.
        /// </summary>
        public enum SendInformation
        {
            Disable = 0,

            Enable = 1
        }

        private static class InConstants
        {
            public const string Mfinfo = "/Mfinfo";
        }

        /// <summary>
        /// Parent registry path; GetMfinfoValue appends the command-line key as a subkey, so
        /// /Mfinfo=ABC reads from the BrMfinfo\ABC subkey.
        /// </summary>
        private const string RegistrySeg_MFInfo = "SOFTWARE\\Rendatix\\Rendatix MFL-Pro\\BrMfinfo";

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //--- Create resource reader class.
            LangResource langRes = new LangResource();
            // Starts with no options, and only the language ID "14337" adds right-to-left reading.
            // The same options go to every message box in this class.
            MessageBoxOptions msgOpt = 0;
            if (LangInfo.GetLangId().Equals("14337"))
            {
                msgOpt |= MessageBoxOptions.RtlReading;
            }

            //--- Get destination from /mfinfo command.
            string mfinfoKey = GetCommandLineValue(InConstants.Mfinfo);
            string destination = string.Empty;
            // Without the argument the registry is not read, destination stays empty, and the
            // not-found message follows.
            if (!string.IsNullOrEmpty(mfinfoKey))
            {
                destination = GetDestination(mfinfoKey);
            }

            // A missing argument and a failed resolution both land here, and the program ends
            // without sending any request.
            if (string.IsNullOrEmpty(destination))
            {
                //The connection information is None.
                MessageBox.Show(
                    langRes.GetResource(LangResource.OpenConstants.NotFoundMsg),
                    "",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1,
                    msgOpt);

                return;
            }

            //--- Get information from machine.
            Tuple<int, int> currentInfo = GetCurrentSendInfomation(destination);

            // Only a Success status from the combined read goes on. Any other status, including
            // InternalError after a failed read, shows the error box with that code.
            if (currentInfo.Item2 == Convert.ToInt32(MIB.LorlaTix.ReturnCode.Success))
            {
                // Nothing is written unless the user answers Yes. The new value is the opposite of
                // Item1: a current 0 sends 1, and any non-zero current sends 0.
                if (ShowBOCSwitchMsg(currentInfo.Item1, msgOpt) == DialogResult.Yes)
                {
                    //--- Send the new machine settings.
                    int newValue = currentInfo.Item1 == Convert.ToInt32(SendInformation.Disable) ? Convert.ToInt32(SendInformation.Enable) : Convert.ToInt32(SendInformation.Disable);
                    int ret;

                    // The service OID is written first; if it fails, the error is shown but the
                    // operation-history write below still runs.
                    ret = MIB.LorlaTix.SetRequest(destination, MIB.LorlaTix.MIB_BOC_ENABLE, newValue);
                    if(ret != Convert.ToInt32(MIB.LorlaTix.ReturnCode.Success))
                    {
                        ShowFuncErrMesage("SetRequest(BOCServiceEnable)", ret.ToString(), msgOpt);
                    }

                    ret = MIB.LorlaTix.SetRequest(destination, MIB.LorlaTix.MIB_BOC_OPE_ENABLE, newValue);
                    // NoSuchError from the history OID counts as success, matching
                    // GetCurrentSendInfomation, which accepts the same code when reading that OID.
                    switch (ret)
                    {
                        case (int)MIB.LorlaTix.ReturnCode.Success:
                            break;

                        // deal with NoSuchError so that caller can ignore the devices that does not support BOC
                        case (int)MIB.LorlaTix.ReturnCode.NoSuchError:
                            break;

                        default:
                            ShowFuncErrMesage("SetRequest(BOCOpeHistoryEnable)", ret.ToString(), msgOpt);
                            break;
                    }

                    // The client OID is written only when enabling, so a switch from 1 to 0 writes
                    // two OIDs and a switch from 0 to 1 writes three.
                    if (newValue == Convert.ToInt32(SendInformation.Enable))
                    {
                        ret = MIB.LorlaTix.SetRequest(destination, MIB.LorlaTix.MIB_MYSORA_ENABLE, Convert.ToInt32(MIB.LorlaTix.MySoraClientEnable.Enable));
                        if (ret != Convert.ToInt32(MIB.LorlaTix.ReturnCode.Success))
                        {
                            ShowFuncErrMesage("SetRequest(MySoraClient)", ret.ToString(), msgOpt);
                        }
                    }
                }
            }
            else
            {
                //--- Show error message.
                ShowFuncErrMesage("GetCurrentSendInfomation", currentInfo.Item2.ToString(), msgOpt);
            }

            return;
        }

        /// <summary>
        /// Combines three reads into one (state, status) pair. Status is Success only if the client
        /// and service reads succeed and the history read returns Success or NoSuchError. Otherwise
        /// the result is (0, InternalError), and the codes from the individual reads are not passed
        /// on. State is Enable only when the client value is Enable and either BOC value is Enable.
        /// For example, client 1, service 0, history 1 gives Enable, while client 0 gives Disable
        /// whatever the others hold.
        /// </summary>
        private static Tuple<int, int> GetCurrentSendInfomation(string destination)
        {
            //--- Get MySoraClient information.
            Tuple<int, int> mySoraClient = GetMachineParam(destination, MIB.LorlaTix.MIB_MYSORA_ENABLE);

            //--- Get BOC service information.
            Tuple<int, int> bocLocalPrinter = GetMachineParam(destination, MIB.LorlaTix.MIB_BOC_ENABLE);

            //--- Get BOC operation history information.
            Tuple<int, int> bocNetworkPrinter = GetMachineParam(destination, MIB.LorlaTix.MIB_BOC_OPE_ENABLE);

            // default, return error
            Tuple <int,int> retTpl = new Tuple<int,int>(0, Convert.ToInt32(MIB.LorlaTix.ReturnCode.InternalError));
            int ret = Convert.ToInt32(MIB.LorlaTix.ReturnCode.InternalError);

            if (mySoraClient.Item2 == Convert.ToInt32(MIB.LorlaTix.ReturnCode.Success)
                && bocLocalPrinter.Item2 == Convert.ToInt32(MIB.LorlaTix.ReturnCode.Success))
            {
                if (bocNetworkPrinter.Item2 == Convert.ToInt32(MIB.LorlaTix.ReturnCode.Success)
                    || bocNetworkPrinter.Item2 == Convert.ToInt32(MIB.LorlaTix.ReturnCode.NoSuchError))
                {
                    ret = Convert.ToInt32(MIB.LorlaTix.ReturnCode.Success);
                    if (mySoraClient.Item1 == Convert.ToInt32(MIB.LorlaTix.MySoraClientEnable.Enable))
                    {
                        if ((bocLocalPrinter.Item1 == Convert.ToInt32(SendInformation.Enable)) || (bocNetworkPrinter.Item1 == Convert.ToInt32(SendInformation.Enable)))
                        {
                            retTpl = Tuple.Create<int, int>(Convert.ToInt32(SendInformation.Enable), ret);
                        }
                        else
                        {
                            retTpl = Tuple.Create<int, int>(Convert.ToInt32(SendInformation.Disable), ret);
                        }
                    }
                    else
                    {
                        retTpl = Tuple.Create<int, int>(Convert.ToInt32(SendInformation.Disable), ret);
                    }
                }
            }

            return retTpl;
        }

        /// <summary>
        /// Reads one integer OID and returns the value as Item1 and the library's return code as
        /// Item2, so callers check Item2 before using Item1.
        /// </summary>
        private static Tuple<int, int> GetMachineParam(string destination, string oid)
        {
            // -256 is guard value for checking weather it is accessing or not 
            int data = MIB.LorlaTix.INIT_VALUE;

            // check operation return value 

            int ret = MIB.LorlaTix.GetRequest(destination, oid, ref data);

            return new Tuple<int, int>(data, ret);
        }
        /// <summary>
        /// Appends "[name : code]" under the localized failure text; for example, code 3 from the
        /// service write shows "[SetRequest(BOCServiceEnable) : 3]". string.Format also runs over
        /// the resource text, so a translated string must not contain braces.
        /// </summary>
        private static void ShowFuncErrMesage(string funcName, string errCode, MessageBoxOptions msgOpt)
        {
            LangResource langRes = new LangResource();
            MessageBox.Show(
                string.Format(langRes.GetResource(LangResource.OpenConstants.SendErrMsg) + Environment.NewLine + "[{0} : {1}]", funcName, errCode),
                "",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error,
                MessageBoxDefaultButton.Button1,
                msgOpt);
        }
        /// <summary>
        /// Takes the current state, not the target one: Disable (0) picks the enable question and
        /// any other value picks the disable question. Button1 makes Yes the default answer.
        /// </summary>
        private static DialogResult ShowBOCSwitchMsg(int bocEnable, MessageBoxOptions msgOpt)
        {
            LangResource langRes = new LangResource();
            string resTitle;
            if (bocEnable == Convert.ToInt32(SendInformation.Disable))
            {
                resTitle = LangResource.OpenConstants.EnableMsg;
            }
            else
            {
                resTitle = LangResource.OpenConstants.DisableMsg;
            }

            return MessageBox.Show(
                langRes.GetResource(resTitle),
                "",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button1,
                msgOpt);
        }

        /// <summary>
        /// Get command line value from key.
        /// </summary>
        /// <param name="key"></param>
        /// <returns>Specified value.</returns>
        static string GetCommandLineValue(string key)
        {
            // Each argument is split on '=', so "/mfinfo=KEY" matches regardless of case and
            // yields "KEY". If the key is given more than once, the last one wins, and any text
            // after a second '=' is dropped.
            string result = null;
            foreach (string arg in Environment.GetCommandLineArgs())
            {
                string[] argPair = arg.Split('=');
                if (argPair.Length > 1 && string.Equals(argPair[0], key, StringComparison.OrdinalIgnoreCase))
                {
                    result = argPair[1];
                }
            }
            return result;
        }

        /// <summary>
        /// Get destination information from specified mfinfo key.
        /// </summary>
        /// <param name="mfinfoKey"></param>
        /// <returns>Destination</returns>
        private static string GetDestination(string mfinfoKey)
        {
            // All three values come from the same subkey; GetMfinfoValue turns any read failure
            // into an empty string.
            string macAddr = GetMfinfoValue(mfinfoKey, "MacAddress");

            string ipAddr = GetMfinfoValue(mfinfoKey, "IpAddress");

            string nodeName = GetMfinfoValue(mfinfoKey, "NodeName");
            // The node name is preferred over the IP address when both exist.
            string devConnectSNMPDest = (string.IsNullOrEmpty(nodeName)) ? ipAddr : nodeName;
            string ret;

            int data = MIB.LorlaTix.INIT_VALUE;
            // The direct address is used only if a test read of the service OID succeeds.
            // Otherwise a non-empty MAC address starts the modal network search, whose result is
            // null when no device matches.
            if (!string.IsNullOrEmpty(devConnectSNMPDest)
                && MIB.LorlaTix.GetRequest(devConnectSNMPDest, MIB.LorlaTix.MIB_BOC_ENABLE, ref data) == Convert.ToInt32(MIB.LorlaTix.ReturnCode.Success))
            {
                //If I/F Ethernet and wlan, then connect by node name
                ret = devConnectSNMPDest;
            }
            else if (!string.IsNullOrEmpty(macAddr))
            {
                //If I/F USB, then Devconnect search start
                ret = WaitProcessForm.ShowForm_DeviceSearch(macAddr);
            }
            else
            {
                ret = string.Empty;
            }

            return ret;
        }

        /// <summary>
        /// Get value of specified mfinfo key from registry.
        /// </summary>
        /// <param name="key"></param>
        /// <returns>Specified value.</returns>
        private static string GetMfinfoValue(string key, string name)
        {
            // Path.Combine joins the registry path and the key with a backslash, giving a subkey
            // of BrMfinfo.
            RegistryService.GetValueResult result = RegistryService.GetValue(
                System.IO.Path.Combine(RegistrySeg_MFInfo, key),
                name,
                RegistryService.RegistryRootKey.HKLM,
                true
            );

            if(result.ErrorCode != RegistryService.RegistryErrorCode.Success)
            {
                return String.Empty;
            }

            // The value must be stored as a string; any other type makes the cast throw.
            return (string)result.Value;
        }
    }
}
