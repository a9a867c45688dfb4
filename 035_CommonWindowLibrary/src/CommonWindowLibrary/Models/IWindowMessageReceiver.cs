/*
 * Exposes a stream of window messages received by an implementing window.
 */
using CommonLibrary.Models._WindowMessage;
using System;

namespace CommonWindowLibrary.Models
{
    public interface IWindowMessageReceiver
    {
        IObservable<WindowMessageData> WindowMessageAsObservable { get; }
    }
}
