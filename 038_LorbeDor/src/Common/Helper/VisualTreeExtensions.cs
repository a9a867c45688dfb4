/*
 * Walks a WPF visual tree recursively through VisualTreeHelper; the results are produced lazily as
 * the caller enumerates them.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace LorbeDor.Common.Helper
{
    public static class VisualTreeExtensions
    {
        /// <summary>Every visual descendant of type T, depth first.</summary>
        public static IEnumerable<T> FindVisualChildren<T>(this DependencyObject parent) where T : DependencyObject
        {
            // A null parent gives an empty sequence rather than an exception.
            if (parent == null)
            {
                yield break;
            }
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                // A match is still searched below, so nested matches are all returned, each parent
                // before its children.
                if (child is T match)
                {
                    yield return match;
                }
                // Each tree level adds one nested iterator.
                foreach (T descendant in child.FindVisualChildren<T>())
                {
                    yield return descendant;
                }
            }
        }
    }
}
