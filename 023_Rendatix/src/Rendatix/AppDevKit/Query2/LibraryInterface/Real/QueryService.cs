using System;
using System.Xml.Serialization;

using Rendatix.AppDevKit.Query2.Common.DataModel;
using Rendatix.AppDevKit.Query2.Common.PJL;
using Rendatix.AppDevKit.Query2.Common.Utility;
using Rendatix.AppDevKit.Common;

namespace Rendatix.AppDevKit.Query2.LibraryInterface.Real {
    /// <summary>
    /// It provides static caller method to create Service Run-Time (Stateful Service) or Restore Service Run-Time.
    /// </summary>
    
    //To resolve compile time warnings, it is better to add a full xml comments as follows on each method 
    //of this class. It is skipped to make other parts of the code be the maximum reusable compiled codes.
    #pragma warning disable 1591
    
    public class QueryService : IDisposable
    {
        #region Dispose Pattern Implementation

        // To detect redundant calls
        private bool disposedValue = false;

        #endregion

        #region Private Properties

        private DeviceInfo _DeviceInfo { get; }

        private LangParam _LangID { get; }

        private int _Timeout { get; }

        #endregion

        #region Constructor

        /// <summary>
        /// The constructor is internal, so code outside the assembly must go through CreateService.
        /// </summary>
        internal QueryService( DeviceInfo deviceInfo, LangParam langID, int timeout)
        {
            _DeviceInfo = deviceInfo;
            _LangID = langID;
            _Timeout = timeout;
        }

        #endregion

        #region Factory Methods

        /// <summary>
        /// The arguments are stored as given, and null or non-positive values are not rejected at
        /// this point.
        /// </summary>
        public static QueryService CreateService(DeviceInfo deviceInfo, LangParam langID, int timeout)
        {
            return new QueryService(deviceInfo, langID, timeout);
        }

        public static QueryService RestoreService(QueryCapabilities capabilities)
        {

            // A null argument throws ArgumentNullException without a parameter name; every
            // non-null argument still returns null, so callers must check the result.
            if (capabilities == null)
            {
                throw new ArgumentNullException();
            }

            //According to the criteria of restore one Service, it can not be restored for current device 
			//without any network connection.
            return null;
            
        }
        
        #endregion

        #region Dispose Pattern Implementation

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // This only marks the instance disposed, so repeated calls and the finalizer do no
                // further work; nothing is released here.
                disposedValue = true;
            }
        }

        ~QueryService()
        {
            Dispose(false);
        }

        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
        }
        #endregion


    }
}
