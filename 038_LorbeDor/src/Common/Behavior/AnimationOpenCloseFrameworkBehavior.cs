/*
 * Behavior that opens and closes its attached element by animating the element's width between 0
 * and the bound Width, fading its opacity, and switching its visibility. IsOpen changes after
 * attachment run the animations over 0.3 seconds. When the element loads, the same routine runs
 * with zero duration, so the element starts in the bound state without visible motion. All three
 * animations are started by one static routine that both paths share.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;
using Microsoft.Xaml.Behaviors;

namespace LorbeDor.Common.Behavior
{
    public class AnimationOpenCloseFrameworkBehavior : Behavior<FrameworkElement>
    {
        /// <summary>
        /// Target width the element grows to when open; the closed width is always 0.
        /// </summary>
        public static readonly DependencyProperty WidthProperty = DependencyProperty.Register(
            "Width", typeof(double), typeof(AnimationOpenCloseFrameworkBehavior));

        /// <summary>
        /// Change callback only acts once an element is attached; earlier values are applied by the
        /// Loaded handler instead.
        /// </summary>
        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register("IsOpen",
            typeof(bool), typeof(AnimationOpenCloseFrameworkBehavior),
            new FrameworkPropertyMetadata(false,OnOpenChanged));

        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.Loaded += AssociatedObject_Loaded;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.Loaded -= AssociatedObject_Loaded;
            base.OnDetaching();
        }

        private void AssociatedObject_Loaded(object sender, RoutedEventArgs e)
        {
            // Zero duration snaps the element straight to the current IsOpen state, for example to
            // width 0, opacity 0 and Hidden when it loads closed.
            ChangeOpenState(this, IsOpen, TimeSpan.FromSeconds(0.0));
        }

        public double Width
        {
            get => (double)GetValue(WidthProperty);
            set => SetValue(WidthProperty, value);
        }

        public bool IsOpen
        {
            get => (bool)GetValue(IsOpenProperty);
            set => SetValue(IsOpenProperty, value);
        }

        private static void OnOpenChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // Values set before attachment are skipped here because there is no element to animate
            // yet.
            if (!(obj is AnimationOpenCloseFrameworkBehavior ctrl) || ctrl.AssociatedObject == null) return;
            ChangeOpenState(ctrl, (bool)e.NewValue, TimeSpan.FromSeconds(0.3));
        }

        private static void ChangeOpenState(AnimationOpenCloseFrameworkBehavior ctrl, bool isOpen, TimeSpan timeSpan)
        {
            // Starting From the current ActualWidth lets a toggle during a running animation
            // reverse from where the element is. For example, with Width 200, closing at 120 px
            // animates 120 to 0.
            var widthAnimation = new DoubleAnimation
            {
                To = isOpen ? ctrl.Width : 0,
                From = ctrl.AssociatedObject.ActualWidth,
                Duration = timeSpan,
                EasingFunction = new QuinticEase() { EasingMode = EasingMode.EaseOut }
            };
            // These animations keep the default hold-end fill, so they keep holding the final
            // width, opacity and visibility after they finish and override any local value on the
            // element.
            ctrl.AssociatedObject.BeginAnimation(FrameworkElement.WidthProperty, widthAnimation);

            // No From is set, so the fade starts from the current opacity, including a value held
            // by an earlier animation.
            DoubleAnimation opacityAnimation = new DoubleAnimation
            {
                To = isOpen ? 1 : 0,
                Duration = timeSpan,
                EasingFunction = new CubicEase() { EasingMode = EasingMode.EaseOut }
            };

            ctrl.AssociatedObject.BeginAnimation(UIElement.OpacityProperty, opacityAnimation);

            // Opening shows the element at once so its growth is seen, while closing waits the
            // full duration so the shrink and fade finish before the element becomes Hidden.
            TimeSpan visibilityAnimationTime = isOpen ? TimeSpan.FromSeconds(0) : timeSpan;
            var visibilityAnimation = new ObjectAnimationUsingKeyFrames();
            visibilityAnimation.KeyFrames.Add(new DiscreteObjectKeyFrame
            {
                KeyTime = KeyTime.FromTimeSpan(visibilityAnimationTime),
                Value = isOpen ?  Visibility.Visible : Visibility.Hidden
            });
            ctrl.AssociatedObject.BeginAnimation(UIElement.VisibilityProperty, visibilityAnimation);
        }
    }
}
