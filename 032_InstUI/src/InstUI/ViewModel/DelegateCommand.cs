/*
 * Wraps delegates as WPF ICommand objects: one kind ignores the command parameter, and a generic
 * kind casts the parameter to T before passing it on. Each instance stores an execute delegate and
 * a can-execute predicate given at construction. The one-argument constructors supply a predicate
 * that returns true. The explicit ICommand members forward to the public CanExecute and Execute,
 * so code can also call those directly without a parameter object. WPF's CommandManager drives
 * re-evaluation of can-execute; there is no per-command event here.
 */
using System;
using System.Diagnostics;
using System.Windows.Input;

namespace InstUI.ViewModel
{
    #region DelegateCommand(引数なし)

    /// <summary>
    /// 引数を処理しないDelegateCommand
    /// </summary>
    public sealed class DelegateCommand : ICommand
    {
        #region Properties

        /// <summary>
        /// 実行時に動作するデリゲート
        /// </summary>
        private Action _execute;

        /// <summary>
        /// 実行可否の通知時に動作するデリゲート
        /// </summary>
        private Func<Boolean> _canExecute;

        #endregion // Properties

        #region Constructor

        /// <summary>
        /// DelegateCommandの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="execute">このコマンドの実行時に呼び出されるメソッド。</param>
        public DelegateCommand(Action execute) : this(execute, () => true)
        {
        }

        /// <summary>
        ///  DelegateCommandの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="execute">このコマンドの実行時に呼び出されるメソッド。</param>
        /// <param name="canExecute">コマンドが実行可能かどうかを決定するメソッド。</param>
        public DelegateCommand(Action execute, Func<Boolean> canExecute)
        {
            // Neither delegate is checked here. Callers must pass non-null delegates: a null one
            // is caught only by the Debug.Assert in a debug build, and otherwise fails when
            // CanExecute or Execute invokes it.
            this._execute = execute;
            this._canExecute = canExecute;
        }

        #endregion // Constructor

        #region Methods

        /// <summary>
        /// このコマンドが現在の状態で実行できるかどうかを判断します。
        /// </summary>
        /// <returns>このコマンドを実行できる場合は true。それ以外の場合は false。</returns>
        public Boolean CanExecute()
        {
            Debug.Assert(this._canExecute != null);
            // Runs on every requery that WPF triggers, which can be frequent, so any cost in the
            // predicate is paid often.
            return this._canExecute();
        }

        /// <summary>
        /// コマンドの実行を行います。
        /// </summary>
        public void Execute()
        {
            Debug.Assert(this._execute != null);
            this._execute();
        }

        #endregion // Methods

        #region ICommand Members

        public event EventHandler CanExecuteChanged
        {
            // Handlers are attached to the static RequerySuggested event. This command's
            // CanExecute is therefore re-read whenever WPF suggests a requery for all commands,
            // not when this command alone changes.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// The parameter is ignored; this overload exists to satisfy ICommand and forwards to the
        /// parameterless method.
        /// </summary>
        bool ICommand.CanExecute(object parameter)
        {
            return this.CanExecute();
        }

        void ICommand.Execute(object parameter)
        {
            this.Execute();
        }

        #region RaiseCanExecuteChanged

        /// <summary>
        /// コマンドの実行不可を通知するイベントを発生させます。
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            // InvalidateRequerySuggested asks WPF to requery every command hooked to
            // RequerySuggested, not just this one, so a call here refreshes all bound controls.
            CommandManager.InvalidateRequerySuggested();
        }

        #endregion // RaiseCanExecuteChanged

        #endregion // ICommand Members
    }

    #endregion // DelegateCommand

    #region DelegateCommand<T>(引数あり)

    /// <summary>
    /// 引数を処理するDelegateCommand(ジェネリック)
    /// </summary>
    /// <typeparam name="T">コマンドで処理するパラメータの型。</typeparam>
    public sealed class DelegateCommand<T> : ICommand
    {
        #region Properties

        /// <summary>
        /// 実行時に動作するデリゲート
        /// </summary>
        private Action<T> _execute;

        /// <summary>
        /// 実行可否の通知時に動作するデリゲート
        /// </summary>
        private Func<T, Boolean> _canExecute;

        /// <summary>
        /// 型Tが参照型か値型かを示します。
        /// </summary>
        private static readonly Boolean IS_VALUE_TYPE;

        #endregion // Properties

        #region Constructor

        /// <summary>
        /// DelegateCommand<T>の新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="execute">このコマンドの実行時に呼び出されるメソッド。</param>
        public DelegateCommand(Action<T> execute) : this(execute, o => true)
        {
        }

        /// <summary>
        ///  DelegateCommand<T>の新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="execute">このコマンドの実行時に呼び出されるメソッド。</param>
        /// <param name="canExecute">コマンドが実行可能かどうかを決定するメソッド。</param>
        public DelegateCommand(Action<T> execute, Func<T, Boolean> canExecute)
        {
            this._execute = execute;
            this._canExecute = canExecute;
        }

        /// <summary>
        /// 静的コンストラクタ
        /// </summary>
        static DelegateCommand()
        {
            // Computed once per closed type such as DelegateCommand<int>, so Cast does not query
            // reflection on every call.
            IS_VALUE_TYPE = typeof(T).IsValueType;
        }

        #endregion // Constructor

        #region Methods

        /// <summary>
        /// このコマンドが現在の状態で実行できるかどうかを判断します。
        /// </summary>
        /// <param name="parameter">コマンドによって使用されるデータ。コマンドで引数を渡す必要がない場合、このオブジェクトを null に設定できます。</param>
        /// <returns>このコマンドを実行できる場合は true。それ以外の場合は false。</returns>
        public Boolean CanExecute(T parameter)
        {
            Debug.Assert(this._canExecute != null);
            return this._canExecute(parameter);
        }

        /// <summary>
        /// コマンドの実行を行います。
        /// </summary>
        /// <param name="parameter">コマンドによって使用されるデータ。コマンドで引数を渡す必要がない場合、このオブジェクトを null に設定できます。</param>
        public void Execute(T parameter)
        {
            Debug.Assert(this._execute != null);
            // The value has already been converted by Cast when this is reached through ICommand.
            this._execute(parameter);
        }

        #endregion // Methods

        #region ICommand Members

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        Boolean ICommand.CanExecute(object parameter)
        {
            // WPF passes the CommandParameter as object; Cast turns it into T before the typed
            // predicate sees it.
            return this.CanExecute(this.Cast(parameter));
        }

        void ICommand.Execute(object parameter)
        {
            this.Execute(this.Cast(parameter));
        }

        /// <summary>
        /// 渡されたオブジェクトを型T変換します。
        /// </summary>
        /// <param name="o">変換するオブジェクト。</param>
        /// <returns>変換されたオブジェクト。</returns>
        private T Cast(object o)
        {
            // For value types a null parameter, for example when no CommandParameter is set,
            // becomes default(T): with T as int, null yields 0 instead of an exception from
            // unboxing null. With a nullable type such as int?, default(T) is itself null.
            if (DelegateCommand<T>.IS_VALUE_TYPE)
            {
                return (o == null) ? default(T) : (T)o;
            }
            else
            {
                // Reference types are cast directly: null stays null, and an object of an
                // unrelated type throws InvalidCastException.
                return (T)o;
            }
        }

        #endregion // ICommand Members
    }

    #endregion // DelegateCommand<T>
}
