/*
 * Animates a TabControl's menu when the selected tab changes: a border named SelectedItemBorder
 * slides and resizes under the new tab header, a grid named gd fades in, and an
 * AnimationScrollViewer named tabHeaderScrollViewer scrolls the header row toward the tab. All
 * three are looked up by name in the visual tree on every change. The bar is also placed on Loaded
 * for the tab selected at startup, and _selectedItem remembers the tab last handled so repeated or
 * bubbled events for it are ignored.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

using Microsoft.Xaml.Behaviors;

using LorbeDor.Common.Controls;
using LorbeDor.Common.Helper;

namespace LorbeDor.Common.Behavior
{
    internal class GlobalMenuTabControlBehavior : Behavior<TabControl>
    {
        /// <summary>
        /// SelectedIndex values compared before fading; both start at -1.
        /// </summary>
        private int prev = -1;
        private int curr = -1;

        private TabItem _selectedItem;

        protected override void OnAttached()
        {
            base.OnAttached();
            this.AssociatedObject.SelectionChanged += this.AssociatedObject_SelectionChanged;
            this.AssociatedObject.Loaded += this.AssociatedObject_Loaded;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            this.AssociatedObject.SelectionChanged -= this.AssociatedObject_SelectionChanged;
            this.AssociatedObject.Loaded -= this.AssociatedObject_Loaded;
        }

        private void AssociatedObject_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged also bubbles up from selectors inside tab content; with the tab
            // unchanged, SelectedItem still equals the remembered tab and the event is dropped.
            if (sender is TabControl tabControl && this._selectedItem == tabControl.SelectedItem)
            {
                return;
            }

            MoveSelectedItemBar(sender, e);
            DisplayDissolveTab(sender, e);
            ScrollTabHeader(sender, e);
            // Stops the event from bubbling on to ancestors of the TabControl.
            e.Handled = true;
        }

        private void AssociatedObject_Loaded(object sender, RoutedEventArgs e)
        {
            // Positions the bar for the tab already selected, since a selection made before
            // loading may find no visual children to animate.
            if (this.AssociatedObject.SelectedItem is TabItem selectedItem)
            {
                MoveSelectedItemBar(selectedItem);
            }
        }

        private void MoveSelectedItemBar(object sender, SelectionChangedEventArgs e)
        {
            // Takes the first TabItem added; items that are not TabItem containers leave the bar
            // where it is.
            var selectedItem = e.AddedItems.OfType<TabItem>().FirstOrDefault();
            if (selectedItem != null)
            {
                MoveSelectedItemBar(selectedItem);
            }
        }

        private void MoveSelectedItemBar(TabItem selectedItem)
        {
            this._selectedItem = selectedItem;
            foreach (Border border in this.AssociatedObject.FindVisualChildren<Border>())
            {
                if (border.Name != "SelectedItemBorder")
                {
                    continue;
                }

                Storyboard sb;
                {
                    // GetOffset is relative to the tab's visual parent, so the bar lines up only
                    // if it shares that origin; a tab 120 px from the panel's left edge moves the
                    // bar to X = 120.
                    double x = VisualTreeHelper.GetOffset(selectedItem).X;
                    // With no starting value, the key frame animates from the bar's current
                    // position, so a quick second switch continues from mid-slide.
                    EasingDoubleKeyFrame moveXKeyframe = new EasingDoubleKeyFrame(x, KeyTime.FromTimeSpan(TimeSpan.FromSeconds(0.2)), new CubicEase { EasingMode = EasingMode.EaseOut });
                    DoubleAnimationUsingKeyFrames moveXAnimation = new DoubleAnimationUsingKeyFrames();
                    Storyboard.SetTarget(moveXAnimation, border);
                    // Targets the fourth child of the border's TransformGroup, which must be a
                    // TranslateTransform for the path to resolve.
                    Storyboard.SetTargetProperty(moveXAnimation, new PropertyPath("(UIElement.RenderTransform).(TransformGroup.Children)[3].(TranslateTransform.X)"));
                    moveXAnimation.KeyFrames.Add(moveXKeyframe);

                    sb = new Storyboard();
                    sb.Children.Add(moveXAnimation);

                    //移動バーを移動先アイテムの幅に合わせてリサイズするアニメーションを追加
                    EasingDoubleKeyFrame resizeKeyframe = new EasingDoubleKeyFrame(selectedItem.ActualWidth, KeyTime.FromTimeSpan(TimeSpan.FromSeconds(0.2)), new CubicEase { EasingMode = EasingMode.EaseOut });
                    DoubleAnimationUsingKeyFrames resizeAnimation = new DoubleAnimationUsingKeyFrames();
                    Storyboard.SetTarget(resizeAnimation, border);
                    Storyboard.SetTargetProperty(resizeAnimation, new PropertyPath("Width"));
                    resizeAnimation.KeyFrames.Add(resizeKeyframe);
                    sb.Children.Add(resizeAnimation);

                    // Each change starts a fresh storyboard; the default handoff replaces any
                    // still running on X and Width.
                    sb.Begin();
                }
            }
        }

        private Storyboard SelecteItemBarAnimation { get; set; }

        private void Trasition(object sender, SelectionChangedEventArgs e)
        {
            curr = ((TabControl)sender).SelectedIndex;
            if (prev == curr)
            {
                return;
            }

            foreach (Grid grid in this.AssociatedObject.FindVisualChildren<Grid>())
            {
                if (grid.Name != "gd")
                {
                    continue;
                }

                int x = prev > curr ? -20 : 20;

                DoubleAnimation translateAnimation = new DoubleAnimation
                {
                    From = x,
                    To = 0,
                    Duration = TimeSpan.FromSeconds(0.2),
                    EasingFunction = new PowerEase { EasingMode = EasingMode.EaseOut },
                };

                TranslateTransform translateTransform = new TranslateTransform();

                translateTransform.BeginAnimation(TranslateTransform.XProperty, translateAnimation);
                grid.RenderTransform = translateTransform;

                DoubleAnimation opacityAnimation = new DoubleAnimation
                {
                    From = 0.4,
                    To = 1,
                    Duration = TimeSpan.FromSeconds(0.2),
                };

                grid.BeginAnimation(UIElement.OpacityProperty, opacityAnimation);
                prev = curr;
            }
        }

        private void DisplayDissolveTab(object sender, SelectionChangedEventArgs e)
        {
            // The fade runs unless SelectedIndex equals prev.
            curr = ((TabControl)sender).SelectedIndex;
            if (prev == curr)
            {
                return;
            }

            // Only the first grid named gd is faded; if none exists this step does nothing.
            var grid = this.AssociatedObject.FindVisualChildren<Grid>().FirstOrDefault(r => r.Name == "gd");
            if (grid == null)
            {
                return;
            }

            DoubleAnimation opacityAnimation = new DoubleAnimation
            {
                From = 0.4,
                To = 1,
                Duration = TimeSpan.FromSeconds(0.2),
            };

            // Fades from 40% to full opacity over 0.2 s, leaving the grid at opacity 1 once it
            // ends.
            grid.BeginAnimation(UIElement.OpacityProperty, opacityAnimation);
        }

        private void ScrollTabHeader(object sender, SelectionChangedEventArgs e)
        {
            foreach (AnimationScrollViewer viewer in this.AssociatedObject.FindVisualChildren<AnimationScrollViewer>())
            {
                if (viewer.Name != "tabHeaderScrollViewer")
                {
                    continue;
                }

                var selectedItem = e.AddedItems.OfType<TabItem>().FirstOrDefault();
                if (selectedItem == null)
                {
                    // This return ends the whole loop, so later viewers are not scrolled either.
                    return;
                }

                double x = VisualTreeHelper.GetOffset(selectedItem).X;

                // Tabs starting within 200 px of the left keep the headers at offset 0; further
                // ones scroll to x - 100, so a tab at 350 px gives offset 250 and sits 100 px from
                // the left edge.
                double offset = x - 200 > 0 ? x - 100 : 0;
                viewer.ScrollToHorizontalOffsetByAnimation(offset);

            }
        }

    }
}
