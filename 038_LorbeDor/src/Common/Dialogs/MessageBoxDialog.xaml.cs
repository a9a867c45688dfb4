/*
 * Modal message-box window with a title, message, message type and a chosen button set. The
 * constructor passes the texts to the MessageContent element and collapses the buttons the
 * ButtonType doesn't use. Each button handler records its result and closes the window. The static
 * Show builds the dialog, centers it on a loaded parent window, blocks in ShowDialog and then
 * reads back the recorded result. Any close that bypasses the buttons, such as the title-bar
 * close, leaves the result at its initial Cancel.
 */
using LorbeDor.Common.Services;
using System.Windows;
using LorbeDor.Views.Helper;

namespace LorbeDor.Common.Dialogs
{
    /// <summary>
    /// Interaction logic for MessageBoxDialog.xaml
    /// </summary>
    public partial class MessageBoxDialog : Window
    {
        /// <summary>
        /// Starts as Cancel so that a close without a button click reports Cancel.
        /// </summary>
        private MessageBoxResult _currentMessageBoxResult { get; set; } = MessageBoxResult.Cancel;
        public MessageBoxDialog()
        {
            InitializeComponent();
        }

        public MessageBoxDialog(string windowTitle, string messageTitle, string message, MessageType messageType, ButtonType buttonType)
        {
            InitializeComponent();

            Title = windowTitle;
            MessageContent.Title = messageTitle;
            MessageContent.Message = message;
            MessageContent.MessageType = messageType;

            // A ButtonType that matches no case leaves all four buttons visible.
            switch (buttonType)
            {
                case ButtonType.OK:
                    {
                        CancelButton.Visibility = Visibility.Collapsed;
                        YesButton.Visibility = Visibility.Collapsed;
                        NoButton.Visibility = Visibility.Collapsed;
                    }
                    break;
                case ButtonType.OKCancel:
                    {
                        YesButton.Visibility = Visibility.Collapsed;
                        NoButton.Visibility = Visibility.Collapsed;
                    }
                    break;
                case ButtonType.YesNo:
                    {
                        OKButton.Visibility = Visibility.Collapsed;
                        CancelButton.Visibility = Visibility.Collapsed;
                    }
                    break;
                // YesNoCancel keeps Yes, No and Cancel visible and hides only OK.
                case ButtonType.YesNoCancel:
                    {
                        OKButton.Visibility = Visibility.Collapsed;
                    }
                    break;
            }
        }

        /// <summary>
        /// Meaningful after the window has closed; before any click it returns Cancel.
        /// </summary>
        public MessageBoxResult GetMessageBoxResult()
        {
            return _currentMessageBoxResult;
        }

        private void YesButton_Click(object sender, RoutedEventArgs e)
        {
            _currentMessageBoxResult = MessageBoxResult.Yes;
            this.Close();
        }

        private void NoButton_Click(object sender, RoutedEventArgs e)
        {
            _currentMessageBoxResult = MessageBoxResult.No;
            this.Close();
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            _currentMessageBoxResult = MessageBoxResult.OK;
            this.Close();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            _currentMessageBoxResult = MessageBoxResult.Cancel;
            this.Close();
        }

        protected override void OnSourceInitialized(System.EventArgs e)
        {
            base.OnSourceInitialized(e);
            // OnSourceInitialized runs once the window's native handle exists, which is when the
            // icon can be removed.
            IconHelper.RemoveIcon(this);
        }

        /// <summary>
        /// Called on the type rather than on an instance. The call blocks until the user closes the
        /// dialog and returns the button result.
        /// </summary>
        public static new MessageBoxResult Show(string windowTitle, string messageTitle, string message, 
            MessageType messageType, ButtonType buttonType, Window parentWindow)
        {
            MessageBoxDialog customMessageBox = new MessageBoxDialog(windowTitle, messageTitle, message, messageType, buttonType)
            {
                Title = windowTitle,
                ShowInTaskbar = false,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
            };

            // An unloaded parent is not made the owner, so the dialog then has no owner to center
            // on.
            if (parentWindow.IsLoaded)
            {
                customMessageBox.Owner = parentWindow;
            }

            customMessageBox.ShowDialog();
            return customMessageBox.GetMessageBoxResult();
        }
    }
}
