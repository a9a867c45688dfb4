using System;
using System.Xml.Serialization;
using Norvirex.Connection.Network;

namespace Norvirex.DataControl {
    /// <summary>
    /// 分散印刷データ制御クラスの処理中に発生したI/O処理例外を示すクラス
    /// </summary>
    public class BrSerioIOException : BrHttpIOException {
		/// <summary>
		/// Stays INVALID unless a constructor with an errorCode parameter sets it, for example to
		/// an HTTP status or ERROR_CODE_SESSION_NOT_FOUND.
		/// </summary>
		private int errorCode = BrSerioControlUtility.INVALID;

		/// <summary>
		/// エラーコードを返却する
		///@return デバイスから返却されたエラーコード{@link BrSerioControlUtility#ERROR_CODE_SESSION_NOT_FOUND}
		/// </summary>
		public int getErrorCode() {
			return errorCode;
		}

		/// <summary>
		/// 指定されたメッセージを持つIOExceptionオブジェクトを生成します。
		///@param message メッセージ
		///@param errorCode エラーコード
		/// </summary>
		public BrSerioIOException(string message, Exception cause, int errorCode) : base(message, cause) {
			// The other three constructors chain here, passing null as the cause or INVALID as the
			// code.
			this.errorCode = errorCode;
		}
		/// <summary>
		/// 指定されたメッセージを持つIOExceptionオブジェクトを生成します。
		///@param message メッセージ
		///@param errorCode エラーコード
		/// </summary>
		public BrSerioIOException(string message, int errorCode) :this (message, null, errorCode) {
		}

		/// <summary>
		/// 指定されたメッセージを持つIOExceptionオブジェクトを生成します。
		///@param message メッセージ
		/// </summary>
		public BrSerioIOException(string message, Exception cause) :  this (message, cause, BrSerioControlUtility.INVALID) {
		}

		/// <summary>
		/// 指定されたメッセージを持つIOExceptionオブジェクトを生成します。
		///@param message メッセージ
		/// </summary>
		public BrSerioIOException(string message) : this(message, null, BrSerioControlUtility.INVALID) {
		}
	}
}
