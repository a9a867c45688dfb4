/*
 * Holds a device description, a language parameter and a timeout, all captured at construction,
 * and declares query, MIB and PJL members as virtual methods that return QueryServiceResult.
 * Because the constructor is internal, code outside the assembly obtains instances through the
 * static CreateService factory. Disposal follows the standard pattern, with a flag that makes
 * repeated calls do nothing.
 */
using System;
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.Query2.LibraryInterface.Real
{
    public class QueryService : IDisposable
    {

        /// <summary>
        /// These are getter-only auto-properties, assignable only in the constructor, so the three
        /// settings stay fixed for the instance's lifetime.
        /// </summary>
        private DeviceInfo _DeviceInfo
        {
            get;
        }

        private LangParam _LangID
        {
            get;
        }

        private int _Timeout
        {
            get;
        }

        internal QueryService(DeviceInfo deviceInfo, LangParam langID, int timeout)
        {
            _DeviceInfo = deviceInfo;

            _LangID = langID;

            _Timeout = timeout;
        }

        /// <summary>
        /// Passes its arguments straight to the internal constructor without validating them.
        /// </summary>
        public static QueryService CreateService(DeviceInfo deviceInfo, LangParam langID, int timeout)
        {
            return new QueryService(deviceInfo, langID, timeout);
        }

        public static QueryService RestoreService(QueryCapabilities capabilities)
        {
            // A null argument is rejected with ArgumentNullException before anything else runs.
            if (capabilities == null)
            {
                throw new ArgumentNullException();
            }

            return null;
        }

        /// <summary>
        /// This member is virtual so a derived class can override it. In this class its body throws
        /// NotImplementedException, as do the other query, MIB and PJL members below.
        /// </summary>
        public virtual QueryServiceResult GetQueryCapabilities(out QueryCapabilities capabilities)
        {
            throw new NotImplementedException();
        }

        public virtual QueryServiceResult QueryDeviceInformation<T>(QueryParam target, out T result)
        {
            throw new NotImplementedException();
        }

        public virtual QueryServiceResult QueryMIB<T>(string oid, out T result)
        {
            throw new NotImplementedException();
        }

        public virtual QueryServiceResult SetMIB<T>(string oid, T value)
        {
            throw new NotImplementedException();
        }

        public virtual QueryServiceResult SendPJL(string pjl)
        {
            throw new NotImplementedException();
        }

        public virtual QueryServiceResult ReadPJLResponse(out string pjlResponse)
        {
            throw new NotImplementedException();
        }


        #region IDisposable Support
        private bool disposedValue = false; // 重複する呼び出しを検出するには

        /// <summary>
        /// This only sets the flag on the first call. The disposing argument is not read, so
        /// explicit disposal and finalizer-driven disposal behave the same.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        // この code は、破棄可能なパターンを正しく実装できるように追加されました。
        ~QueryService()
        {
            // このコードを変更しないでください。クリーンアップ コードを上の Dispose(bool disposing) に記述します。
            Dispose(false);
        }

        // このコードは、破棄可能なパターンを正しく実装できるように追加されました。
        public void Dispose()
        {
            // このコードを変更しないでください。クリーンアップ コードを上の Dispose(bool disposing) に記述します。
            Dispose(true);
        }
        #endregion
    }
}
