using System.Windows;
using Livet;

namespace TwDsUi.ViewModels
{
    /// <summary>
    /// Data of PresetMsgBox: which question it asks and which buttons it offers.
    /// OVRYesNoCancel: a changed user profile is left (overwrite / discard / cancel).
    /// PresetYesNoCancel: a changed preset is left (save as new profile / discard / cancel).
    /// OVRPreset: Save on a preset that is no user profile (overwrite / save as new profile / cancel).
    /// </summary>
    public class PresetMsgBoxVM : ViewModel
    {
        public enum eMsgBoxStyle { OVRYesNoCancel, PresetYesNoCancel, OVRPreset }

        public eMsgBoxStyle MsgBoxStyle { get; }

        public PresetMsgBoxVM(eMsgBoxStyle style)
        {
            MsgBoxStyle = style;
        }

        public string SavePushMsg => ResourceLoader.Load("MB_CONFIRM_SAVE1");
        public string PresetCloseMsg => ResourceLoader.Load("MB_CONFIRM_SAVE2");
        public string UserCloseMsg => ResourceLoader.Load("MB_CONFIRM_SAVE3");

        public Visibility SavePushMsgVisibility => Show(MsgBoxStyle == eMsgBoxStyle.OVRPreset);
        public Visibility PresetCloseMsgVisibility => Show(MsgBoxStyle == eMsgBoxStyle.PresetYesNoCancel);
        public Visibility UserCloseMsgVisibility => Show(MsgBoxStyle == eMsgBoxStyle.OVRYesNoCancel);

        public Visibility OverWriteVisibility => Show(MsgBoxStyle != eMsgBoxStyle.PresetYesNoCancel);
        public Visibility SavePresetVisibility => Show(MsgBoxStyle != eMsgBoxStyle.OVRYesNoCancel);
        public Visibility DestructionVisibility => Show(MsgBoxStyle != eMsgBoxStyle.OVRPreset);

        public string OverWriteText => ResourceLoader.Load(MsgBoxStyle == eMsgBoxStyle.OVRPreset ? "BTN_SAVEOVERWRITE" : "BTN_YES");
        public string SavePresetText => ResourceLoader.Load(MsgBoxStyle == eMsgBoxStyle.OVRPreset ? "BTN_SAVENEWPROFILE" : "BTN_YES");
        public string DestructionText => ResourceLoader.Load("BTN_NO");
        public string CancelText => ResourceLoader.Load("BTN_CANCEL");

        private static Visibility Show(bool visible) => visible ? Visibility.Visible : Visibility.Collapsed;
    }
}
