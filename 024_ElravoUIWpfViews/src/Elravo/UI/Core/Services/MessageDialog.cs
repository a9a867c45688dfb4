using System;

namespace Elravo.UI.Core.Services
{
    public enum MessageDialogType
    {
        Information,
        Warning,
        Critical,
    }

    /// <summary>A button of a message dialog and what pressing it does.</summary>
    public class MessageDialogButton
    {
        public string Title { get; set; }

        public Action PressedAction { get; set; }
    }

    /// <summary>Receives the button the user pressed in a message dialog.</summary>
    public interface IMessageDialogListener
    {
        void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button);
    }

    public interface IMessageDialogService
    {
        void Show(IMessageDialogListener listener, MessageDialogType type, string title, string message, System.Collections.Generic.List<MessageDialogButton> buttons);

        void Dismiss();
    }
}
