/*
 * Declares a source of received window messages that consumers subscribe to as an observable
 * stream.
 */
using CommonLibrary.Models._WindowMessage;
using System;
using System.Reactive.Subjects;
using System.Windows;
using System.Windows.Interop;

namespace CommonWindowLibrary.Models
{
    public interface IWindowMessageReceiver
    {
        IObservable<WindowMessageData> WindowMessageAsObservable { get;  }
    }
}
