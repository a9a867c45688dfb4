/*
 * Abstract ListBox that keeps decoded images only for items whose containers overlap the
 * ScrollViewer's visible area, plus the one item with the largest height-to-width ratio, and
 * unloads the images of every other realized item. HandleVirtualization runs on Loaded, on each
 * ScrollChanged of the inner ScrollViewer, and on each CollectionChanged of an observable
 * ItemsSource. A TargetUpdated for ItemsSource moves the CollectionChanged subscription to the new
 * source. Unloaded detaches the scroll and collection handlers and re-arms Loaded, so the control
 * can be removed and added again. Subclasses supply only the decode width passed to LoadImage.
 */
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Wpf.Views.Helper;

namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// ListBoxの表示アイテムを画面表示に上限を持つようにし、可視化オブジェクトの生成を
    /// 抑えることでメモリの過大消費を抑制する
    /// </summary>
    public abstract class VirtualizationListBox : ListBox
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VirtualizationListBox()
        {
            // The Loaded and Unloaded handlers each remove themselves and re-add the other, so
            // each runs once per load cycle.
            this.Loaded += VirtualizationListBox_Loaded;
            this.Unloaded += VirtualizationListBox_Unloaded;
            // WPF raises TargetUpdated only for bindings with NotifyOnTargetUpdated set, so a
            // replaced ItemsSource is noticed here only when its binding sets that flag.
            this.TargetUpdated += VirtualizationListBox_TargetUpdated;
        }

        /// <summary>
        /// ターゲット更新時イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント情報</param>
        private void VirtualizationListBox_TargetUpdated(object sender, DataTransferEventArgs e)
        {
            // Other bound properties also raise TargetUpdated; only an ItemsSource change needs
            // the collection subscription moved.
            if (e.Property == ItemsSourceProperty)
            {
                UpdateCollectionChangedEvent();
            }
        }

        /// <summary>
        /// コレクション変更イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント情報</param>
        private void VirtualizationListBox_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // A collection change can arrive before Loaded has found the ScrollViewer, so the
            // lookup is retried here; the flag stops later calls from subscribing ScrollChanged a
            // second time.
            if (!this.scrollChangedRegistered)
            {
                this.scrollViewer = this.Descendants<ScrollViewer>().FirstOrDefault();
                if (this.scrollViewer != null)
                {
                    // ドキュメント読み込み中にスクロールバーのMaxが変更された場合に再度バーチャル化調整の処理が入なる
                    this.scrollViewer.ScrollChanged += ScrollViewer_ScrollChanged;
                    this.scrollChangedRegistered = true;
                }
            }
            // Without a ScrollViewer there is no viewport to compare against, so the change is
            // ignored until one is found.
            if (this.scrollViewer != null)
            {
                HandleVirtualization(this, this.scrollViewer, null, this.DecodePixelWidth);
            }
        }

        /// <summary>
        /// ロード時イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント情報</param>
        private void VirtualizationListBox_Loaded(object sender, RoutedEventArgs e)
        {
            this.scrollViewer = this.Descendants<ScrollViewer>().FirstOrDefault();
            if (this.scrollViewer != null)
            {
                this.scrollViewer.ScrollChanged += ScrollViewer_ScrollChanged;
                this.scrollChangedRegistered = true;
                HandleVirtualization(this, this.scrollViewer, null, this.DecodePixelWidth);
            }
            this.UpdateCollectionChangedEvent();
            // Detaching Loaded makes this setup run once until Unloaded re-attaches it; each
            // remove-then-add pair below leaves exactly one subscription even if the handler was
            // already attached.
            this.Loaded -= VirtualizationListBox_Loaded;
            this.TargetUpdated -= VirtualizationListBox_TargetUpdated;
            this.TargetUpdated += VirtualizationListBox_TargetUpdated;
            this.Unloaded -= VirtualizationListBox_Unloaded;
            this.Unloaded += VirtualizationListBox_Unloaded;
        }

        /// <summary>
        /// アンロード時イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント情報</param>
        private void VirtualizationListBox_Unloaded(object sender, RoutedEventArgs e)
        {
            if (this.scrollViewer != null && this.scrollChangedRegistered)
            {
                this.scrollViewer.ScrollChanged -= ScrollViewer_ScrollChanged;
                this.scrollChangedRegistered = false;
            }
            // The field keeps its reference; the next Loaded passes through
            // UpdateCollectionChangedEvent, which subscribes again to the current ItemsSource.
            if (this.collection != null)
            {
                this.collection.CollectionChanged -= VirtualizationListBox_CollectionChanged;
            }
            this.TargetUpdated -= VirtualizationListBox_TargetUpdated;
            this.Unloaded -= VirtualizationListBox_Unloaded;
            this.Loaded -= VirtualizationListBox_Loaded;
            this.Loaded += VirtualizationListBox_Loaded;
        }

        /// <summary>
        /// スクロールビュー スクロール変更時イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント情報</param>
        private void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // The sender is the ScrollViewer this handler was attached to, so its RenderSize sets
            // the viewport for the pass.
            HandleVirtualization(this, (FrameworkElement)sender, e, this.DecodePixelWidth);
        }

        /// <summary>
        /// アイテム仮想化の対応
        /// </summary>
        /// <param name="listBox">リストボックス</param>
        /// <param name="scrollViewer">スクロールビュー</param>
        /// <param name="eventArgs">イベント引数</param>
        /// <param name="decodePixelWidth">画像のデコードに使用する Pixel幅</param>
        private static void HandleVirtualization(ListBox listBox, FrameworkElement scrollViewer, ScrollChangedEventArgs eventArgs, int decodePixelWidth)
        {
            // The viewport in the ScrollViewer's own coordinates; item bounds are transformed into
            // the same space so IntersectsWith can compare them directly.
            var baseRect = new Rect(new Point(0.0, 0.0), scrollViewer.RenderSize);
            var index = 0;
            // Computed over all items once per pass; the chosen item is force-loaded below only
            // when its container has been generated.
            var maxAspectRatioItemIndex = VirtualizationListBox.GetMaxAspectRatioItemIndex(listBox);
            foreach (var item in listBox.Items)
            {
                var imageItem = item as IVirtualizableImageItem;
                // Null for items whose container is not generated. Those are skipped but still
                // advance index.
                var listBoxItem = (FrameworkElement)listBox.ItemContainerGenerator.ContainerFromItem(imageItem);
                if (listBoxItem != null)
                {
                    // 一部のアイテムが大きな画像となるドキュメントの場合、スクロールビュー外にあるアイテムはTransformBoundsに失敗する場合があるので先に項目設定のLayoutを更新しておく
                    listBox.UpdateLayout();
                    // Example: with a viewport 600 high, an item whose transformed bounds start at
                    // y=650 misses it and is unloaded, while one spanning y=550 to 900 intersects
                    // and is loaded.
                    var bounds = listBoxItem.TransformToAncestor(scrollViewer).TransformBounds(new Rect(new Point(0.0, 1.0), listBoxItem.RenderSize));
                    // The item with the largest ratio is loaded wherever it sits and is never
                    // unloaded by this method.
                    if (index == maxAspectRatioItemIndex)
                    {
                        // メモリ不足、ネットワーク経由の場合の遅延を防ぐために最大のアイテムは最初に読み込む
                        if (imageItem.Image == null)
                        {
                            imageItem.LoadImage(decodePixelWidth);
                        }
                    }
                    else if (baseRect.IntersectsWith(bounds))
                    {
                        // Loading only when Image is null keeps scrolling from decoding images
                        // already held; the width comes from the subclass on every pass.
                        if (imageItem.Image == null)
                        {
                            imageItem.LoadImage(decodePixelWidth);
                        }
                    }
                    else
                    {
                        // スクロールビュー外ならば画像の開放を行う
                        imageItem.UnloadImage();
                    }
                }
                // Counts every item, matching the index of GetMaxAspectRatioItemIndex.
                index++;
            }
        }

        /// <summary>
        /// アスペクト比が最大である項目を取得する
        /// </summary>
        /// <param name="listBox">リストボックス</param>
        /// <returns>アスペクト比が最大である項目のインデックス</returns>
        private static int GetMaxAspectRatioItemIndex(ListBox listBox)
        {
            // Starting at 0.0 with a strict greater-than keeps the first item on ties, and returns
            // -1 when every size is empty, so no index matches and nothing is force-loaded.
            // Example: 100x200 (ratio 2.0) then 100x300 (3.0) gives 1.
            var maxAspectRatio = 0.0;
            var maxAspectRatioItemIndex = -1;

            var index = 0;
            foreach (var item in listBox.Items)
            {
                var imageItem = item as IVirtualizableImageItem;
                var imageSize = imageItem.GetImageSize();
                // Items with an empty size are skipped but still counted in index.
                if (!imageSize.isEmpty())
                {
                    // Height over width, so taller pages score higher: a 300-wide, 150-high image
                    // scores 0.5.
                    var aspectRatio = (double)imageSize.Height / (double)imageSize.Width;
                    if (aspectRatio > maxAspectRatio)
                    {
                        maxAspectRatio = aspectRatio;
                        maxAspectRatioItemIndex = index;
                    }
                }
                index++;
            }
            return maxAspectRatioItemIndex;
        }

        /// <summary>
        /// コレクション変更通知への登録を更新する
        /// </summary>
        private void UpdateCollectionChangedEvent()
        {
            // The old source is detached first so a replaced ItemsSource no longer triggers passes
            // for this control.
            if (this.collection != null)
            {
                this.collection.CollectionChanged -= this.VirtualizationListBox_CollectionChanged;
            }
            // A null ItemsSource or one without INotifyCollectionChanged leaves the field null and
            // attaches no collection handler.
            this.collection = this.ItemsSource as INotifyCollectionChanged;
            if (this.collection != null)
            {
                this.collection.CollectionChanged += this.VirtualizationListBox_CollectionChanged;
            }
        }

        /// <summary>
        /// スクロールビュー
        /// </summary>
        private ScrollViewer scrollViewer = null;

        /// <summary>
        /// リストコレクション
        /// </summary>
        private INotifyCollectionChanged collection = null;

        /// <summary>
        /// スクロール変更通知の登録済みフラグ
        /// </summary>
        private bool scrollChangedRegistered = false;

        /// <summary>
        /// 画像のデコードに使用するPixal幅を取得する
        /// </summary>
        protected abstract int DecodePixelWidth { get; }
    }
}
