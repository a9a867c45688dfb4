/*
 * Holds one shared set of web-tracking values: a model value stored URL-escaped and a serial value
 * stored as given. GetInstance creates the single instance on first use, SetWebTrackingPrameter
 * fills both values, and GetWebTrackingURL returns url exactly as passed.
 */
using System;
using Microsoft.Win32;

namespace InstUI.SoftwareInstallLibrary
{
    public class WebTracking
    {
        //for singleton
        private static WebTracking instance;

        public string Bid { get; private set; }
        private string _modelParam;

        public string ModelParam 
        { 
            get
            {
                return this._modelParam;
            }

            set
            {
                try
                {
                    // Escapes reserved characters, so "AB 12" is stored as "AB%2012"; a null value
                    // makes EscapeDataString throw, and the catch stores an empty string instead.
                    this._modelParam = Uri.EscapeDataString(value);
                }
                catch
                {
                    this._modelParam = string.Empty;
                }
            } 
        }

        public string SerialParam { get; set; }

        public static WebTracking GetInstance()
        {
            // The first call creates the instance and every later call returns that same object.
            instance = instance ?? new WebTracking();
            return instance;
        }

        private WebTracking()
        {
        }

        public string GetWebTrackingURL(string url, string appParam, string prodParamName = "prod", string serialParamName = "serial")
        {
            return url;
        }

        public void SetWebTrackingPrameter(string modelParam, string serialParam)
        {
            this.ModelParam = modelParam;
            this.SerialParam = serialParam;
        }

        public static class AppParam
        {
            /// <summary>
            /// Fixed app identifiers: "installer", "qualenia" and "desktop_shortcut".
            /// </summary>
            public static readonly string WIN_INASTALLER = "installer";
            public static readonly string WIN_UTILITIES = "qualenia"; // Utilities
            public static readonly string WIN_DESKTOP = "desktop_shortcut"; //desktop_shortcut
        }

        private static class InConstants
        {
            public static readonly string BRINFO_REGKEY = "SOFTWARE\\Rendatix";
            public static readonly string BID_NAME = "bid";
        }
    }
}
