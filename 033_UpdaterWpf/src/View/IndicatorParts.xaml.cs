using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Updater.Wpf.View
{
    /// <summary>
    /// Interaction logic for IndicatorParts.xaml
    /// </summary>
    public partial class IndicatorParts : UserControl
    {
        /// <summary>
        /// RotationsPerMinuteプロパティ
        /// </summary>
        public static readonly DependencyProperty RotationsPerMinuteProperty =
            DependencyProperty.Register("RotationsPerMinute", typeof(double), typeof(IndicatorParts), new PropertyMetadata(60.0));

        /// <summary>
        /// BarWeightプロパティ
        /// </summary>
        public static readonly DependencyProperty BarWeightProperty =
            DependencyProperty.Register("BarWeight", typeof(double), typeof(IndicatorParts), new PropertyMetadata(3.0));

        // ループアニメーションタイマー
        private readonly DispatcherTimer animationTimer;

        /// <summary>
        /// Gets or sets the rotations per minute.
        /// </summary>
        /// <value>The rotations per minute.</value>
        public double RotationsPerMinute
        {
            get { return (double)this.GetValue(RotationsPerMinuteProperty); }
            set { this.SetValue(RotationsPerMinuteProperty, value); }
        }

        /// <summary>
        /// Gets or sets the bar weight.
        /// </summary>
        /// <value>The bar weight.</value>
        public double BarWeight
        {
            get { return (double)this.GetValue(BarWeightProperty); }
            set { this.SetValue(BarWeightProperty, value); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IndicatorParts"/> class.
        /// </summary>
        public IndicatorParts()
        {
            InitializeComponent();

            // 回転アニメーションタイマー初期化
            this.animationTimer = new DispatcherTimer(DispatcherPriority.Normal, this.Dispatcher);
        }

        /// <summary>
        /// インジケータの初期化
        /// </summary>
        private void StartSpinning()
        {
            // タイマーの初期化
            this.animationTimer.Stop();
            // This is the time in milliseconds for each 30-degree step. The default of 60 gives
            // 6000 / 60 = 100 ms. The int cast truncates, e.g. 7 gives 857 ms.
            this.animationTimer.Interval = new TimeSpan(0, 0, 0, 0, (int)(6 * 1000 / this.RotationsPerMinute));
            // Each start adds one handler and StopSpinning removes one. Starts must alternate with
            // stops, or the angle advances more than once per tick.
            this.animationTimer.Tick += this.HandleAnimationTick;
            this.animationTimer.Start();

            // 本体の表示
            this.Opacity = 1;
        }

        /// <summary>
        /// インジケータ終了処理
        /// </summary>
        private void StopSpinning()
        {
            // タイマー無効化
            this.animationTimer.Stop();
            this.animationTimer.Tick -= this.HandleAnimationTick;

            // 描画を解除
            this.Opacity = 0;
        }

        /// <summary>
        /// タイマー発生毎の描画処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void HandleAnimationTick(object sender, EventArgs e)
        {
            // 表示位置ずらし
            this.SpinnerRotate.Angle = (this.SpinnerRotate.Angle + 30) % 360;
        }

        /// <summary>
        /// IndicatorParts終了処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void HandleCanvasUnloaded(object sender, RoutedEventArgs e)
        {
            // Stops the timer when the control leaves the tree. StopSpinning may then run twice,
            // which does no harm because removing a handler that is not attached does nothing.
            this.StopSpinning();
        }

        /// <summary>
        /// IndicatorParts開始処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">変更イベント引数</param>
        private void HandleVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // デザインモード実行中は何もしない
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                // Keeps the timer from running in the designer.
                return;
            }

            // 可視なら開始
            if ((bool)e.NewValue)
            {
                // NewValue alternates between true and false, which keeps StartSpinning and
                // StopSpinning paired.
                this.StartSpinning();
                return;
            }

            // 不可視であれば終了処理
            this.StopSpinning();
        }
    }
}
