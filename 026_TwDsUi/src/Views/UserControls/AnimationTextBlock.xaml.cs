/*
 * Shows a new Text value in CurrentText at once, while PreText keeps the previous string until a
 * storyboard finishes and then catches up.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using static TwDsUiSample.TwUiIfDefines;

namespace TwDsUi.Views.UserControls
{
    /// <summary>
    /// AnimationTextBlock.xaml の相互作用ロジック
    /// </summary>
    public partial class AnimationTextBlock : UserControl
    {
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        // DependencyPropertyを使って、プロパティも作る
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text",
            typeof(string),
            typeof(AnimationTextBlock),
            new FrameworkPropertyMetadata("Text",
                new PropertyChangedCallback(OnTextChanged)));

        public AnimationTextBlock()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Static callback from the property metadata; it copies the new value into CurrentText and
        /// ignores objects that are not AnimationTextBlock.
        /// </summary>
        private static void OnTextChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            AnimationTextBlock callerSelf = obj as AnimationTextBlock;

            // 描く
            if (callerSelf != null)
            {
                callerSelf.CurrentText.Text = callerSelf.Text;
            }
        }

        /// <summary>
        /// Runs when the storyboard ends, so PreText shows the old string for the whole animation.
        /// </summary>
        private void Storyboard_Completed(object sender, EventArgs e)
        {
            // anitmationが終わったらもう前の文字列とおなじにしといて
            PreText.Text = CurrentText.Text;
        }
    }
}
