/*
 * Wraps the writing end of an anonymous pipe, opened from a handle string supplied by the parent
 * process, and sends text to it one line at a time. CreateWritePipe must succeed before WriteValue
 * is called, and both methods report failure by logging and returning false instead of throwing.
 */
using System;
using System.IO;
using System.IO.Pipes;

namespace BREngineProcess
{
    public class PipeClient
    {
        private PipeStream stream = null;
        private StreamWriter sw = null;

        public bool CreateWritePipe(string handle)
        {
            try
            {
                // The handle is the string form passed on the command line; an invalid or closed
                // handle throws here, so the method returns false.
                stream = new AnonymousPipeClientStream(PipeDirection.Out, handle);
                sw = new StreamWriter(stream);
            }
            catch (Exception e)
            {
                EvvaVel.Log.Write(e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// send value to server 
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool WriteValue(string message)
        {
            //set writer autoFlush
            try
            {
                // This is set on every call so each WriteLine is pushed through the pipe at once.
                // If CreateWritePipe failed, sw is still null and this line throws, so the call
                // ends with false.
                sw.AutoFlush = true;
            }catch(Exception ex)
            {
                EvvaVel.Log.Write("sw.AutoFlush Exception=" + ex.Message);
                return false;
            }

            //Send message to server
            try
            {
                sw.WriteLine(message);               
            }
            catch (ObjectDisposedException e)
            {
                EvvaVel.Log.Write(string.Format("The Pipe is Closed={0}", e.Message));
                return false;
            }
            catch (NotSupportedException e)
            {
                EvvaVel.Log.Write(string.Format("The Pipe does not support Write operations={0}", e.Message));
                return false;
            }
            catch (IOException e)
            {
                EvvaVel.Log.Write(string.Format("The pipe is broken or another I/O error occurred.={0}", e.Message));
                return false;
            }
            catch (Exception e)
            {
                EvvaVel.Log.Write(string.Format("Other exception occured={0}", e.Message));
                return false;
            }
            return true;
        }     
    }
}
