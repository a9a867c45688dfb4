/*
 * Builds an LPD receive-job exchange of three byte messages (job start, control file, data file)
 * and sends them in order over one connection, checking a one-byte acknowledgement after each. The
 * nested commands build their bytes in their constructors from the LprContext. The data file body
 * is the exception: it is streamed from an IBrReadStream, with progress reports. Send stops at the
 * first message that does not report Success, and Cancel later reuses the stored connection to
 * send a separate abort message. The callback is told the process is alive before each write.
 */
using System.IO;
using System.Collections.Generic;
using System.Text;
using Rendatix.Common.Util;

namespace Rendatix.Common.DeviceControl
{
  public class BrLprReceiveJobCommand : BrLprCommand
  {
    /// <summary>
    /// Base for one message. It holds the callback that every step shares and provides the
    /// write-then-acknowledge routine.
    /// </summary>
    private abstract class Command
    {
      protected const string UTF8 = "UTF-8";
      protected const string LF = "\n";
      protected IBrProcessCallback mCallback;
      internal abstract BrPrintState Send(IBrConnection connection);

      protected Command(IBrProcessCallback callback)
      {
        this.mCallback = callback;
      }

      /// <summary>
      /// Check if sending to LPD server is successfull.
      /// </summary>
      /// <param name="connection">Living socket connection</param>
      /// <returns>Success, ErrorPrint</returns>
      protected BrPrintState checkSendSuccess(IBrConnection connection)
      {
        // Reads up to 10 bytes but checks only the first. A zero byte means Success; no bytes, or
        // any other first byte, gives ErrorPrint.
        byte[] data = new byte[10];
        int receive = connection.Read(data, 0, data.Length);
        if ((receive > 0) && (0 == data[0]))
        {
          return BrPrintState.Success;
        }
        return BrPrintState.ErrorPrint;
      }

      /// <summary>
      /// Writes the whole array from offset 0 in one Write call and then waits for the
      /// acknowledgement, so each message is answered before the next one is sent.
      /// </summary>
      protected BrPrintState Send(IBrConnection connection, byte[] data)
      {
        int length = data.Length;
        int offset = 0;
        do
        {
          mCallback.OnNotifyProcessAlive();
          connection.Write(data, offset, length);
          offset += length;
        } while (offset < length);

        return checkSendSuccess(connection);
      }
    }

    private class ReceiveJobStart : Command
    {
      private byte[] mData;

      internal ReceiveJobStart(IBrProcessCallback callback)
        : base(callback)
      {
        using (MemoryStream memoryStream = new MemoryStream())
        {
          using (BinaryWriter writer = new BinaryWriter(memoryStream))
          {
            // The message is a single command byte followed by UTF-8 text ending in LF.
            // BinaryWriter writes the byte array raw, with no length prefix.
            writer.Write((byte)0x02);

            string text = "binary_P1" + LF;
            writer.Write(Encoding.UTF8.GetBytes(text));

            mData = memoryStream.ToArray();
          }
        }
      }

      internal override BrPrintState Send(IBrConnection connection)
      {
        return Send(connection, mData);
      }
    }

    private class AbortJob : Command
    {
      private byte[] mData;

      internal AbortJob(IBrProcessCallback callback)
        : base(callback)
      {
        using (MemoryStream memoryStream = new MemoryStream())
        {
          using (BinaryWriter writer = new BinaryWriter(memoryStream))
          {
            // This message is only a command byte and LF; Cancel sends it.
            writer.Write((byte)0x01);

            string text = LF;
            writer.Write(Encoding.UTF8.GetBytes(text));

            mData = memoryStream.ToArray();
          }
        }
      }

      internal override BrPrintState Send(IBrConnection connection)
      {
        return Send(connection, mData);
      }
    }

    private class ReceiveControlFile : Command
    {
      internal class Header
      {
        internal byte[] mData;

        /// <summary>
        /// The header announces the control file size. controlFile ends with a zero byte, and the
        /// count leaves that byte out.
        /// </summary>
        internal Header(BrLprClient.LprContext context, byte[] controlFile)
        {
          using (MemoryStream memoryStream = new MemoryStream())
          {
            using (BinaryWriter writer = new BinaryWriter(memoryStream))
            {
              writer.Write((byte)0x02);

              // Example: a 40-byte control file (39 text bytes plus the zero) with JobID 12 and
              // HostName "pc" gives "39 cfA012pc" followed by LF.
              string text = (controlFile.Length - 1).ToString() + " cfA" + context.getJobIDString() + context.HostName + LF;
              writer.Write(Encoding.UTF8.GetBytes(text));

              mData = memoryStream.ToArray();
            }
          }
        }
      }

      private Header mHeader;
      private byte[] mData;

