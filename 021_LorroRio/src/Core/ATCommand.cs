using System;

namespace LorroRio
{
    /// <summary>
    /// Base of the classes that send one AT command through their state machine's device.
    /// </summary>
    internal class ATSendCommand : IDisposable
    {
        public ModemClass parentClass;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                parentClass = null;
            }
        }
    }

    /// <summary>
    /// Base of the classes that parse the device's replies to one command.
    /// </summary>
    internal class ATReceiveCommand : IDisposable
    {
        public ModemClass parentClass;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                parentClass = null;
            }
        }
    }
}
