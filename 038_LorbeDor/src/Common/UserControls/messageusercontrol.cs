/*
 * Shows a titled message with one status icon, driven by three dependency properties. Setting
 * Title shows the title text block when the text is non-empty and collapses it otherwise. Setting
 * MessageType shows the icon that matches the type and collapses the rest. Message only stores its
 * text. Change callbacks fire only when a value changes, so the title's visibility is also applied
 * once when the title block loads, which covers a Title left at its default.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using LorbeDor.Common.Services;

namespace LorbeDor.Common.UserControls
{
    /// <summary>
    /// MessageUserControl.xaml の相互作用ロジック
    /// </summary>
    public partial class MessageUserControl : UserControl
    {
        #region Title
        /// <summary>
        /// Registers Title with an empty-string default. Because the callback runs only on change,
        /// an unset Title never reaches OnTitleChanged.
        /// </summary>
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register( nameof( Title ),
                                         typeof( string ),
                                         typeof( MessageUserControl ),
                                         new FrameworkPropertyMetadata( "", OnTitleChanged ) );
        public string Title
        {
            get
            {
                return (string)GetValue( TitleProperty );
            }
            set
            {
                SetValue( TitleProperty, value );
            }
        }
        /// <summary>
        /// Keeps the title block's visibility in step with Title: null or "" collapses it, and any
        /// other text makes it visible.
        /// </summary>
        private static void OnTitleChanged( DependencyObject obj, DependencyPropertyChangedEventArgs e )
        {
            // 型変換安全に行う
            var sender = ( obj as MessageUserControl );
            // The callback is static and receives a DependencyObject, so it is cast back to this
            // control and ignored for any other type.
            if ( sender == null ) return;
            // 値設定変更時の処理
            Visibility value = string.IsNullOrEmpty( (string)e.NewValue ) ?
                               Visibility.Collapsed : Visibility.Visible;
            sender.MessageTitleTextBlock.Visibility = value;
        }
        #endregion

        #region Message
        /// <summary>
        /// Registers Message with an empty-string default and no change callback.
        /// </summary>
        public static readonly DependencyProperty MessageProperty =
            DependencyProperty.Register( nameof( Message ),
                                         typeof( string ),
                                         typeof( MessageUserControl ),
                                         new FrameworkPropertyMetadata( "" ) );
        public string Message
        {
            get
            {
                return (string)GetValue( MessageProperty );
            }
            set
            {
                SetValue( MessageProperty, value );
            }
        }
        #endregion

        #region MessageType
        /// <summary>
        /// Registers MessageType with Information as its default. A callback runs only when the
        /// value later differs from that default.
        /// </summary>
        public static readonly DependencyProperty MessageTypeProperty =
            DependencyProperty.Register( nameof( MessageType ),
                                         typeof( MessageType ),
                                         typeof( MessageUserControl ),
                                         new FrameworkPropertyMetadata( MessageType.Information, OnMessageTypeChanged ) );
        public MessageType MessageType
        {
            get
            {
                return (MessageType)GetValue( MessageTypeProperty );
            }
            set
            {
                SetValue( MessageTypeProperty, value );
            }
        }
        /// <summary>
        /// Switches which status icon is visible whenever MessageType changes.
        /// </summary>
        private static void OnMessageTypeChanged( DependencyObject obj, DependencyPropertyChangedEventArgs e )
        {
            // 型変換安全に行う
            var sender = ( obj as MessageUserControl );
            if ( sender == null ) return;
            // 値設定変更時の処理
            MessageType value = (MessageType)e.NewValue;
            // Pairs each type with its icon so that one loop handles all five, rather than five
            // separate branches.
            new List<(MessageType type, UIElement elem)>
            {
                ( MessageType.Information, sender.InfoImage ),
                ( MessageType.Caution, sender.CautionImage ),
                ( MessageType.Confirm, sender.ConfirmImage ),
                ( MessageType.Progress, sender.ProgressImage ),
                ( MessageType.Complete, sender.CompleteImage ),
            }.ForEach(data =>
            {
                // Each icon is compared against the new type. For example, Caution leaves
                // CautionImage visible and collapses the other four. A type missing from the list
                // would collapse every icon.
                data.elem.Visibility = data.type == value ? Visibility.Visible : Visibility.Collapsed;
            } );
        }
        #endregion


        /// <summary>
        /// InitializeComponent must run first so that the named elements the callbacks and the
        /// Loaded handler touch exist.
        /// </summary>
        public MessageUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// メッセージタイトルのロード時設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MessageTitleTextBlock_Loaded( object sender, RoutedEventArgs e )
        {
            // Applies the same rule as OnTitleChanged on load, so a Title that never changed from
            // "" still collapses the block.
            var value = string.IsNullOrEmpty( this.Title ) ?
                        Visibility.Collapsed : Visibility.Visible;
            MessageTitleTextBlock.Visibility = value;
        }
    }
}
