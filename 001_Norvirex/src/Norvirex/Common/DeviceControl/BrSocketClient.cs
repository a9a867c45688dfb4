/*
 * Base class for protocol clients. Connect asks the subclass's CreateConnection for a connection
 * and keeps it, and subclasses reach it through GetConnection. Dispose closes the connection once.
 * GetConnection returns null before Connect succeeds and after Dispose.
 */
namespace Norvirex.Common.DeviceControl
{
    using System;
	using Norvirex.Common;

    /**
    * @brief プロトコルごとに各機能を実装するクライアントの基底クラス
    *
    */
    public abstract class BrSocketClient : IBrSocketClient, IDisposable
    {
        #region IDisposable

        private IBrConnection mConnection;
		//Finalize重複抑止の為のフラグ
		private bool mDisposed = false;

        /// <summary>
        /// <para>コネクションを生成して返却する抽象メソッド。</para>
        /// <para>継承先ごとに実装してください。</para>
        /// </summary>
        protected abstract IBrConnection CreateConnection(string hostName);

        /// <summary>
        /// <para>通信による処理をキャンセルする抽象メソッド。</para>
        /// <para>継承先ごとに実装してください。</para>
        /// </summary>
		public abstract void Cancel(bool force = false);

        /// <summary>
        /// <para>クライアント処理の実行前に、指定ホストへのコネクションの生成を依頼する。</para>
        /// <para>@return コネクションの生成結果 true：成功、false：失敗</para>
        /// </summary>
        public virtual bool Connect(string hostName)
        {
            // A null result is the only failure signal here; any exception thrown by
            // CreateConnection passes to the caller.
            this.mConnection = CreateConnection(hostName);
            if (this.mConnection != null)
            {
                return true;
            }
            return false;
        }

		/// <summary>
		/// IBrConnection取得処理。
		/// 各継承先で使用する
		/// </summary>
		protected IBrConnection GetConnection()
		{
			return mConnection;
		}

		/// \brief コネクションを閉じ、リソースを解放する
		public void Dispose()
		{
			// SuppressFinalize stops the finalizer from running after an explicit dispose.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool isDisposing)
		{
			if (!mDisposed)
			{
				// Only an explicit Dispose touches the connection; the finalizer path leaves it
				// alone.
				if (isDisposing)
				{
					if (mConnection != null)
					{
						//コネクションを閉じる
						mConnection.Close();
						mConnection = null;
					}
				}
				// Set on both paths, so a second Dispose does nothing.
				mDisposed = true;
			}
		}

		~BrSocketClient()
		{
			Dispose(false);
		}


#endregion
    }

}
