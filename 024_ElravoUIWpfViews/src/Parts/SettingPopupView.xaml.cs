/*
 * Builds the balloon-shaped background of a setting popup when the view loads. On Loaded it finds
 * which Button of the surrounding ListBox owns the popup and sizes the balloon from the bound
 * SettingDisplayObject's parameter list. It then asks BalloonManager for path strings for three
 * shapes: a white body, a blurred gray shadow and an invisible full-size backing shape. Each shape
 * goes into its own panel. For indexes 0 to 3 it also centers the popup under the button and
 * routes placement through BottomPlacePopup. ParameterSelectedCommand lets a command be bound in
 * from outside.
 */
using MediaColor = System.Windows.Media.Color;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Shapes;
using Elravo.UI.Wpf.Views.Helper;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Wpf.Views.Parts
{
    /// <summary>
    /// SettingPopupView.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingPopupView
    {
        /// <summary>
        /// Width of one parameter button; the non-text popup widths and the centering offset are
        /// derived from it.
        /// </summary>
        private static readonly double parameterButtonWidth = 164;
        /// <summary>
        /// Padding added on each side of the button row in the non-text popup widths.
        /// </summary>
        private static readonly double sideMargin = 8;

        #region Dependency Properties  & Constructor

        public ICommand ParameterSelectedCommand
        {
            get { return (ICommand)GetValue(ParameterSelectedCommandProperty); }

            set { SetValue(ParameterSelectedCommandProperty, value); }
        }

        /// <summary>
        /// The property is registered under a literal name, which must stay equal to the CLR
        /// property name for bindings to resolve it; the default is null.
        /// </summary>
        public static readonly DependencyProperty ParameterSelectedCommandProperty =
            DependencyProperty.Register("ParameterSelectedCommand", typeof(ICommand), typeof(SettingPopupView),
                new UIPropertyMetadata(null));

        public SettingPopupView()
        {
            InitializeComponent();
            // Loaded can fire again whenever the view re-enters the tree, and this handler is
            // never detached, so UserControl_Loaded must guard against drawing twice.
            Loaded += UserControl_Loaded;
        }

        #endregion Dependency Properties  & Constructor 

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Buttonのポップアップの場合
            int buttonIndex = GetIndexOfListBox();
            // DownBalloonView is made visible on every load, before either early exit.
            DownBalloonView.Visibility = Visibility.Visible;
            // Paths are built only when PopupPath has no Path children yet; on later loads they
            // are already there, and adding them again would stack duplicate shapes.
            if ((this.PopupPath.Children<Path>()).Count() == 0)
            {

                // Without a SettingDisplayObject as DataContext there is no parameter list to size
                // from, so nothing is drawn.
                var settingDisplayObject = DataContext as SettingDisplayObject;
                if (settingDisplayObject == null)
                {
                    return;
                }
                SetPopupPath(buttonIndex, settingDisplayObject);
            }

        }

        /// <summary>
        /// Returns the owning Button's position among all Buttons under the ListBox, in the
        /// traversal order of the Descendants helper. The Button is searched in the logical tree,
        /// and the ListBox is searched in the visual tree starting from that Button. The result is
        /// 0 when either one is null.
        /// </summary>
        private int GetIndexOfListBox()
        {
            var button = this.FindLogicalAncestor<Button>();
            var listBox = button.FindVisualAncestor<ListBox>();
            if (button == null || listBox == null)
            {
                return 0;
            }
            return listBox
                .Descendants<Button>()
                .Select((obj, ix) => new { obj, ix })
                .FirstOrDefault(o => o.obj == button)
                .ix;
        }

        /// <summary>
        /// The text layout is chosen when the first parameter is TEXT or when there are more than
        /// three parameters. First() requires at least one parameter.
        /// </summary>
        private bool IsTextListBox(SettingDisplayObject settingDisplayObject)
        {
            return settingDisplayObject.SettingParameterDisplayObjectCollection.First().SettingType == SettingType.TEXT ||
                   settingDisplayObject.SettingParameterDisplayObjectCollection.Count > 3;
        }

        /// <summary>
        /// ポップアップの三角を右中央にセットする
        /// </summary>
        /// <param name="index"></param>
        /// <param name="settingDisplayObject"></param>
        private void SetPopupPath(int index, SettingDisplayObject settingDisplayObject)
        {
            // パスを貼り付け
            var popup = GetPopupObject();
            var balloonManager = new BalloonManager();
            var pathBase = new Path();
            var triangleWidth = 1.0;
            double popupWidth;
            double popupShadowWidth;
            double popupHeight;
            double triangleHeight;
            var shadowMargin = 2.0;
            double popupWithShadowWidth;
            double popupWithShadowHeight;
            double triangleTopLeftPosition;
            double triangleTopSpace;
            Geometry popupPath;
            Geometry basePath;
            // Each of the three branches below fixes the body width and height, plus
            // triangleHeight, which is the body height plus the 2-unit shadow margin and sizes the
            // shadow shape.
            int parameterCount = settingDisplayObject.SettingParameterDisplayObjectCollection.Count;
            if (IsTextListBox(settingDisplayObject))
            {
                // Text lists have a fixed width of 260 and grow 25 per row; for example, four rows
                // give 38 + 100 = 138 high, and 140 with the shadow margin.
                popupWidth = 260;
                popupShadowWidth = 260;
                var buttonHeight = 25;
                popupHeight = 38 + buttonHeight * parameterCount;
                triangleHeight = popupHeight + shadowMargin;
            }
            else if (parameterCount <= 2)
            {
                // Zero to two non-text parameters give a width that holds two buttons: 164 * 2 + 8
                // * 2 = 344, plus two shadow sizes, with a fixed height of 113.
                popupWidth = parameterButtonWidth * 2 + sideMargin * 2 + BalloonManager.ShadowSize * 2;
                popupShadowWidth = popupWidth;
                popupHeight = 113; // プルダウン選択するのポップアップの決定値
                triangleHeight = popupHeight + shadowMargin;
            }
            else
            {
                // Only exactly three non-text parameters reach this branch, because more than
                // three take the text branch; the width holds three buttons, which is 508 plus two
                // shadow sizes.
                popupWidth = parameterButtonWidth * 3 + sideMargin * 2 + BalloonManager.ShadowSize * 2;
                popupShadowWidth = popupWidth;
                popupHeight = 113; // プルダウン選択するのポップアップの決定値
                triangleHeight = popupHeight + shadowMargin;
            }
            // The outer box adds 4 to the width, and 15 to the height for the triangle's step; a
            // 260-wide text popup with four rows becomes 264 x 155.
            popupWithShadowWidth = popupShadowWidth + 4;
            popupWithShadowHeight = triangleHeight + 15; // 三角の段差の高さ
            // popupShadowWidth equals popupWidth in every branch, so both insets come to (w + 4 -
            // w) / 2 = 2, which centers the inner shapes in the outer box.
            triangleTopLeftPosition = (popupWithShadowWidth - popupWidth) / 2;
            triangleTopSpace = (popupWithShadowWidth - popupShadowWidth) / 2;
            // basePath spans the whole outer box and later becomes the transparent backing shape.
            basePath = Geometry.Parse(balloonManager.GetBaseBody(popupWithShadowWidth, popupWithShadowHeight));
            // The four indexed cases are identical: each centers the popup on the button, places
            // it through BottomPlacePopup and draws an upward triangle at the middle. The shadow
            // shape uses triangleHeight, so it is 2 units taller than the body.
            switch (index)
            {
                case 0:
                    // Example: a 264-wide outer box gives -(132 - 82) = -50, which shifts the
                    // popup left so its center lines up with the center of the 164-wide button.
                    popup.HorizontalOffset = GetPopupCenterHorizontalOffset(popupWithShadowWidth);
                    popup.CustomPopupPlacementCallback = this.BottomPlacePopup;
                    // Custom mode makes WPF call CustomPopupPlacementCallback to obtain the
                    // position.
                    popup.Placement = PlacementMode.Custom;
                    popupPath = Geometry.Parse(balloonManager.GetPopupPathData(popupShadowWidth, triangleHeight, TriangleDirection.Up, GetTriangleCenterHorizontalOffset(popupShadowWidth), triangleWidth, triangleTopSpace));
                    pathBase.Data = Geometry.Parse(balloonManager.GetPopupPathData(popupWidth, popupHeight, TriangleDirection.Up, GetTriangleCenterHorizontalOffset(popupWidth), triangleWidth, triangleTopLeftPosition));
                    break;
                case 1:
                    popup.HorizontalOffset = GetPopupCenterHorizontalOffset(popupWithShadowWidth);
                    popup.CustomPopupPlacementCallback = this.BottomPlacePopup;
                    popup.Placement = PlacementMode.Custom;
                    popupPath = Geometry.Parse(balloonManager.GetPopupPathData(popupShadowWidth, triangleHeight, TriangleDirection.Up, GetTriangleCenterHorizontalOffset(popupShadowWidth), triangleWidth, triangleTopSpace));
                    pathBase.Data = Geometry.Parse(balloonManager.GetPopupPathData(popupWidth, popupHeight, TriangleDirection.Up, GetTriangleCenterHorizontalOffset(popupWidth), triangleWidth, triangleTopLeftPosition));
                    break;
                case 2:
                    popup.HorizontalOffset = GetPopupCenterHorizontalOffset(popupWithShadowWidth);
                    popup.CustomPopupPlacementCallback = this.BottomPlacePopup;
                    popup.Placement = PlacementMode.Custom;
                    popupPath = Geometry.Parse(balloonManager.GetPopupPathData(popupShadowWidth, triangleHeight, TriangleDirection.Up, GetTriangleCenterHorizontalOffset(popupShadowWidth), triangleWidth, triangleTopSpace));
                    pathBase.Data = Geometry.Parse(balloonManager.GetPopupPathData(popupWidth, popupHeight, TriangleDirection.Up, GetTriangleCenterHorizontalOffset(popupWidth), triangleWidth, triangleTopLeftPosition));
                    break;
                case 3:
                    popup.HorizontalOffset = GetPopupCenterHorizontalOffset(popupWithShadowWidth);
                    popup.CustomPopupPlacementCallback = this.BottomPlacePopup;
                    popup.Placement = PlacementMode.Custom;
                    popupPath = Geometry.Parse(balloonManager.GetPopupPathData(popupShadowWidth, triangleHeight, TriangleDirection.Up, GetTriangleCenterHorizontalOffset(popupShadowWidth), triangleWidth, triangleTopSpace));
                    pathBase.Data = Geometry.Parse(balloonManager.GetPopupPathData(popupWidth, popupHeight, TriangleDirection.Up, GetTriangleCenterHorizontalOffset(popupWidth), triangleWidth, triangleTopLeftPosition));
                    break;
                // Index 4 and above leave the popup placement unchanged and assign no geometry, so
                // the shadow's Data is null and the body path is added without data.
                default:
                    popupPath = null;
                    break;
            }
            // The body has a white fill and a stroke thickness of 0, so the gray stroke brush does
            // not show.
            pathBase.Fill = Brushes.White;
            pathBase.Stroke = Brushes.Gray;
            pathBase.StrokeThickness = 0;
            PopupPath.Children.Add(pathBase);
            // The shadow is a gray copy of the slightly taller shape, softened by a Gaussian blur
            // with radius 6, and sits in its own panel.
            var shadow = new Path();
            shadow.Fill = Brushes.Gray;
            shadow.Data = popupPath;
            var effect = new BlurEffect();
            effect.Radius = 6;
            effect.KernelType = KernelType.Gaussian;
            shadow.Effect = effect;
            PopupPathShadow.Children.Add(shadow);
            // The backing shape covers the full outer box with Opacity 0; it is invisible, but
            // because it has a fill it still takes part in hit testing.
            var popupTopBackGround = new Path();
            popupTopBackGround.Data = basePath;
            popupTopBackGround.Opacity = 0;
            popupTopBackGround.Fill = Brushes.Silver;
            PopupBase.Children.Add(popupTopBackGround);
        }

        /// <summary>
        /// Shifts a popup of the given width so its center sits over a parameterButtonWidth-wide
        /// target; the result is negative when the popup is wider than the button.
        /// </summary>
        private double GetPopupCenterHorizontalOffset(double popupWidth)
        {
            return 0 - (popupWidth / 2 - parameterButtonWidth / 2);
        }

        private double GetPopupLeftHorizontalOffset(double popupWidth)
        {
            return 0 - (popupWidth - parameterButtonWidth);
        }

        /// <summary>
        /// Puts the triangle tip at half the given width, which is the horizontal middle of the
        /// shape.
        /// </summary>
        private double GetTriangleCenterHorizontalOffset(double popupWidth)
        {
            return popupWidth / 2;
        }

        private double GetTriangleRightHorizontalOffset(double popupWidth)
        {
            return popupWidth - parameterButtonWidth / 2;
        }

        /// <summary>
        /// Returns the nearest Popup among the logical ancestors; SetPopupPath sets properties on
        /// it, so the view must sit inside one.
        /// </summary>
        private Popup GetPopupObject()
        {
            return this.FindLogicalAncestor<Popup>();
        }

        /// <summary>
        /// Puts the popup's top-left corner at the target's bottom-left (y = target height). The
        /// vertical primary axis is the axis WPF shifts along if the popup would leave the screen.
        /// The offset argument is not used.
        /// </summary>
        private CustomPopupPlacement[] BottomPlacePopup(
            System.Windows.Size popupSize, System.Windows.Size targetSize,
            System.Windows.Point offset)
        {
            CustomPopupPlacement gap = new CustomPopupPlacement(
                new System.Windows.Point(0, targetSize.Height),
                PopupPrimaryAxis.Vertical);

            return new CustomPopupPlacement[] {
            gap
        };
        }

        private CustomPopupPlacement[] TopPlacePopup(
            System.Windows.Size popupSize, System.Windows.Size targetSize,
            System.Windows.Point offset)
        {
            CustomPopupPlacement gap = new CustomPopupPlacement(
                new System.Windows.Point(0, -popupSize.Height),
                PopupPrimaryAxis.Vertical);

            return new CustomPopupPlacement[] {
            gap
        };
        }
    }
}
