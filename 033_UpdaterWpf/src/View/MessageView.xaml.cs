using System.Windows;

namespace Updater.Wpf.View
{
    /// <summary>
    /// メッセージビュー（雛形）
    /// </summary>
    public partial class MessageView : Window
    {
        /// <summary>
        /// メッセージの種別
        /// </summary>
        public enum MessageType
        {
            /// <summary>
            /// 情報
            /// </summary>
            Information,

            /// <summary>
            /// 警告
            /// </summary>
            Alart,

            /// <summary>
            /// 質問
            /// </summary>
            Question,
        };

        /// <summary>
        /// Determines the button clicked
        /// </summary>
        public enum ClickedButton
        {
            /// <summary>
            /// No button was clicked
            /// </summary>
            None,

            /// <summary>
            /// Clicked the left button
            /// </summary>
            Left,

            /// <summary>
            /// Clicked the right button
            /// </summary>
            Right
        };

        /// <summary>
        /// Gets a value that indicates which button was clicked.
        /// </summary>
        /// <value>The ClickedButton.</value>
        public ClickedButton Clicked { get; private set; }

        /// <summary>
        /// Gets the message caption.
        /// </summary>
        /// <value>The message title.</value>
        public string MessageTitle { get; private set; }

        /// <summary>
        /// Gets the icon path.
        /// </summary>
        /// <value>The icon path.</value>
        public string IconPath { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MessageView"/> class.
        /// </summary>
        public MessageView(string title, string message, string leftButtonText, string rightButtonText, MessageType msgType = MessageType.Information)
        {
            // Must come first, because MessageText, LeftButton and RightButton exist only after
            // InitializeComponent.
            this.InitializeComponent();

            // MessageTitle and IconPath have private setters and are assigned only in this
            // constructor.
            this.MessageTitle = title;
            this.MessageText.Text = message;
            this.LeftButton.Content = leftButtonText;
            this.RightButton.Content = rightButtonText;

            string fileName = string.Empty;
            // Information and any value outside the enum both fall back to the information icon.
            switch (msgType)
            {
                case MessageType.Alart:
                    fileName = "dialog_alart.png";
                    break;
                case MessageType.Question:
                    fileName = "dialog_question.png";
                    break;
                case MessageType.Information:
                default:
                    fileName = "dialog_infomation.png";
                    break;
            }

            this.IconPath = "pack://application:,,,/Resources/Image/" + fileName;
        }

        /// <summary>
        /// Handles the Click event of the LeftButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void LeftButton_Click(object sender, RoutedEventArgs e)
        {
            // Set before Close so the caller can read it after ShowDialog returns. Closing by the
            // title bar leaves it None.
            this.Clicked = ClickedButton.Left;
            this.Close();
        }

        /// <summary>
        /// Handles the Click event of the RightButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void RightButton_Click(object sender, RoutedEventArgs e)
        {
            this.Clicked = ClickedButton.Right;
            this.Close();
        }
    }
}
