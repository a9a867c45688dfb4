/*
 * Behavior that smooths a ProgressBar's value changes into a 0.3-second eased animation from the
 * old value to the new one. While an animation runs, further ValueChanged events are ignored,
 * including the ones the animation's own frames raise.
 */
using Microsoft.Xaml.Behaviors;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;

namespace LorbeDor.Common.Behavior
{
    public class AnimationProgressBarBehavior : Behavior<ProgressBar>
    {
        private bool _isAnimating;

        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.ValueChanged += ProgressBar_ValueChanged;
        }

        private void ProgressBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Keeps the animated frames, which also change Value, from starting new animations; a
            // real change made mid-animation is skipped as well.
            if (this._isAnimating) return;
            if (!(sender is ProgressBar bar)) return;
            _isAnimating = true;
            // FillBehavior.Stop removes the animation at the end, so the bar falls back to its
            // base value, which is the newly set e.NewValue.
            var animation = new DoubleAnimation(e.OldValue, e.NewValue, new Duration(TimeSpan.FromSeconds(0.3)), FillBehavior.Stop)
            {
                EasingFunction = new CubicEase { EasingMode = EasingMode.EaseOut }
            };
            animation.Completed += delegate (object _, EventArgs __)
            {
                this._isAnimating = false;
            };
            bar.BeginAnimation(RangeBase.ValueProperty, animation);
            e.Handled = true;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            AssociatedObject.ValueChanged -= ProgressBar_ValueChanged;
        }
    }
}