      internal ReceiveControlFile(BrLprClient.LprContext context, IBrProcessCallback callback)
        : base(callback)
      {
        using (MemoryStream memoryStream = new MemoryStream())
        {
          using (BinaryWriter writer = new BinaryWriter(memoryStream))
          {
            // Builds the control file lines from the context: an H line, a P line, a print line
            // whose leading letter depends on PostScriptPrint, a U line and an N line. The print
            // and U lines name the same data file, "dfA" plus the job number plus the host.
            string text = "H" + context.HostName + LF;
            text += "P" + context.User + LF;
            text += context.PostScriptPrint ? "odfA" : "pdfA";
            text += context.getJobIDString() + context.HostName + LF;
            text += "UdfA" + context.getJobIDString() + context.HostName + LF;
            text += "N" + context.Document + LF;
            writer.Write(Encoding.UTF8.GetBytes(text));

            // The zero byte ends the control file after the text, and the header's count covers
            // only the text.
            writer.Write((byte)0x00);

            mData = memoryStream.ToArray();
          }
        }

        // The header is built from the finished bytes, so its size field matches mData.
        mHeader = new Header(context, mData);
      }

      /// <summary>
      /// The device must acknowledge the header before the body is sent; any other state is
      /// returned without sending the body.
      /// </summary>
      internal override BrPrintState Send(IBrConnection connection)
      {
        BrPrintState state = Send(connection, mHeader.mData);
        if (BrPrintState.Success != state)
        {
          return state;
        }

        return Send(connection, mData);
      }
    }

    private class ReceiveDataFile : Command
    {
      private const int PROGRESS_END = 100;

      private class Header
      {
        internal byte[] mData;

        internal Header(BrLprClient.LprContext context, IBrReadStream dataStream)
        {
          using (MemoryStream memoryStream = new MemoryStream())
          {
            using (BinaryWriter writer = new BinaryWriter(memoryStream))
            {
              writer.Write((byte)0x03);

              // The size field comes from GetLength on the stream, and SendData later reads until
              // that many bytes have gone out.
              string text = dataStream.GetLength().ToString() + " dfA" + context.getJobIDString() + context.HostName + LF;
              writer.Write(Encoding.UTF8.GetBytes(text));

              mData = memoryStream.ToArray();
            }
          }
        }
      }

      private Header mHeader;
      private IBrReadStream mDataStream;

      internal ReceiveDataFile(BrLprClient.LprContext context, IBrReadStream dataStream, IBrProcessCallback callback)
        : base(callback)
      {
        mDataStream = dataStream;
        mHeader = new Header(context, mDataStream);
      }

      /// <summary>
      /// Same header-then-body order as the control file.
      /// </summary>
      internal override BrPrintState Send(IBrConnection connection)
      {
        BrPrintState state = Send(connection, mHeader.mData);
        if (BrPrintState.Success != state)
        {
          return state;
        }
        return SendData(connection);
      }

      /// <summary>
      /// Streams the body in 8192-byte reads until the announced length is reached or the stream
      /// returns no bytes. After each chunk it reports progress through a BrValueCoordinator built
      /// from the length and PROGRESS_END.
      /// </summary>
      private BrPrintState SendData(IBrConnection connection)
      {
        byte[] buffer = new byte[8192];
        int length = mDataStream.GetLength();
        BrValueCoordinator dataProgress = new BrValueCoordinator(length, PROGRESS_END);
        int total = 0;
        // Example: a length of 20000 takes reads of 8192, 8192 and 3616, then total reaches 20000
        // and the loop ends.
        do{
          int readSize = mDataStream.Read(buffer, 0, 8192);
          if (readSize <= 0)
          {
            break;
          }

          int offset = 0;
          do
          {
            mCallback.OnNotifyProcessAlive();
            connection.Write(buffer, offset, readSize);
            offset += readSize;
          } while (offset < readSize);
          total += readSize;

          mCallback.OnUpdateProcessProgress(dataProgress.coordinateValueInRange(total));
        } while (total < length);

        // A single zero byte follows the body in either case; it reuses the first byte of the
        // buffer.
        buffer[0] = 0x00;
        connection.Write(buffer, 0, 1);

        if (total >= length)
        {
          // The acknowledgement is read when all data was sent, and its result is returned.
          return checkSendSuccess(connection);
        }
        // If the stream runs dry before the announced length, the result is ErrorPrint and no
        // acknowledgement is read.
        return BrPrintState.ErrorPrint;
      }
    }

    /// <summary>
    /// Kept from Send so Cancel can write the abort on the same connection.
    /// </summary>
    private IBrConnection mConnection;
    private List<Command> mCommands;
    private Command mCancelCommand;

    public BrLprReceiveJobCommand(BrLprClient.LprContext context, IBrReadStream data, IBrProcessCallback callback)
    {
      // List order is send order: job start first, then the control file, then the data file.
      mCommands = new List<Command>()
        {
          new ReceiveJobStart(callback),
          new ReceiveControlFile(context, callback),
          new ReceiveDataFile(context, data, callback)
        };
      mCancelCommand = new AbortJob(callback);
    }

    /// <summary>
    /// Returns the state of the last step run: Success when all three pass, otherwise the first
    /// failure.
    /// </summary>
    internal override BrPrintState Send(IBrConnection connection)
    {
      mConnection = connection;
      BrPrintState state = BrPrintState.Success;

      foreach (Command command in mCommands)
      {
        state = command.Send(connection);
        if (BrPrintState.Success != state)
        {
          break;
        }
      }

      return state;
    }

    /// <summary>
    /// Before Send has run there is no connection, so nothing is sent. The abort's own
    /// acknowledgement result is ignored.
    /// </summary>
    internal override void Cancel()
    {
      if (null != mConnection)
      {
        mCancelCommand.Send(mConnection);
      }
    }
  }
}
