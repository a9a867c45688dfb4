/*
 * Positions each photo item's unselect button against the item's image. When a button becomes
 * visible, the view finds the nearest enclosing Grid and the first descendant Image named "Image".
 * It then sets the button's margin from their current laid-out sizes, so the button sits at a
 * fixed offset from the image's top and side edges.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Controls;
using System.Windows.Media.Effects;

using Elravo.UI.Core.Messages;
using Elravo.UI.Wpf.Views.Helper;
using System.Linq;
using System;
using Elravo.UI.Core.ViewModels.Parts;

namespace Elravo.UI.Wpf.Views.Parts
{
    /// <summary>
    /// SelectPhotoPoolView.xaml の相互作用ロジック
    /// </summary>
    public partial class SelectPhotoPoolView
    {
        public SelectPhotoPoolView()
        {
            InitializeComponent();
        }

        private void unselectButton_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var button = sender as Button;

            // Hidden transitions are ignored, and the margin is recomputed each time the button
            // turns visible, using the sizes at that moment.
            if (button.Visibility != Visibility.Visible)
            {
                return;
            }
            var controls = this.FindParts(button);
            AdjustUnselectButtonPosition(button, controls.Item1, controls.Item2);
        }

        private Tuple<Grid, Image> FindParts(Button unselectButton)
        {
            var grid = unselectButton.FindVisualAncestor<Grid>();
            // The name is matched case-insensitively and the first match wins; the result is null
            // when no Image has that name.
            var image = grid.Descendants<Image>().Where(i => string.Equals(i.Name, "Image", StringComparison.OrdinalIgnoreCase)).FirstOrDefault();

            return new Tuple<Grid, Image>(grid, image);
        }

        private void AdjustUnselectButtonPosition(Button unselectButton, Grid ancestorGrid, Image image)
        {
            // Example: a grid of 200x150, an image of 160x120 and a 20x20 button give left = 20 -
            // 10 + 2 = 12 and top = 15 - 10 + 2 = 7. The horizontal value goes into the right slot
            // of Thickness(left, top, right, bottom).
            var left = (ancestorGrid.ActualWidth - image.ActualWidth) / 2 - unselectButton.Width / 2 + 2;
            var top = (ancestorGrid.ActualHeight - image.ActualHeight) / 2 - unselectButton.Height / 2 + 2;
            unselectButton.Margin = new Thickness(0, top, left, 0);
        }
    }
}
