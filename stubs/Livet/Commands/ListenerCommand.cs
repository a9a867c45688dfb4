// Stand-in for Livet's ListenerCommand<T> (the Livet MVVM library is not served by NuGet): an
// ICommand that hands its parameter to an action (026 text-changed, tree selection, debug message).
using System;
using System.Windows.Input;

namespace Livet.Commands
{
    public class ListenerCommand<T> : ICommand
    {
        private readonly Action<T> _execute;
        private readonly Func<bool> _canExecute;

        public ListenerCommand(Action<T> execute, Func<bool> canExecute = null)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute() => _canExecute == null || _canExecute();

        public void Execute(T parameter)
        {
            if (CanExecute())
            {
                _execute(parameter);
            }
        }

        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);

        bool ICommand.CanExecute(object parameter) => CanExecute();

        void ICommand.Execute(object parameter) => Execute(parameter is T value ? value : default(T));
    }
}
