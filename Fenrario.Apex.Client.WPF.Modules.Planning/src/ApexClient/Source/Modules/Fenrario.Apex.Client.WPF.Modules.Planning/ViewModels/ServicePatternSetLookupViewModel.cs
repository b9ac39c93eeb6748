/*
 * A lookup for service pattern sets that can also open the recurring-order speed editor for manual
 * load distribution. The caller supplies RecurringOrder, and the manual-load command is enabled
 * only while it is set. Running the command first completes the lookup with a selection change. It
 * then resolves the speed editor view from the container, fills that view's model with the single
 * order, and adds the view to a region on the UI dispatcher.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Planning.Resources;
using Fenrario.Apex.Client.WPF.Modules.Planning.Views;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows.Threading;
using Fenrario.Apex.Client.WPF.Modules.Planning.Views.Resources;
using RecurringOrderSpeedEditorView = Fenrario.Apex.Client.WPF.Modules.Planning.Views.RecurringOrderSpeedEditorView;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    public class ServicePatternSetLookupViewModel : EntityLookupViewModel<ServicePatternSet>
    {
        #region construction and initialization

        public ServicePatternSetLookupViewModel(IEntityListViewModel<ServicePatternSet> listViewModel, IEventAggregator eventAggregator, ICustomLogger logger, IExpressionsViewModel<ServicePatternSet> expressionsViewModel, IUnityContainer container)
            : base(listViewModel, eventAggregator, logger, expressionsViewModel, container)
        {
            // The container is kept so that every command run can resolve a new speed editor view.
            _container = container;
            ManualLoadDistributionCommand = new DelegateCommandEx(ManualLoadDistributionExecute, ManualLoadDistributionCanExecute, true);
        }

        #endregion

        #region properties
        #region commands

        public ICommand ManualLoadDistributionCommand { get; set; }

        #endregion
        
        private bool _isResolutionMode;

        /// <summary>
        /// A change notification is raised only when the value actually differs, so assigning the
        /// same value is silent.
        /// </summary>
        public bool IsResolutionMode
        {
            get { return _isResolutionMode; }
            set
            {
                if (_isResolutionMode == value) return;
                _isResolutionMode = value;
                OnPropertyChanged("IsResolutionMode");
            }
        }

        /// <summary>
        /// Must be set before the manual-load command can run; it is the only order handed to the
        /// speed editor.
        /// </summary>
        public RecurringOrder RecurringOrder 
        {
            get;
            set;
        }

        #endregion

        #region methods

        private bool ManualLoadDistributionCanExecute()
        {
            return RecurringOrder != null;
        }

        private void ManualLoadDistributionExecute()
        {
            // The lookup is completed, with the selection marked as changed, before the editor
            // view is created.
            FireLookupComplete(new LookupCompleteEventArgs
            {
                SelectionChanged = true
            });

            var view = _container.Resolve<RecurringOrderSpeedEditorView>();
            (view.ViewModel as Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces.IRecurringOrderSpeedEditorViewModel).Populate(new List<RecurringOrder> { RecurringOrder}, true);

            // Adding the view is posted to the UI thread at normal priority, because WPF region
            // content must be changed there.
            ThreadHelper.RunOnUI(DispatcherPriority.Normal, () =>
                RegionTool.AddView(view, null));  
        }

        #endregion

        private readonly IUnityContainer _container;
    }
}
