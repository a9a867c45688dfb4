// Stand-in for MvvmCross 5.x MvvmCross.Wpf (package not served here): the view base, the simple
// presenter and the setup base, with the members that the Elravo app calls. Views are paired with view
// models by name (XxxViewModel -> XxxView), as MvvmCross does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Platform.Platform;

namespace MvvmCross.Wpf.Views
{
    public interface IMvxWpfView
    {
        IMvxViewModel ViewModel { get; set; }
    }

    /// <summary>User control view of a view model; the view model is its DataContext.</summary>
    public class MvxWpfView : UserControl, IMvxWpfView
    {
        private IMvxViewModel _viewModel;

        public IMvxViewModel ViewModel
        {
            get { return _viewModel; }
            set
            {
                _viewModel = value;
                DataContext = value;
            }
        }
    }

    public interface IMvxWpfViewPresenter
    {
        void Present(FrameworkElement frameworkElement);
    }

    public abstract class MvxWpfViewPresenter : IMvxWpfViewPresenter
    {
        public abstract void Present(FrameworkElement frameworkElement);
    }

    /// <summary>Puts each presented view into one content control.</summary>
    public class MvxSimpleWpfViewPresenter : MvxWpfViewPresenter
    {
        private readonly ContentControl _contentControl;

        public MvxSimpleWpfViewPresenter(ContentControl contentControl)
        {
            _contentControl = contentControl;
        }

        public override void Present(FrameworkElement frameworkElement)
        {
            _contentControl.Content = frameworkElement;
        }
    }

    /// <summary>Creates the view of a requested view model on the UI thread and hands it to the presenter.</summary>
    public class MvxWpfViewDispatcher : IMvxViewDispatcher
    {
        private readonly Dispatcher _dispatcher;
        private readonly IMvxWpfViewPresenter _presenter;
        private readonly IEnumerable<Assembly> _viewAssemblies;

        public MvxWpfViewDispatcher(Dispatcher dispatcher, IMvxWpfViewPresenter presenter, IEnumerable<Assembly> viewAssemblies)
        {
            _dispatcher = dispatcher;
            _presenter = presenter;
            _viewAssemblies = viewAssemblies.ToList();
        }

        public bool ShowViewModel(MvxViewModelRequest request)
        {
            string viewName = request.ViewModelType.Name.EndsWith("Model")
                ? request.ViewModelType.Name.Substring(0, request.ViewModelType.Name.Length - "Model".Length)
                : request.ViewModelType.Name;
            Type viewType = _viewAssemblies.SelectMany(a => a.GetTypes())
                .FirstOrDefault(t => t.Name == viewName && typeof(IMvxWpfView).IsAssignableFrom(t) && !t.IsAbstract);
            if (viewType == null)
            {
                return false;
            }
            _dispatcher.Invoke(() =>
            {
                var viewModel = (IMvxViewModel)Mvx.IocConstruct(request.ViewModelType);
                var view = (IMvxWpfView)Activator.CreateInstance(viewType);
                view.ViewModel = viewModel;
                viewModel.Start();
                _presenter.Present((FrameworkElement)view);
            });
            return true;
        }
    }
}

namespace MvvmCross.Wpf.Platform
{
    using MvvmCross.Wpf.Views;

    /// <summary>Setup base: registers trace, view dispatcher and the application, then initializes it.</summary>
    public abstract class MvxWpfSetup
    {
        private readonly Dispatcher _uiThreadDispatcher;
        private readonly IMvxWpfViewPresenter _presenter;

        protected MvxWpfSetup(Dispatcher uiThreadDispatcher, IMvxWpfViewPresenter presenter)
        {
            _uiThreadDispatcher = uiThreadDispatcher;
            _presenter = presenter;
        }

        protected abstract IMvxApplication CreateApp();

        protected abstract IMvxTrace CreateDebugTrace();

        protected virtual IEnumerable<Assembly> GetViewAssemblies()
        {
            return new[] { GetType().Assembly };
        }

        public virtual void Initialize()
        {
            Mvx.RegisterSingleton<IMvxTrace>(CreateDebugTrace());
            Mvx.RegisterSingleton<IMvxWpfViewPresenter>(_presenter);
            Mvx.RegisterSingleton<IMvxViewDispatcher>(new MvxWpfViewDispatcher(_uiThreadDispatcher, _presenter, GetViewAssemblies()));
            IMvxApplication app = CreateApp();
            Mvx.RegisterSingleton<IMvxApplication>(app);
            InitializeLastChance();
            app.Initialize();
        }

        protected virtual void InitializeLastChance()
        {
        }
    }
}
