/*
 * Workspace view for user security settings. It implements the workspace view contract with mostly
 * fixed answers: it can be duplicated, it has no lock state, saved configuration or default
 * layout, and it matches any view type it can be assigned to. Setting the view model also resets
 * any application-wide cursor override to the arrow. BringToFront runs Initialize, which does
 * nothing here, and then raises RequestBringToFront for the host to act on.
 */
using System;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Core.Native;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    public partial class UserSecurityView : IUserSecurityView
    {
        private readonly IUnityContainer _container;
        private IEventAggregator _eventAggregator;
        private IUserMessageService _userMessageService;

        public UserSecurityView(IUnityContainer container, IUserSecurityViewModel viewModel, IEventAggregator eventAggregator, IUserMessageService userMessageService)
        {
            // The sizing mode is set before InitializeComponent, so it is in place when the XAML
            // content is built.
            SizeToContentMode = SizeToContent.WidthAndHeight;
            InitializeComponent();
            ViewModel = viewModel;
            _container = container;
            _eventAggregator = eventAggregator;
            _userMessageService = userMessageService;
        }

        public IUserSecurityViewModel ViewModel
        {
            get { return DataContext as IUserSecurityViewModel; }
            set
            {
                DataContext = value;
                // Mouse.OverrideCursor applies to the whole application, so assigning a view model
                // replaces any override, such as a wait cursor, with the arrow.
                Mouse.OverrideCursor = Cursors.Arrow;
            }
        }

        public bool? IsLocked
        {
            get { return null; }
        }

        public void DuplicateView()
        {
            // The copy is a fresh container-resolved instance with its own constructor-injected
            // dependencies; no state is carried over from this view.
            RegionTool.AddView(_container.Resolve<UserSecurityView>());
        }

        public bool AllowDuplication
        {
            get { return true; }
        }

        public void OnActivate()
        {
        }

        public string ConfigurationData
        {
            get { return null; }
        }

        public Core.Perspectives.WorkspaceViewPerspective Perspective { get; set; }
        
        public bool ExcludeFromPerspectives { get; set; }

        public bool InitiallyFloating { get; set; }

        public Size InitialFloatSize { get; set; }

        public bool AllowRestoreDefaultLayout
        {
            get { return false; }
        }

        public void RestoreDefaultLayout()
        {
        }

        /// <summary>
        /// True when this view's runtime type is viewType itself or derives from or implements it.
        /// The parameter plays no part, so all instances match the same type.
        /// </summary>
        public bool CompareViews(Type viewType, object parameter)
        {
            if (viewType.IsAssignableFrom(GetType()))
            {
                return true;
            }

            return false;
        }

        public event EventHandler RequestBringToFront;
        /// <summary>
        /// The event is raised only when a handler is attached; with no subscribers, only the empty
        /// Initialize runs.
        /// </summary>
        public void BringToFront(object parameter)
        {
            Initialize(parameter);

            if (RequestBringToFront != null)
            {
                RequestBringToFront(this, new EventArgs());
            }
        }

        public void Initialize(object parameter)
        {
        }

        private void BaseView_Loaded(object sender, RoutedEventArgs e)
        {
            SetInitialFocus();
        }
    }
}
