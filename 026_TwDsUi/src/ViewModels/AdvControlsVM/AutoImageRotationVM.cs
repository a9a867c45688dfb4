/*
 * Binds the model's auto rotation settings to a check box and a language combo box. The
 * constructor builds one item per document language, each with a resource-loaded display name and
 * a mapped language ID. It then selects the item whose ID matches the model's AutoRotateLangId.
 * Picking another item writes that item's ID back to the shared advanced-settings model. IsChecked
 * reads and writes the model flag directly.
 */
using System.Linq;
using System.Collections.Generic;

using Livet;
using TwDsUiSample;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    public class AutoImageRotationVM : PageVM
    {
        #region Member variables

        private Models.AdvancedSettingsModel _model;

        #endregion

        #region Binded properties

        public ICollection<ImageRotationItemsVM> ImageRotationItems { get; }

        private int _rotationSelectIndex;
        public int RotationSelectIndex
        {
            get
            {
                return this._rotationSelectIndex;
            }
            set
            {
                if (this._rotationSelectIndex == value)
                {
                    return;
                }
                this._rotationSelectIndex = value;
                // The value must be a valid index into ImageRotationItems, or ElementAt throws
                // ArgumentOutOfRangeException. That happens after the field has already changed
                // but before the model or the notification are updated.
                this._model.AutoRotateLangId = ImageRotationItems.ElementAt(value).LanguageID;
                this.RaisePropertyChanged(()=>RotationSelectIndex);
            }
        }

        public bool IsChecked
        {
            get
            {
                return this._model.AutoRotateIsCK;
            }
            set
            {
                if (this._model.AutoRotateIsCK == value)
                {
                    return;
                }
                this._model.AutoRotateIsCK = value;
                this.RaisePropertyChanged(() => IsChecked);
            }
        }

        public bool AutoRotationIconVisibility
        {
            get
            {
                // The icon shows only while the model reports long paper. The result is read on
                // each get and has no change notification of its own here.
                return _model.IsLongPaper();
            }
        }

        public string PageTitle
        {
            get
            {
                return _model.DocCorrectionString;
            }
        }

        #endregion

        public void Initialize() { }

        public AutoImageRotationVM(Models.AdvancedSettingsModel model)
        {
            this._model = model;

            var rotationItemsVM = new ComboBoxCollection<TwUiIfDefines.DOCUMENTLANGUAGE, ImageRotationItemsVM>(
                enumValue => new ImageRotationItemsVM
                {
                    DisplayName = ResourceLoader.Load(AttributeLoader.ResourceKey(enumValue)),
                    eDocumentLanguage = enumValue,
                    LanguageID = AttributeLoader.MappingId(enumValue)
                }, TwUiIfDefines.DOCUMENTLANGUAGE.ENG);

            this.ImageRotationItems = rotationItemsVM;
            // Sets the field rather than the property, so building the view model neither writes
            // the language back to the model nor raises a notification.
            this._rotationSelectIndex = rotationItemsVM.
                GetIndex(vm => vm.LanguageID == this._model.AutoRotateLangId);
        }
    }
}
