/*
 * Holds a message dialog's fixed content for binding and sends each pressed button back to the
 * listener that asked for the dialog.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Elravo.UI.Core.Services;
using MvvmCross.Core.ViewModels;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>Content of a message dialog; a pressed button goes to the listener.</summary>
    public class MessageDialogViewModel : MvxViewModel
    {
        public MessageDialogViewModel(IMessageDialogService service, IMessageDialogListener listener, MessageDialogType type, string title, string message, List<MessageDialogButton> buttons)
        {
            Type = type;
            Title = title;
            Message = message;
            Buttons = buttons;
            // The command keeps a reference to both the service and the listener, so the listener
            // gets the service whose dialog was pressed and can, for example, call Dismiss on it.
            // The button passed as the command parameter is handed on unchanged.
            ButtonSelectedCommand = new MvxCommand<MessageDialogButton>(button => listener.MessageDialogButtonSelected(service, button));
        }

        public MessageDialogType Type { get; }

        public string Title { get; }

        public string Message { get; }

        public List<MessageDialogButton> Buttons { get; }

        public ICommand ButtonSelectedCommand { get; }
    }
}
