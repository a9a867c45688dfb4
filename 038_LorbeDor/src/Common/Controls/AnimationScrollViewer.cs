using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace LorbeDor.Common.Controls
{
    /// <summary>A scroll viewer that can glide to a horizontal offset.</summary>
    public class AnimationScrollViewer : ScrollViewer
    {
        private static readonly DependencyProperty AnimatedHorizontalOffsetProperty =
            DependencyProperty.Register("AnimatedHorizontalOffset", typeof(double), typeof(AnimationScrollViewer),
                new PropertyMetadata(0.0, (d, e) => ((AnimationScrollViewer)d).ScrollToHorizontalOffset((double)e.NewValue)));

        /// <summary>Scrolls from the current offset to the given one in 0.2 s, easing out.</summary>
        public void ScrollToHorizontalOffsetByAnimation(double offset)
        {
            var animation = new DoubleAnimation
            {
                From = HorizontalOffset,
                To = offset,
                Duration = TimeSpan.FromSeconds(0.2),
                EasingFunction = new CubicEase { EasingMode = EasingMode.EaseOut },
            };
            BeginAnimation(AnimatedHorizontalOffsetProperty, animation);
        }
    }
}
