using System;
using System.Collections.Generic;
using System.Reflection;

namespace HttpToUsbBridgeClient
{
    /// <summary>
    /// For emulating non-framework project {Unit Test}
    /// Interface class for sending and receiving 
    /// </summary>
    public interface IBridgeClientStub
    {
        /// <summary>
        /// Check connection with Bridge
        /// </summary>
        /// <returns>Result of connection</returns>
        BridgeClient.ResultCode CanConnectToBridgeStub();

        /// <summary>
        /// Get URL of Bridge Web Service
        /// </summary>
        /// <param name="vid">VID of USB device</param>
        /// <param name="pid">PID of USB device</param>
        /// <param name="key">Optional argument for detecting usb device</param>
        /// <returns>Result of API and URL of Bridge</returns>
        (BridgeClient.ResultCode resultCode, string url) GetDeviceUrlStub(string vid, string pid, string key);
    }

    public class BridgeClientWrapper
    {
        /// <summary>
        /// For injecting Bridge class stub for Unit Test
        /// </summary>
        /// <param name="clientStub">stub for Bridge class (non-frameworked)</param>
        private void BridgeClientStubInjector(IBridgeClientStub clientStub)
        {
            stub = clientStub;
        }

        /// <summary>
        /// For injecting bridge client stub for Unit Test
        /// </summary>
        /// <param name="clientStub">stub for BridgeClient class (non-frameworked)</param>
        private void BridgeStubInjector(BridgeClient.IBridgeStub clientStub)
        {
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            // Invokes the private injector by reflection, so renaming
            // BridgeClient.BridgeStubInjector breaks this with a null method.
            client.GetType().GetMethod("BridgeStubInjector", flags).Invoke(client, new object[] { clientStub });
        }

        /// <summary>
        /// Static, so the cache is shared by all wrapper instances for the process lifetime, with
        /// no locking and no eviction.
        /// </summary>
        private static Dictionary<string, string> urlContainer = new Dictionary<string, string>();
        private IBridgeClientStub stub;
        private BridgeClient client;

        /// <summary>
        /// Constructor of BridgeClientWrapper class
        /// </summary>
        public BridgeClientWrapper()
        {
            client = new BridgeClient();
        }

        /// <summary>
        /// Check connection with Bridge
        /// </summary>
        /// <returns>API error code</returns>
        public BridgeClient.ResultCode CanConnectToBridge()
        {
            try
            {
                // Any exception from either path is mapped to OtherFailure.
                return stub != null ? stub.CanConnectToBridgeStub() : client?.CanConnectToBridge() ?? BridgeClient.ResultCode.OtherFailure;
            }
            catch
            {
                return BridgeClient.ResultCode.OtherFailure;
            }
        }

        /// <summary>
        /// Get URL of Web Service Port of Bridge
        /// </summary>
        /// <param name="vid">VID of USB device</param>
        /// <param name="pid">PID of USB device</param>
        /// <param name="identifierString">A string for identifying API results of the same VIDPID</param>
        /// <returns>1.API error code 2.URL of Bridge Web Service Port</returns>
        public (BridgeClient.ResultCode result, string url) GetDeviceUrl(string vid, string pid, string identifierString = "")
        {
            // Key joins vid, pid and identifier with underscores, e.g. "04B8_0E15_tray1".
            var key = vid + "_" + pid + "_" + identifierString;

            try
            {
                if (stub != null)
                {
                    return stub.GetDeviceUrlStub(vid, pid, identifierString);
                }

                (BridgeClient.ResultCode result, string url) ret;

                // The cache is read only when an identifier is given; with an empty identifier the
                // bridge is always queried, though its result is still stored.
                if (urlContainer.ContainsKey(key) && !String.IsNullOrEmpty(identifierString))
                {
                    var url = urlContainer[key];
                    ret = (BridgeClient.ResultCode.NoErrors, url);
                }
                else
                {
                    var res = client?.GetDeviceUrl(vid, pid);
                    ret = (res.Item1, res.Item2);

                    // Only successful lookups are cached, and the first URL stored for a key is
                    // kept even if a later query returns a different one.
                    if (ret.result == BridgeClient.ResultCode.NoErrors && !urlContainer.ContainsKey(key))
                    {
                        urlContainer.Add(key, ret.url);
                    }
                }
                return ret;
            }
            catch (Exception ex)
            {
                // On failure the url element carries the exception text, not a URL.
                return (BridgeClient.ResultCode.OtherFailure, ex.ToString());
            }
        }
    }
}
