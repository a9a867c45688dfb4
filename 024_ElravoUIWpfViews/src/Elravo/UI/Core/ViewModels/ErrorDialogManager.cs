/*
 * Shows an ErrorInfo as a Warning message dialog with one OK button that dismisses it. The
 * listener callback runs the pressed button's own PressedAction, so each button decides what it
 * does.
 */
using System.Collections.Generic;
using System.Windows;
using Elravo.Common.Error;
using Elravo.UI.Core.Services;
using Elravo.UI.Wpf.Services;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>Shows an error in a message dialog with one OK button, on the UI thread.</summary>
    public class ErrorDialogManager : IMessageDialogListener
    {
        public void ShowError(ErrorInfo errorInfo)
        {
            // Invoke runs the delegate on the UI thread and waits for it, so ShowError can be
            // called from any thread.
            Application.Current.Dispatcher.Invoke(() =>
            {
                var service = new MessageDialogService();
                // PressedAction is bound to this same service instance, so OK dismisses the dialog
                // that this service showed.
                var ok = new MessageDialogButton
                {
                    Title = Elravo.UI.Wpf.Properties.Resources.APP_OK_FUNCTION,
                    PressedAction = service.Dismiss,
                };
                service.Show(this, MessageDialogType.Warning, errorInfo.Title, errorInfo.Message, new List<MessageDialogButton> { ok });
            });
        }

        public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            button.PressedAction();
        }
    }
}
