/*
 * Maps a 2-in-1 merge page onto the model's ImageMerge: an on switch plus a long or short edge
 * choice. The constructor reads the current merge type into the backing fields without raising.
 * Afterwards each setter writes the combined state to the model through Set2in1 before announcing
 * its change. Initialize is empty.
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
    public class TwoInOneVM : PageVM
    {
		private AdvancedSettingsModel _model;

		private bool _canExcute2in1;

		private bool _isLongEdge;

		private bool _isShortEdge;

		public bool CanExcute2in1
		{
			get
			{
				return this._canExcute2in1;
			}
			set
			{
				bool flag = this._canExcute2in1 == value;
				if (!flag)
				{
					this._canExcute2in1 = value;
					// The model is updated before the change is raised, so anything reacting to
					// this change already sees the new ImageMerge.
					this.Set2in1();
					this.RaisePropertyChanged("CanExcute2in1");
				}
			}
		}

		public bool IsLongEdge
		{
			get
			{
				return this._isLongEdge;
			}
			set
			{
				bool flag = this._isLongEdge == value;
				if (!flag)
				{
					this._isLongEdge = value;
					this.Set2in1();
					this.RaisePropertyChanged("IsLongEdge");
				}
			}
		}

		public bool IsShortEdge
		{
			get
			{
				return this._isShortEdge;
			}
			set
			{
				bool flag = this._isShortEdge == value;
				if (!flag)
				{
					this._isShortEdge = value;
					this.Set2in1();
					this.RaisePropertyChanged("IsShortEdge");
				}
			}
		}

		public string PageTitle
		{
			get
			{
				return _model.FeedControlString;
			}
		}

		public bool IsExclusionEnabled
		{
			get
			{
				// True while the model's autocrop is on.
				return this._model.param.enhanced.autocrop;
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
		}

		public TwoInOneVM(AdvancedSettingsModel model)
		{
			this._model = model;
			// Long edge is true for any merge type other than FRONTPAGEONTOP, and merging is on
			// only for FRONTPAGEONLEFT or FRONTPAGEONTOP. For example, MERGE_NONE gives long edge
			// true, short edge false and merging off.
			this._isLongEdge = !this._model.ImageMerge.Equals(IMAGEMERGETYPE.MERGE_FRONTPAGEONTOP);
			this._isShortEdge = this._model.ImageMerge.Equals(IMAGEMERGETYPE.MERGE_FRONTPAGEONTOP);
			this._canExcute2in1 = (this._model.ImageMerge.Equals(IMAGEMERGETYPE.MERGE_FRONTPAGEONLEFT) || this._model.ImageMerge.Equals(IMAGEMERGETYPE.MERGE_FRONTPAGEONTOP));
		}

		private void Set2in1()
		{
			// Off always writes MERGE_NONE. On writes FRONTPAGEONLEFT for long edge and otherwise
			// FRONTPAGEONTOP, so IsShortEdge itself is never read here.
			bool canExcute2in = this.CanExcute2in1;
			if (canExcute2in)
			{
				bool isLongEdge = this.IsLongEdge;
				if (isLongEdge)
				{
					this._model.ImageMerge = IMAGEMERGETYPE.MERGE_FRONTPAGEONLEFT;
					return;
				}
				this._model.ImageMerge = IMAGEMERGETYPE.MERGE_FRONTPAGEONTOP;
			}
			else
			{
				this._model.ImageMerge = IMAGEMERGETYPE.MERGE_NONE;
			}
		}
    }
}
