/*
 * Blocks a TextBox from losing keyboard focus while its text is empty or already in
 * ExistProfileNameList, and runs ShowErrorMessageCommand when it does so. Both values come through
 * bindable dependency properties set on the behavior.
 */
using Microsoft.Xaml.Behaviors;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LorbeDor.Common.Behavior
{
    public class CheckProfileNameBehavior : Behavior<TextBox>
    {
        /// <summary>
        /// Must hold a list before focus leaves the box, since the check calls Contains on it; the
        /// comparison is exact and case-sensitive.
        /// </summary>
        public static readonly DependencyProperty ExistProfileNameListProperty =
            DependencyProperty.Register(
                nameof(ExistProfileNameList),
                typeof(List<string>),
                typeof(CheckProfileNameBehavior)
             );

        public static readonly DependencyProperty ShowErrorMessageCommandProperty =
            DependencyProperty.Register(
                "ShowErrorMessageCommand",
                typeof(ICommand),
                typeof(CheckProfileNameBehavior)
             );

        public ICommand ShowErrorMessageCommand
        {
            get
            {
                return (ICommand)GetValue(ShowErrorMessageCommandProperty);
            }
            set
            {
                SetValue(ShowErrorMessageCommandProperty, value);
            }
        }

        public List<string> ExistProfileNameList
        {
            get
            {
                return (List<string>)GetValue(ExistProfileNameListProperty);
            }
            set
            {
                SetValue(ExistProfileNameListProperty, value);
            }
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            this.AssociatedObject.PreviewLostKeyboardFocus += LostKeyboardFocus;
        }

        private void LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Only the empty string counts as empty; a name made of spaces passes unless the list
            // holds it.
            if (this.ExistProfileNameList.Contains(this.AssociatedObject.Text) || this.AssociatedObject.Text == string.Empty)
            {
                // Handling the preview event cancels the focus change, so the caret stays in the
                // box until the name is changed.
                e.Handled = true;
                // Runs without checking CanExecute; the fresh object parameter carries no data.
                this.ShowErrorMessageCommand?.Execute(new object());
            }
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            this.AssociatedObject.PreviewLostKeyboardFocus -= LostKeyboardFocus;
        }
    }
}
