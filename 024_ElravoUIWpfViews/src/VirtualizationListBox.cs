using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Linq;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Wpf.Views.Helper;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Wpf.Views
{
	/// <summary>
	/// 仮想化に対応したリストボックス
	/// </summary>
	public abstract class VirtualizationListBox
		: ListBox
	{
		/// <summary>
		/// スクロールビューワー
		/// </summary>
		private ScrollViewer scrollViewer;
		/// <summary>
		/// リストボックスのItemSourceのコレクションChanged通知
		/// </summary>
		private INotifyCollectionChanged collection;
		/// <summary>
		/// スクロールイベトに対するイベントハンドラ登録済みか？
		/// </summary>
		private bool scrollChangedRegistered;

		/// <summary>
		/// デコードする際の画像の横幅ピクセル数プロパティ
		/// </summary>
		protected abstract int DecodePixelWidth { get; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public VirtualizationListBox()
		{
			// Loaded and Unloaded each detach themselves and attach the other, so each runs once
			// per load cycle.
			Loaded += VirtualizationListBox_Loaded;
			Unloaded += VirtualizationListBox_Unloaded;
			TargetUpdated += VirtualizationListBox_TargetUpdated;
		}

		/// <summary>
		/// リストボックスのロード完了イベントをハンドルする
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">RoutedEventArgs</param>
		private void VirtualizationListBox_Loaded(object sender, RoutedEventArgs e)
		{
			// The ScrollViewer may not exist yet at first load. In that case CollectionChanged
			// finds it later and does the first image pass.
			scrollViewer = this.Descendants<ScrollViewer>().FirstOrDefault();
			if (scrollViewer != null)
			{
				scrollViewer.ScrollChanged += ScrollViewer_ScrollChanged;
				scrollChangedRegistered = true;
				HandleVirtualization(this, scrollViewer, null, this.DecodePixelWidth);
			}
			UpdateCollectionChangedEvent();
			// Runs once per load; Unloaded attaches it again.
			Loaded -= VirtualizationListBox_Loaded;
			TargetUpdated -= VirtualizationListBox_TargetUpdated;
			TargetUpdated += VirtualizationListBox_TargetUpdated;
			Unloaded -= VirtualizationListBox_Unloaded;
			Unloaded += VirtualizationListBox_Unloaded;
		}

		/// <summary>
		/// リストボックスのアンロード完了イベントをハンドルする
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">RoutedEventArgs</param>
		private void VirtualizationListBox_Unloaded(object sender, RoutedEventArgs e)
		{
			if (scrollViewer != null && scrollChangedRegistered)
			{
				scrollViewer.ScrollChanged -= ScrollViewer_ScrollChanged;
				scrollChangedRegistered = false;
			}

			if (collection != null)
			{
				collection.CollectionChanged -= VirtualizationListBox_CollectionChanged;
			}
			TargetUpdated -= VirtualizationListBox_TargetUpdated;
			Unloaded -= VirtualizationListBox_Unloaded;
			Loaded -= VirtualizationListBox_Loaded;
			Loaded += VirtualizationListBox_Loaded;
		}

		/// <summary>
		/// リストボックスのアイテムソース更新対象が更新されたイベントをハンドルする
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">DataTransferEventArgs</param>
		private void VirtualizationListBox_TargetUpdated(object sender, DataTransferEventArgs e)
		{
			// WPF raises TargetUpdated only for bindings with NotifyOnTargetUpdated set. Without
			// it, a replaced ItemsSource keeps the old collection's subscription.
			if (e.Property == ItemsSourceProperty)
			{
				UpdateCollectionChangedEvent();
			}
		}

		/// <summary>
		/// アイテムソースのリストボックスのアイテムコレクションが変更されたイベントをハンドルする
		/// 初表示時はスクロールビュワーが見つからないので初表示はここで行う
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">NotifyCollectionChangedEventArgs</param>
		private void VirtualizationListBox_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// The flag keeps ScrollChanged from being subscribed twice when the viewer was already
			// found at Loaded.
			if (!scrollChangedRegistered)
			{
				scrollViewer = this.Descendants<ScrollViewer>().FirstOrDefault();
				if (scrollViewer != null)
				{
					scrollViewer.ScrollChanged += ScrollViewer_ScrollChanged;
					scrollChangedRegistered = true;
				}
			}

			if (scrollViewer != null)
			{
				HandleVirtualization(this, scrollViewer, null, this.DecodePixelWidth);
			}
		}

		/// <summary>
		/// スクロールビュワーにスクロールが変更されたイベントをハンドルする
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">ScrollChangedEventArgs</param>
		private void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
		{
			HandleVirtualization(this, (ScrollViewer)sender, e, this.DecodePixelWidth);
		}

		/// <summary>
		/// アイテムソースのコレクション変更時のイベントハンドラ登録を行う
		/// 初表示時はスクロールビュワーが見つからないので初表示はCollectionChangedで行う
		/// </summary>
		private void UpdateCollectionChangedEvent()
		{
			// Unsubscribes from the previous collection first, so a replaced source no longer
			// triggers image passes. An ItemsSource without INotifyCollectionChanged leaves
			// collection null.
			if (collection != null)
			{
				collection.CollectionChanged -= VirtualizationListBox_CollectionChanged;
			}

			collection = ItemsSource as INotifyCollectionChanged;
			if (collection != null)
			{
				collection.CollectionChanged += VirtualizationListBox_CollectionChanged;
			}
		}

		/// <summary>
		/// 表示しているファイルの画像データを読み込み、
		/// 表示していない部分のファイルの画像データをアンロードするメソッド
		/// </summary>
		/// <param name="listBox">リストボックスオブジェクト</param>
		/// <param name="scrollViewer">スクロールビューワーオブジェクト<</param>
		/// <param name="eventArgs">変更イベント</param>
		/// <param name="decodePixelWidth">デコードする際の画像の横幅ピクセル数</param>
		private static void HandleVirtualization(ListBox listBox,
			FrameworkElement scrollViewer, ScrollChangedEventArgs eventArgs,
			int decodePixelWidth)
		{
			var scrollViewerRectangle = new Rect(new Point(0, 0), scrollViewer.RenderSize);
			int i = 0;
			int maxAspectItemIndex = GetMaxAspectRatioItemIndex(listBox);
			foreach (var item in listBox.Items)
			{
				var virtualizableItem = item as IVirtualizableImageItem;
				// ContainerFromItem returns null for items with no generated container. Those
				// items are skipped; i still counts every item, as the pinned index does.
				var container = (FrameworkElement)listBox.ItemContainerGenerator.ContainerFromItem(virtualizableItem);
				if (container != null)
				{
					// Forces layout so RenderSize and the transform reflect the current scroll
					// position.
					listBox.UpdateLayout();
					// The item rect is moved down one pixel. An item whose top sits exactly on the
					// viewport's bottom edge then does not count as intersecting.
					Rect virtualizableItemRectangle = container.TransformToAncestor(scrollViewer).TransformBounds(new Rect(new Point(0, 1), container.RenderSize));
					// The item with the largest aspect ratio is loaded even off screen and is
					// never unloaded here.
					if (i == maxAspectItemIndex)
					{
						if (virtualizableItem.Image == null)
						{
							virtualizableItem.LoadImage(decodePixelWidth);
						}
					}
					else if (scrollViewerRectangle.IntersectsWith(virtualizableItemRectangle))
					{
						// Loading only when Image is null keeps an item from being decoded again
						// on every scroll.
						if (virtualizableItem.Image == null)
						{
							virtualizableItem.LoadImage(decodePixelWidth);
						}
					}
					else
					{
						virtualizableItem.UnloadImage();
					}
				}
				i++;
			}
		}

		/// <summary>
		/// もっともアスペクト比の大きなアイテムインデックスを取得する
		/// </summary>
		/// <param name="listBox">リストボックスオブジェクト</param>
		/// <returns>もっともアスペクト比の大きなアイテムインデックス</returns>
		private static int GetMaxAspectRatioItemIndex(ListBox listBox)
		{
			// Ratio is height/width. An 800x1200 (w x h) page gives 1.5 and beats a 1200x800 page
			// at 0.67. Ties keep the first item.
			double maxAspectRatio = 0f;
			int maxAspectRatioIndex = -1;
			int itemIndex = 0;

			foreach (var item in listBox.Items)
			{
				// Every item is expected to implement IVirtualizableImageItem.
				var imageSize = (item as IVirtualizableImageItem).GetImageSize();
				if (!imageSize.isEmpty())
				{
					var aspect = (double)imageSize.Height / imageSize.Width;
					if (aspect > maxAspectRatio)
					{
						maxAspectRatio = aspect;
						maxAspectRatioIndex = itemIndex;
					}
				}
				// Items with an empty size are never chosen. Returns -1 when no item has a
				// size, and then no item is pinned.
				itemIndex++;
			}
			return maxAspectRatioIndex;
		}
	}
}
