/*
 * Declares a message-box service: one ShowMessage takes only the text, two more add a window
 * title, a message title in one, a MessageType and a ButtonType, and return a MessageBoxResult.
 */
using System.Windows;

namespace LorbeDor.Common.Services
{
    public interface IMessageBoxService
    {
        void ShowMessage(string message);
        MessageBoxResult ShowMessage(string windowTitle, string message, MessageType messageType, ButtonType buttonType);
        MessageBoxResult ShowMessage(string windowTitle, string messageTitle, string message, MessageType messageType, ButtonType buttonType);
    }

    public enum MessageType
    {
        Information,
        Confirm,
        Caution,
        Progress,
        Complete
    }

    public enum ButtonType
    {
        OK,
        OKCancel,
        YesNo,
        YesNoCancel,
    }
}
