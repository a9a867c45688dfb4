// Stand-in for Livet's ViewModelCommand (the Livet MVVM library is not served by NuGet): an ICommand
// that runs an action, optionally guarded by a can-execute function (026 view models' buttons).
using System;
using System.Windows.Input;

namespace Livet.Commands
{
    public class ViewModelCommand : ICommand
    {
        private readonly Action _execute;
        private readonly Func<bool> _canExecute;

        public ViewModelCommand(Action execute, Func<bool> canExecute = null)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute() => _canExecute == null || _canExecute();

        public void Execute()
        {
            if (CanExecute())
            {
                _execute();
            }
        }

        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);

        bool ICommand.CanExecute(object parameter) => CanExecute();

        void ICommand.Execute(object parameter) => Execute();
    }
}
