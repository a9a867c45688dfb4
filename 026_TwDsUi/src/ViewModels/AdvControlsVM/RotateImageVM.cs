/*
 * Drives two combo boxes for image rotation. Choosing an orientation sets either the model's
 * AutoRotateIsCK flag or its RotateImageAngle. Choosing a document language sets AutoRotateLangId.
 * The constructor builds both lists and their start indices from the model by writing backing
 * fields, so nothing is raised or written back. A listener on AutoRotateIsCK then keeps the
 * language box's enabled state in step, but only when the device supports both autoRotate and
 * rotateImage. Initialize is empty.
 */
using Livet.EventListeners;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using TwDsUi.Models;
using TwDsUi.Views.AdvControls;
using TwDsUiSample;
using static TwDsUiSample.TwUiIfDefines;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    [ExcludeFromCodeCoverage]
    public class RotateImageVM : PageVM
    {
        private AdvancedSettingsModel _model;

        private PropertyChangedEventListener _listener;

        private int _rotateImageSelectIndex;

        private int _autoRotationLangIndex;

        private bool _isAutoRotationLangEnabled;

        public ICollection<RotateImageItemsVM> RotateImageItems { get; private set; }

        public int RotateImageSelectIndex
        {
            get
            {
                return _rotateImageSelectIndex;
            }
            set
            {
                // An equal index returns early, so reselecting the same entry does not rewrite the
                // model.
                if (_rotateImageSelectIndex == value)
                {
                    return;
                }
                _rotateImageSelectIndex = value;
                RaisePropertyChanged(() => RotateImageSelectIndex);
                // An index outside the list makes ElementAt throw. Choosing AUTO sets only
                // AutoRotateIsCK and leaves RotateImageAngle unchanged. Any other entry clears the
                // flag and copies its mapped angle id.
                if (RotateImageItems.ElementAt(value).OrientationItems == ORIENTATION.AUTO)
                {
                    // If the model raises a change for AutoRotateIsCK, the constructor's listener
                    // updates IsAutoRotationLangEnabled.
                    _model.AutoRotateIsCK = true;
                    return;
                }
                _model.AutoRotateIsCK = false;
                _model.RotateImageAngle = RotateImageItems.ElementAt(value).RotateImageIndex;
            }
        }

        public ICollection<ImageRotationItemsVM> AutoRotationLangItems { get; private set; }

        public int AutoRotationLangIndex
        {
            get
            {
                return _autoRotationLangIndex;
            }
            set
            {
                if (_autoRotationLangIndex == value)
                {
                    return;
                }
                _autoRotationLangIndex = value;
                RaisePropertyChanged(() => AutoRotationLangIndex);
                // Reads the field just stored, so the newly chosen item's LanguageID goes to the
                // model.
                _model.AutoRotateLangId = AutoRotationLangItems.ElementAt(_autoRotationLangIndex).LanguageID;
            }
        }

        public bool IsAutoRotationLangEnabled
        {
            get
            {
                return _isAutoRotationLangEnabled;
            }
            set
            {
                if (_isAutoRotationLangEnabled != value)
                {
                    _isAutoRotationLangEnabled = value;
                    RaisePropertyChanged(() => IsAutoRotationLangEnabled);
                }
            }
        }

        public bool IsAutoRotationLangVisible
        {
            get
            {
                // Visibility follows only the autoRotate capability, while enabling also depends
                // on AUTO being chosen.
                return _model.DevCaps.autoRotate;
            }
        }

        public string PageTitle
        {
            get
            {
                return _model.DocCorrectionString;
            }
        }

        public void Initialize() { }

        public RotateImageVM(AdvancedSettingsModel model)
        {
            _model = model;
            // The lists are built before the listener is attached, and their start indices are
            // written to fields only, so construction causes no model writes.
            InitRotationComboBox();
            InitAutoRotationLangItemsComboBox();
            PropertyChangedEventListener listener = new PropertyChangedEventListener(_model);
            listener.Add(() => _model.AutoRotateIsCK, delegate
            {
                CanExcuteAutoRotation();
            });
            _listener = listener;
        }

        private void InitRotationComboBox()
        {
            // Each item pairs an ORIENTATION value with its resource-key display name and mapped
            // angle id. ROT_0 and CanSelect are passed to the collection together with the item
            // factory.
            ComboBoxCollection<ORIENTATION, RotateImageItemsVM> comboBoxCollection = new ComboBoxCollection<ORIENTATION, RotateImageItemsVM>((ORIENTATION enumValue) => new RotateImageItemsVM
            {
                DisplayName = ResourceLoader.Load(AttributeLoader.ResourceKey(enumValue)),
                OrientationItems = enumValue,
                RotateImageIndex = AttributeLoader.MappingId(enumValue)
            }, ORIENTATION.ROT_0, CanSelect);
            RotateImageItems = comboBoxCollection;
            // The start index is the AUTO entry when auto rotation is checked. Otherwise it is the
            // entry whose mapped id equals the model's current angle.
            if (_model.AutoRotateIsCK)
            {
                _rotateImageSelectIndex = comboBoxCollection.GetIndex((RotateImageItemsVM vm) => vm.OrientationItems.Equals(ORIENTATION.AUTO));
            }
            else
            {
                _rotateImageSelectIndex = comboBoxCollection.GetIndex((RotateImageItemsVM vm) => vm.RotateImageIndex.Equals(_model.RotateImageAngle));
            }
        }

        private void InitAutoRotationLangItemsComboBox()
        {
            ComboBoxCollection<DOCUMENTLANGUAGE, ImageRotationItemsVM> comboBoxCollection = new ComboBoxCollection<DOCUMENTLANGUAGE, ImageRotationItemsVM>((DOCUMENTLANGUAGE enumValue) => new ImageRotationItemsVM
            {
                DisplayName = ResourceLoader.Load(AttributeLoader.ResourceKey(enumValue)),
                LanguageID = AttributeLoader.MappingId(enumValue),
                eDocumentLanguage = enumValue
            }, DOCUMENTLANGUAGE.ENG);
            AutoRotationLangItems = comboBoxCollection;
            // The language index is matched by LanguageID. The enabled state starts as
            // AutoRotateIsCK directly, while later updates go through the capability check in
            // CanExcuteAutoRotation.
            _autoRotationLangIndex = comboBoxCollection.GetIndex((ImageRotationItemsVM vm) => vm.LanguageID.Equals(_model.AutoRotateLangId));
            _isAutoRotationLangEnabled = _model.AutoRotateIsCK;
        }

        private void CanExcuteAutoRotation()
        {
            // Without both the autoRotate and rotateImage capabilities, the enabled state is left
            // as it was.
            if (_model.DevCaps.autoRotate && _model.DevCaps.rotateImage)
            {
                IsAutoRotationLangEnabled = _model.AutoRotateIsCK;
            }
        }

        private bool CanSelect(ORIENTATION e)
        {
            // AUTO is selectable only when the device reports autoRotate, and every other
            // orientation is always selectable.
            return _model.DevCaps.autoRotate || e != ORIENTATION.AUTO;
        }
    }
}
