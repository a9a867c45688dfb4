/*
 * Extension methods that search WPF trees: a lazy, recursive, depth-first walk of visual
 * descendants; upward walks through visual or logical parents that stop at the first element of a
 * type; and a filter of a panel's direct children.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Elravo.UI.Wpf.Views.Helper
{
    /// <summary>Walks of the visual and logical trees.</summary>
    public static class TreeExtensions
    {
        /// <summary>Every visual descendant of type T, depth first.</summary>
        public static IEnumerable<T> Descendants<T>(this DependencyObject element) where T : DependencyObject
        {
            if (element == null)
            {
                yield break;
            }
            int count = VisualTreeHelper.GetChildrenCount(element);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(element, i);
                // A match is yielded before its own subtree is walked, so a parent comes before
                // its children. The walk still continues below a match, so nested matches are also
                // returned.
                if (child is T match)
                {
                    yield return match;
                }
                foreach (T descendant in child.Descendants<T>())
                {
                    yield return descendant;
                }
            }
        }

        /// <summary>The nearest visual ancestor of type T, or null.</summary>
        public static T FindVisualAncestor<T>(this DependencyObject element) where T : DependencyObject
        {
            // The search starts at the parent, so the element itself is never returned even when
            // it is of type T; a null element gives null.
            DependencyObject current = element == null ? null : VisualTreeHelper.GetParent(element);
            while (current != null && !(current is T))
            {
                current = VisualTreeHelper.GetParent(current);
            }
            return current as T;
        }

        /// <summary>The nearest logical ancestor of type T, or null.</summary>
        public static T FindLogicalAncestor<T>(this DependencyObject element) where T : DependencyObject
        {
            // This is the same walk as FindVisualAncestor, but it follows logical parents, which
            // can differ from visual ones.
            DependencyObject current = element == null ? null : LogicalTreeHelper.GetParent(element);
            while (current != null && !(current is T))
            {
                current = LogicalTreeHelper.GetParent(current);
            }
            return current as T;
        }

        /// <summary>The panel's own children of type T.</summary>
        public static IEnumerable<T> Children<T>(this Panel panel)
        {
            return panel.Children.OfType<T>();
        }
    }
}
