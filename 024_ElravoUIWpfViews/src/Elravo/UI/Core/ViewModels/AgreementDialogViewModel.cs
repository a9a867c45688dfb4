using System;
using System.Windows.Input;
using MvvmCross.Core.ViewModels;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>Content of the EULA, privacy-policy and EULA-notification dialogs: agree or disagree.</summary>
    public class AgreementDialogViewModel : MvxViewModel
    {
        public AgreementDialogViewModel(int version)
        {
            Version = version;
            AgreeCommand = new MvxCommand<object>(_ => Answered?.Invoke(true));
            DisagreeCommand = new MvxCommand<object>(_ => Answered?.Invoke(false));
        }

        /// <summary>Version of the document asked for.</summary>
        public int Version { get; }

        public ICommand AgreeCommand { get; }

        public ICommand DisagreeCommand { get; }

        /// <summary>Raised with the user's answer.</summary>
        public event Action<bool> Answered;
    }
}
