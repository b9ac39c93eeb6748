using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Commands
{
    /// <summary>
    /// Represents a command that opens a view.
    /// </summary>
    public class OpenViewCommand : IOpenViewCommand
    {
        #region Fields

        private IUnityContainer _container;
        private ICustomLogger _logger;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="OpenViewCommand"/> class.
        /// </summary>
        /// <param name="container">The unity storage container.</param>
        public OpenViewCommand(IUnityContainer container, ICustomLogger logger)
        {
            _container = container;
            _logger = logger;
            _logger.SetLoggerName(GetType());
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the OpenViewParameter of the view.
        /// </summary>
        /// <value>
        /// A OpenViewParameter for the view.
        /// </value>
        public object OpenViewParameter{ get; set; }

        /// <summary>
        /// Gets or sets the view type to be opened.
        /// </summary>
        /// <value>
        /// A <see cref="Type"/> for the view to be opened.
        /// </value>
        public Type ViewType{ get; set; }

        /// <summary>
        /// Gets or sets the name of the target region.
        /// </summary>
        /// <value>
        /// A <see cref="string" /> specifying the name of the target region.
        /// </value>
        public string TargetRegionName{ get; set; }

        /// <summary>
        /// Gets or sets the name of the view.
        /// </summary>
        /// <remarks>
        /// When specified, the view of the <see cref="ViewType"/> is resolved by this registration name.
        /// </remarks>
        /// <value>
        /// A <see cref="string" /> specifying the name of the view to be opened.
        /// </value>
        public string ViewName{ get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Defines the method that determines whether a command can execute in its 
        /// current state.
        /// </summary>
        /// <param name="parameter">
        /// Data used by the command.  If the command does not require data to be  
        //  passed, this object can be set to null.
        /// </param>
        /// <returns>
        /// True if the command can execute; otherwise, false.
        /// </returns>
        public bool CanExecute(object parameter)
        {
            return true; 
        }

        /// <summary>
        /// Occurs when changes occur that affect whether or not the command should 
        /// execute.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// Defines the method to be called when the command is invoked.
        /// </summary>
        /// <param name="parameter">
        /// Data used by the command.  If the command does not require data to be 
        /// passed, this object can be set to null.
        /// </param>
        public void Execute(object parameter)
        {
            // The wait indicator is disposed on every exit path, including the thrown exceptions
            // and the early returns below.
            using (new ApplicationWaitService())
            {
                
                // Check if view type is not set
                if (this.ViewType == null)
                    throw new ArgumentNullException("The ViewType cannot be null");

                // ViewType is already known to be non-null here. TargetRegionName has not been
                // checked yet, so a null region is logged as empty text before the throw.
                _logger.LogInfo("Attempting to open view " + ViewType.ToString() + " in region " + TargetRegionName);

                // Check if the region has been specified
                if (this.TargetRegionName == null)
                    throw new ArgumentNullException("The Target Region cannot be null.");

                // Check if the view already exists in the region
                // If the view has already been opened, skip opening a new instance
                var activeViews = RegionTool.GetActiveViews(TargetRegionName);
                // GetActiveViews may return null, and that case falls through to the cache and the
                // container. Only views implementing IViewActivationAware can match, and the first
                // match is brought to front instead of creating a second instance.
                if (activeViews != null)
                {
                    foreach (var v in activeViews)
                    {
                        var activationAwareView = v as IViewActivationAware;
                        if (activationAwareView != null && activationAwareView.CompareViews(this.ViewType, this.OpenViewParameter))
                        {
                            _logger.LogInfo("A view with identical configuration already exists in region. Bringing existing view to front.");
                            activationAwareView.BringToFront(OpenViewParameter);
                            return;
                        }
                    }
                }

                // Check the view cache to see if the view can be opened from there
                if (_container.Resolve<IManifestViewCache>().TryOpenNewView(ViewType, OpenViewParameter))
                    return;

                // Resolve the view from the container
                IRegionView view = null;
                    // An empty or whitespace ViewName resolves the default registration of
                    // ViewType. Any other value resolves that named registration. A resolved
                    // object that is not an IRegionView becomes null through the "as" cast and is
                    // added to no region.
                    if (string.IsNullOrWhiteSpace(ViewName))
                        view = _container.Resolve(ViewType) as IRegionView;
                    else
                        view = _container.Resolve(this.ViewType, ViewName) as IRegionView;

                _logger.LogInfo("Opening view.");
                // Add the new view to region with the open view parameter
                if (view is IPeripheralView)
                {
                    // Reset view perspective if needed
                    ((IPeripheralView)view).Perspective = null;
                    // The peripheral check comes first, so a view implementing both
                    // IPeripheralView and IWorkspaceView is always added as peripheral.
                    RegionTool.AddView(view as IPeripheralView, OpenViewParameter);
                }
                else if (view is IWorkspaceView)
                {
                    RegionTool.AddView(view as IWorkspaceView, OpenViewParameter);
                }

                // Update the manifest view cache so we access this view directly next time
                _container.Resolve<IManifestViewCache>().AddViewToCache(this.ViewType, view);
                // Statistics are queued at Background priority, which the dispatcher runs after
                // higher-priority work such as layout and rendering of the newly added view.
                ThreadHelper.RunOnUI(DispatcherPriority.Background, () =>
                {
                    _logger.LogPerformanceStatistics("");
                });
            }
        }

        #endregion
    }
}
