/*
 * Runs one LPR command over a connection from the socket base class and turns the outcome into a
 * print state. Cancel sets a flag, asks the command to abort and shuts the connection, so a
 * failure after that is reported as a cancelled job.
 */
using System;

namespace Rendatix.Common.DeviceControl
{
  public abstract class BrLprClient : BrSocketClient, IBrPrintClient
  {
    public class LprContext
    {
      public int JobID;
      /// <summary>
      /// Keeps the last three decimal digits, zero-padded: JobID 12345 gives "345" and 7 gives
      /// "007".
      /// </summary>
      public string getJobIDString()
      {
        int value = JobID % 1000;
        return string.Format("{0:D3}", value);
      }

      public string User = "Android";
      public bool PostScriptPrint = true;
      public string HostName = "";
      public string Document = "";
    }

    private const int CONNECT_TIMEOUT = 10000;
    private const int CONNECT_TRYCOUNT = 3;

    private bool mCancel;
    private BrLprCommand mCommand;
    private IBrConnection mConnection;

    public BrLprClient(BrLprCommand command)
    {
      mCommand = command;
    }

    public BrPrintState Send()
    {
      return executeCommand();
    }

    public BrPrintState executeCommand()
    {
      // Starts as a generic print error. Each check sets a specific state and then throws, so the
      // catch below is the single exit and keeps that state unless the job was cancelled.
      BrPrintState state = BrPrintState.ErrorPrint;
      try
      {
        if(null == mCommand)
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
        // If the command throws, state is still ErrorPrint when the catch runs.
        state = mCommand.Send(mConnection);
      }
      catch (Exception ex)
      {
        String message = ex.Message;
        if (mCancel)
        {
          state = BrPrintState.ErrorPrintCancelJob;
        }
      }
      return state;
    }

    /// <summary>
    /// The command sends its abort on the still-open connection, and only after that is the
    /// connection shut in both directions.
    /// </summary>
    public override void Cancel()
    {
      mCancel = true;
      if (null != mCommand)
      {
        mCommand.Cancel();
      }
      if (null != mConnection)
      {
        mConnection.Shutdown(BrConnectionDirection.Both);
      }
    }
  }
}
