/*
 * Restricts an attached TextBox to an unsigned integer between Minimum and Maximum. Typing,
 * Backspace or Delete, pasting and dragging text out each build the text the edit would produce
 * and hand it to ValidateText, and a false result cancels the edit. ValidateText may also rewrite
 * the box itself, to Minimum or to the clamped canonical number, so a refused edit can still
 * change the text. OnAttached and OnDetaching must handle the same four handlers.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace TwDsUi.Behavior
{
	/// <summary>
	/// 数字のみ入力OKの挙動
	/// </summary>
	public class TextBoxNumericBehavior : System.Windows.Interactivity.Behavior<TextBox>
	{
		#region プロパティ
		// 最小値
		public static readonly DependencyProperty MinimumProperty =
			DependencyProperty.Register(
				"Minimum",
				typeof( uint ),
				typeof( TextBoxNumericBehavior ),
				new PropertyMetadata( ( uint )0 ) );		// デフォルト値を設定

		public uint Minimum {
			get { return ( uint )GetValue( MinimumProperty ); }
			set { SetValue( MinimumProperty, value ); }
		}

		// 最大値
		public static readonly DependencyProperty MaximumProperty =
			DependencyProperty.Register(
				"Maximum",
				typeof( uint ),
				typeof( TextBoxNumericBehavior ),
				new PropertyMetadata( ( uint )999999999 ) );		// デフォルト値を設定

		public uint Maximum {
			get { return ( uint )GetValue( MaximumProperty ); }
			set { SetValue( MaximumProperty, value ); }
		}
		#endregion

		#region イベントハンドラ
		/// <summary>
		/// イベントのバインド
		/// </summary>
		protected override void OnAttached( ) {
			base.OnAttached( );
			this.AssociatedObject.PreviewTextInput	+= this.PreviewTextInputHandler;  // 入力されたキー（テンキーから入力した場合も含む）
			this.AssociatedObject.PreviewKeyDown	+= this.PreviewKeyDownHandler;    // バックスペースとデリートキー
			DataObject.AddPastingHandler( this.AssociatedObject, this.PastingHandler );				// 貼り付け（クリップボード経由）
			DataObject.AddSettingDataHandler( this.AssociatedObject, this.SettingHandler );			// 貼り付け（メニューから）
		}
		/// <summary>
		/// イベントの解除
		/// </summary>
		protected override void OnDetaching( ) {
			base.OnDetaching( );
			this.AssociatedObject.PreviewTextInput	-= this.PreviewTextInputHandler;
			this.AssociatedObject.PreviewKeyDown	-= this.PreviewKeyDownHandler;
			DataObject.RemovePastingHandler( this.AssociatedObject, this.PastingHandler );
			DataObject.RemoveSettingDataHandler( this.AssociatedObject, this.SettingHandler );
		}

		/// <summary>
		/// キー入力
		/// </summary>
		private void PreviewTextInputHandler( object sender, TextCompositionEventArgs e ) {
			string text;
			// With a selection, the typed text replaces it at SelectionStart; otherwise it goes in
			// at the caret, so "12" with the caret after "1" and "5" typed gives "152".
			var newText = this.RemoveSelectedText( out text )
				              ? text.Insert( AssociatedObject.SelectionStart, e.Text )
				              : AssociatedObject.Text.Insert( AssociatedObject.CaretIndex, e.Text );
			e.Handled = !this.ValidateText( newText );  // e.Handled に true を設定すると入力が無視される
		}

		/// <summary>
		/// バックスペースとデリートキー、スペースキー
		/// </summary>
		private void PreviewKeyDownHandler( object sender, KeyEventArgs e ) {
			string text = null;
			if ( e.Key == Key.Space ) {
				// スペースキーが押された場合は入力を無視する
				e.Handled = true;
			} else if ( e.Key == Key.Back ) {
				// Without a selection, Backspace removes the character before SelectionStart. At
				// position 0 text stays null, which ValidateText rejects, so the key is blocked.
				// Erasing the only digit gives "", which makes ValidateText write Minimum.
				if ( !this.RemoveSelectedText( out text ) && AssociatedObject.SelectionStart > 0 ) {
					text = AssociatedObject.Text.Remove( AssociatedObject.SelectionStart - 1, 1 );
				}
			} else if ( e.Key == Key.Delete ) {
				// At the end of the text nothing follows the caret, so text stays null and the key
				// is blocked.
				if ( !this.RemoveSelectedText( out text ) && AssociatedObject.Text.Length > AssociatedObject.SelectionStart ) {
					text = AssociatedObject.Text.Remove( AssociatedObject.SelectionStart, 1 );
				}
			}
			if ( e.Key == Key.Back || e.Key == Key.Delete ) {
				e.Handled = !this.ValidateText( text );
			}
		}

		/// <summary>
		/// 貼り付け
		/// </summary>
		private void PastingHandler( object sender, DataObjectPastingEventArgs e ) {
			if ( e.DataObject.GetDataPresent( DataFormats.Text ) ) {
				var pastetext = e.DataObject.GetData( DataFormats.Text ).ToString( );
				string text;
				var newText = RemoveSelectedText( out text )
					              ? text.Insert( AssociatedObject.SelectionStart, pastetext )
					              : AssociatedObject.Text.Insert( AssociatedObject.CaretIndex, pastetext );
				// Pasting "abc" fails parsing and is cancelled; pasting "999" with Maximum 500
				// makes ValidateText write "500" and the paste itself is cancelled.
				if ( !ValidateText( newText ) ) {
					e.CancelCommand( );
				}
			} else {
				// プレーンテキスト以外の場合は貼り付けを無視する
				e.CancelCommand( );
			}
		}

		/// <summary>
		/// 貼り付け
		/// </summary>
		private void SettingHandler( object sender, DataObjectSettingDataEventArgs e ) {
			if ( e.IsDragDrop && e.DataObject.GetDataPresent( DataFormats.Text ) ) {
				var pastetext = e.DataObject.GetData( DataFormats.Text ).ToString( );
				if ( pastetext != string.Empty ) {
					// SettingData is raised when the selection is copied or dragged, not pasted.
					// Only a drag can move the text out of the box, so only a drag checks the text
					// that would be left; a copy leaves the box as it is.
					var newText = AssociatedObject.Text.Replace( pastetext, "" );
					e.Handled = !ValidateText( newText );
				}
			}
		}
		#endregion

		#region メソッド
		/// <summary>
		/// テキストを検証する
		/// </summary>
		private bool ValidateText( string text ) {
			// Clearing the box is refused, but Minimum ("0" by default) is written first with the
			// caret after it.
			if ( text == string.Empty ) {
				AssociatedObject.Text = Minimum.ToString( );
				AssociatedObject.SelectionStart = Minimum.ToString( ).Length;
				return false;
			}

			uint newVal;
			// Letters, null and numbers too large for uint fail here and leave the text unchanged.
			if ( !uint.TryParse( text, out newVal ) ) {
				return false;
			}
			// Minimum is applied before Maximum, so if Minimum exceeds Maximum the result is
			// Maximum.
			if ( newVal < Minimum ) newVal = Minimum;
			if ( newVal > Maximum ) newVal = Maximum;

			// Text passes only if it already equals the canonical form of its clamped value.
			// "0050" parses to 50, so the box is rewritten to "50" with the caret at the end and
			// the edit is refused.
			if ( !text.Equals( newVal.ToString( ) ) ) {
				AssociatedObject.Text = newVal.ToString( );
				AssociatedObject.SelectionStart = newVal.ToString( ).Length;
				return false;
			}
			return true;
		}

		/// <summary>
		/// 選択されたテキストを削除する
		/// </summary>
		private bool RemoveSelectedText( out string text ) {
			text = null;

			// Returns false only when nothing is selected; a selection starting at or after the
			// end returns true with text still null.
			if ( AssociatedObject.SelectionLength <= 0 ) {
				return false;
			}

			var textLength = AssociatedObject.Text.Length;
			if ( AssociatedObject.SelectionStart >= textLength ) {
				return true;
			}

			// An overlong selection is clipped to the end of the text, and the shorter length is
			// written back to the TextBox before removal.
			if ( (AssociatedObject.SelectionStart + AssociatedObject.SelectionLength) >= textLength ) {
				AssociatedObject.SelectionLength = textLength - AssociatedObject.SelectionStart;
			}

			text = AssociatedObject.Text.Remove( AssociatedObject.SelectionStart, AssociatedObject.SelectionLength );
			return true;
		}
		#endregion
	}
}
