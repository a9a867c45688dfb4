/*
 * Runs one BrScanCommand over the connection from GetConnection and maps failures to BrScanState
 * codes. Cancel sets a flag and shuts the live connection down in both directions, so a commit
 * blocked on it fails and is reported as a host-side error.
 */
using System;
using System.Net.Sockets;

namespace Norvirex.Common.DeviceControl
{
	public abstract class BrScanCommandClient : BrSocketClient
	{
		private const int CONNECT_TIMEOUT = 10*1000;
		private const int CONNECT_TRYCOUNT = 3;

		IBrConnection mConnection;
		bool mCancel;

		public BrScanCommandClient() : base()
		{
		}
		public BrScanState RequestCommand(BrScanCommand command)
		{
			BrScanState sts = BrScanState.ErrorScanUnknown;
			try {
				if (command == null) {
					sts = BrScanState.ErrorScanInvalidArgument;
					throw new Exception();
				}
				mConnection = GetConnection();
				if (mConnection == null) {
					sts = BrScanState.ErrorScanConnectionFailure;
					throw new Exception();
				}
				sts = command.commit(mConnection);
			}
			catch ( Exception e ) {
				// After Cancel, any exception becomes ErrorScanApplicationHostError. Otherwise a
				// SocketException becomes a connection failure, and other exceptions keep the
				// state set before the throw, such as ErrorScanInvalidArgument.
				if (mCancel == true) {
					sts = BrScanState.ErrorScanApplicationHostError;
				}
				else if (e is SocketException) {
					sts = BrScanState.ErrorScanConnectionFailure;
				}
			}
			return sts;
		}
		public override void Cancel(bool force = false)
		{
			mCancel = true;
			if (mConnection != null) {
				mConnection.Shutdown(BrConnectionDirection.Both);
			}
		}
	}
}
