/*
 * Opens a modal MessageDialogView bound to a MessageDialogViewModel that is given this service, so
 * a button's action can call Dismiss to close it. The open view is kept in one field between Show
 * and Dismiss, and ShowDialog blocks Show until then.
 */
using System.Collections.Generic;
using System.Windows;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Views;

namespace Elravo.UI.Wpf.Services
{
    /// <summary>Shows a modal MessageDialogView until a button's action dismisses it.</summary>
    public class MessageDialogService : IMessageDialogService
    {
        private MessageDialogView _view;

        public void Show(IMessageDialogListener listener, MessageDialogType type, string title, string message, List<MessageDialogButton> buttons)
        {
            _view = new MessageDialogView
            {
                Title = title,
                DataContext = new MessageDialogViewModel(this, listener, type, title, message, buttons),
            };
            // The main window becomes the owner only when it exists, is visible and is not the
            // dialog itself; otherwise the dialog opens without an owner.
            Window owner = Application.Current?.MainWindow;
            if (owner != null && owner != _view && owner.IsVisible)
            {
                _view.Owner = owner;
            }
            _view.ShowDialog();
        }

        public void Dismiss()
        {
            _view?.Close();
            _view = null;
        }
    }
}
