/*
 * Sends a whole print stream over a raw socket connection in 8192-byte chunks and maps the outcome
 * to a print state. It reports liveness before each read and progress after each chunk. Cancel
 * sets a flag and shuts the connection, so a failure after that is reported as a cancelled job.
 */
using System;
using Rendatix.Common.Util;

namespace Rendatix.Common.DeviceControl
{
  public abstract class BrPort9100Client : BrSocketClient
  {
    private const int CONNECT_TIMEOUT = 10000;
    private const int CONNECT_TRYCOUNT = 3;
    private const int DATA_LENGTH = 8192;
    private const int PROGRESS_END = 100;

    private IBrConnection mConnection;
    private bool mCancel;

    public BrPort9100Client() : base()
    {
    }

    public BrPrintState Send(IBrReadStream data, IBrProcessCallback callback)
    {
      // Invalid arguments and a failed connection each set their state and throw, so the catch is
      // the single error exit.
      BrPrintState state = BrPrintState.ErrorPrint;
      try
      {
        if(null == data || null == callback)
        {
          state = BrPrintState.ErrorPrintInvalidArgument;
          throw new Exception();
        }

        mConnection = GetConnection();
        if (null == mConnection)
        {
          state = BrPrintState.ErrorPrintConnectionFailure;
          throw new Exception();
        }

        byte[] buffer = new byte[DATA_LENGTH];
        int length = data.GetLength();
        BrValueCoordinator dataProgress = new BrValueCoordinator(length, PROGRESS_END);
        int total = 0;
        // Ends when the announced length is reached or the stream returns no bytes, and Success
        // follows either way, so a stream shorter than GetLength still reports Success. Example: a
        // length of 10000 gives reads of 8192 and 1808.
        do
        {
          callback.OnNotifyProcessAlive();
          int readSize = data.Read(buffer, 0, DATA_LENGTH);
          if (readSize <= 0)
          {
            break;
          }
          int offset = 0;
          do
          {
            mConnection.Write(buffer, offset, readSize);
            offset += readSize;
          } while (offset < readSize);
          total += readSize;

          callback.OnUpdateProcessProgress(dataProgress.coordinateValueInRange(total));
        } while (total < length);

        state = BrPrintState.Success;
      }
      catch (Exception)
      {
        // Without a cancel, the state set before the exception stands, which is ErrorPrint for a
        // failed read or write.
        if (mCancel)
        {
          state = BrPrintState.ErrorPrintCancelJob;
        }
      }
      return state;
    }

    public override void Cancel()
    {
      mCancel = true;
      if (null != mConnection)
      {
        mConnection.Shutdown(BrConnectionDirection.Both);
      }
    }
  }
}
