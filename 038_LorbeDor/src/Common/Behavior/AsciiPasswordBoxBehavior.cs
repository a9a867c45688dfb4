/*
 * Keeps a PasswordBox limited to printable ASCII and whitespace by checking each PasswordChanged
 * and putting back the last accepted password when the new one fails.
 */
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Microsoft.Xaml.Behaviors;

namespace LorbeDor.Common.Behavior
{
    public class AsciiPasswordBoxBehavior : Behavior<PasswordBox>
    {
        /// <summary>
        /// Last password that passed the check; it starts empty, so a first invalid entry clears
        /// the box.
        /// </summary>
        private string _lastValue = string.Empty;
        public AsciiPasswordBoxBehavior()
        {
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            this.AssociatedObject.PasswordChanged += this.AssociatedObject_PasswordChanged;
        }

        protected override void OnDetaching()
        {
            this.AssociatedObject.PasswordChanged -= this.AssociatedObject_PasswordChanged;
            base.OnDetaching();
        }


        private void AssociatedObject_PasswordChanged(object sender, RoutedEventArgs e)
        {
            var passwordBox = (PasswordBox)sender;

            passwordBox.SetValue(InputMethod.IsInputMethodEnabledProperty, false);

            if (string.IsNullOrEmpty(passwordBox.Password) || Regex.Match(passwordBox.Password, @"^[\x20-\x7E\s]+$").Success)
            {
                this._lastValue = passwordBox.Password;
            }
            else
            {
                // Setting Password raises PasswordChanged again; the restored value passes and is
                // stored once more.
                passwordBox.Password = this._lastValue;
            }
        }
    }
}
