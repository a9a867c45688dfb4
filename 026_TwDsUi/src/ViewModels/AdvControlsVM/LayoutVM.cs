/*
 * Exposes the image merge (2-in-1) and divide (1-to-2) layout choices of an AdvancedSettingsModel
 * as four bool flags, plus a none flag, for the view. Two listeners keep the view and the model in
 * step. A model change to ImageMerge or ImageDivide re-reads the flags through Get2in1 or Get1to2.
 * A change to any flag writes back through Set2in1 or Set1to2. If the model raises a change for
 * that write, the flags are re-read, and the equal-value check in each setter ends the round trip
 * after one pass. The constructor only wires the listeners, so Initialize must run to fill the
 * flags and IsNone from the model.
 */
using Livet;
using Livet.EventListeners;
using System.Diagnostics.CodeAnalysis;
using TwDsUi.Models;
using TwDsUi.Views.AdvControls;
using TwDsUiSample;
using static TwDsUiSample.TwUiIfDefines;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    [ExcludeFromCodeCoverage]
	public class LayoutVM : PageVM
    {
		private AdvancedSettingsModel _model;

		private PropertyChangedEventListener _listenerModel;

		private PropertyChangedEventListener _listenerView;

		/// <summary>
		/// Starts true. Initialize replaces it with whether both merge and divide are at their none
		/// values. Later flag changes do not update it.
		/// </summary>
		private bool _isNone = true;

		private bool _is2in1LongEdge;

		private bool _is2in1ShortEdge;

		/// <summary>
		/// Starts false like the other divide flag, so Initialize sets the divide flags from the model alone.
		/// </summary>
		private bool _is1to2LongEdge;

		private bool _is1to2ShortEdge;

		public bool IsNone
		{
			get
			{
				return _isNone;
			}
			set
			{
				// Only a real change is stored and announced. This equality stop is what ends the
				// flag-to-model-to-flag round trip.
				bool flag = _isNone == value;
				if (!flag)
				{
					_isNone = value;
					RaisePropertyChanged("IsNone");
				}
			}
		}

		public bool Is2in1LongEdge
		{
			get
			{
				return _is2in1LongEdge;
			}
			set
			{
				bool flag = _is2in1LongEdge == value;
				if (!flag)
				{
					_is2in1LongEdge = value;
					RaisePropertyChanged("Is2in1LongEdge");
				}
			}
		}

		public bool Is2in1ShortEdge
		{
			get
			{
				return _is2in1ShortEdge;
			}
			set
			{
				bool flag = _is2in1ShortEdge == value;
				if (!flag)
				{
					_is2in1ShortEdge = value;
					RaisePropertyChanged("Is2in1ShortEdge");
				}
			}
		}

		public bool Is1to2LongEdge
		{
			get
			{
				return _is1to2LongEdge;
			}
			set
			{
				bool flag = _is1to2LongEdge == value;
				if (!flag)
				{
					_is1to2LongEdge = value;
					RaisePropertyChanged("Is1to2LongEdge");
				}
			}
		}

		public bool Is1to2ShortEdge
		{
			get
			{
				return _is1to2ShortEdge;
			}
			set
			{
				bool flag = _is1to2ShortEdge == value;
				if (!flag)
				{
					_is1to2ShortEdge = value;
					RaisePropertyChanged("Is1to2ShortEdge");
				}
			}
		}

		/// <summary>
		/// Shares the feed-control heading text held by the model.
		/// </summary>
		public string PageTitle
		{
			get
			{
				return _model.FeedControlString;
			}
		}

		public string ImageMergeLongEdge
		{
			get
			{
				// Built as the 2-in-1 label, a colon, then the long-edge label. The other three
				// captions follow the same pattern with the 1-to-2 and short-edge keys.
				return ResourceLoader.Load("FUNC_2IN1") + ":" + ResourceLoader.Load("FUNC_LAYOUT_LONG");
			}
		}

		public string ImageMergeShortEdge
		{
			get
			{
				return ResourceLoader.Load("FUNC_2IN1") + ":" + ResourceLoader.Load("FUNC_LAYOUT_SHORT");
			}
		}

		public string ImageDivideLongEdge
		{
			get
			{
				return ResourceLoader.Load("FUNC_1TO2") + ":" + ResourceLoader.Load("FUNC_LAYOUT_LONG");
			}
		}

		public string ImageDivideShortEdge
		{
			get
			{
				return ResourceLoader.Load("FUNC_1TO2") + ":" + ResourceLoader.Load("FUNC_LAYOUT_SHORT");
			}
		}

		public bool IsExclusionEnabled
		{
			get
			{
				// True while the model's autocrop is on. The tool tip below names auto-crop as the
				// exclusive function.
				return _model.param.enhanced.autocrop;
			}
		}

		public string ExclusiveToolTip
		{
			get
			{
				return ResourceLoader.Load("INFO_EXCLUSIVE1") + "\n" + ResourceLoader.Load("FUNC_AUTOCROP");
			}
		}

		public void Initialize()
		{
            // IsNone is true only when divide is DIVIDE_NONE and merge is MERGE_NONE. For example,
            // MERGE_FRONTPAGEONTOP with DIVIDE_NONE gives Is2in1ShortEdge true and IsNone false.
            Get2in1();
            Get1to2();
            IsNone = (_model.ImageDivide == IMAGEDIVIDETYPE.DIVIDE_NONE && _model.ImageMerge == IMAGEMERGETYPE.MERGE_NONE);
		}

		public LayoutVM(AdvancedSettingsModel model)
		{
            _model = model;
            // Model-to-view direction: a change to ImageMerge or ImageDivide refreshes the
            // matching flag pair.
            _listenerModel = new PropertyChangedEventListener(_model);
            _listenerModel.Add("ImageMerge", delegate
            {
                Get2in1();
            });
            _listenerModel.Add("ImageDivide", delegate
            {
                Get1to2();
            });
            // View-to-model direction: this listener watches the VM's own PropertyChanged. Each
            // flag setter's RaisePropertyChanged therefore triggers the write-back, and assigning
            // a backing field directly would skip it.
            _listenerView = new PropertyChangedEventListener(this);
            _listenerView.Add("Is2in1LongEdge", delegate
            {
                Set2in1();
            });
            _listenerView.Add("Is2in1ShortEdge", delegate
            {
                Set2in1();
            });
            _listenerView.Add("Is1to2LongEdge", delegate
            {
                Set1to2();
            });
            _listenerView.Add("Is1to2ShortEdge", delegate
            {
                Set1to2();
            });
        }

		private void Get2in1()
		{
            // FRONTPAGEONLEFT maps to long edge, FRONTPAGEONTOP maps to short edge, and any other
            // value clears both. The two set branches raise only their own flag and leave the
            // other as it is.
            switch (_model.ImageMerge)
            {
                case IMAGEMERGETYPE.MERGE_FRONTPAGEONLEFT:
                    Is2in1LongEdge = true;
                    break;
                case IMAGEMERGETYPE.MERGE_FRONTPAGEONTOP:
                    Is2in1ShortEdge = true;
                    break;
                default:
                    Is2in1LongEdge = false;
                    Is2in1ShortEdge = false;
                    break;
            }
        }

		private void Get1to2()
		{
            // DIVIDE_LEFTRIGHT maps to long edge, DIVIDE_TOPBOTTOM maps to short edge, and any
            // other value clears both flags.
            switch (_model.ImageDivide)
            {
                case IMAGEDIVIDETYPE.DIVIDE_LEFTRIGHT:
                    Is1to2LongEdge = true;
                    break;
                case IMAGEDIVIDETYPE.DIVIDE_TOPBOTTOM:
                    Is1to2ShortEdge = true;
                    break;
                default:
                    Is1to2LongEdge = false;
                    Is1to2ShortEdge = false;
                    break;
            }
        }

		private void Set2in1()
		{
            // Long edge wins if both flags are true, and with neither flag set the merge becomes
            // MERGE_NONE. For example, long false and short true gives MERGE_FRONTPAGEONTOP.
            if (Is2in1LongEdge)
            {
                _model.ImageMerge = IMAGEMERGETYPE.MERGE_FRONTPAGEONLEFT;
            }
            else if (Is2in1ShortEdge)
            {
                _model.ImageMerge = IMAGEMERGETYPE.MERGE_FRONTPAGEONTOP;
            }
            else
            {
                _model.ImageMerge = IMAGEMERGETYPE.MERGE_NONE;
            }
        }

		private void Set1to2()
		{
            // Same precedence as merge: long edge gives DIVIDE_LEFTRIGHT, else short edge gives
            // DIVIDE_TOPBOTTOM, else DIVIDE_NONE.
            if (Is1to2LongEdge)
            {
                _model.ImageDivide = IMAGEDIVIDETYPE.DIVIDE_LEFTRIGHT;
            }
            else if (Is1to2ShortEdge)
            {
                _model.ImageDivide = IMAGEDIVIDETYPE.DIVIDE_TOPBOTTOM;
            }
            else
            {
                _model.ImageDivide = IMAGEDIVIDETYPE.DIVIDE_NONE;
            }
        }
    }
}
