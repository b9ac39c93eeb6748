/*
 * Lookup window for choosing a region from a tree rather than a grid. The constructor binds the
 * supplied selector control to the region selector view model and places it in a
 * RegionLookupContentView, which becomes the window content. A double-click on a selected tree
 * item runs the view model's select command. Registration with the status service happens only
 * when RegisterWithStatusService is called. Close unregisters the view and disposes the view
 * model.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    public partial class RegionLookupView : EntityLookupView<Common.Core.Models.Region>, IEntityLookupView<Common.Core.Models.Region>
    {
        #region Private Fields

        private readonly SingleRegionSelectorControl _regionSelectorControl;
        private readonly IApplicationStatusService _statusService;
        private readonly IUnityContainer _container;
        private readonly EntityLookupViewSettings _settings;

        #endregion

        #region Constructors

        public RegionLookupView(IEntityLookupViewModel<Common.Core.Models.Region> viewModel, IEntityLookupContentView lookupContentView,
            EntityGridControl<Common.Core.Models.Region> gridControl, SingleRegionSelectorControl regionSelectorControl,
            IApplicationStatusService statusService, PresentationPersistableSettings presentationPresistableSettings, 
            IUnityContainer container) 
            : base(viewModel, lookupContentView, gridControl, statusService, presentationPresistableSettings, container)
        {
            _container = container;
            _statusService = statusService;
            ViewModel = viewModel;
            _regionSelectorControl = regionSelectorControl;

            // The view model must be a RegionLookupViewModel. With any other type the as-cast
            // yields null and reading RegionSelectorViewModel throws.
            _regionSelectorControl.DataContext = (viewModel as RegionLookupViewModel).RegionSelectorViewModel;
            _settings = presentationPresistableSettings.EntityLookupViewSettings;

            // This replaces the content the base class may have built from lookupContentView and
            // gridControl, so the tree is the only visible chooser.
            var lookupControl = new RegionLookupContentView() { DataContext = viewModel };
            _regionSelectorControl.MouseDoubleClick += regionSelectorControl_MouseDoubleClick;
            lookupControl.SetTreeControl(regionSelectorControl);
            Content = lookupControl;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Not called from the constructor; callers register explicitly. Close unregisters
        /// unconditionally.
        /// </summary>
        public void RegisterWithStatusService()
        {
            _statusService.RegisterView(this);
        }
        #endregion

        #region Private Methods

        void regionSelectorControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The DataContext of the clicked element identifies the tree node. Double-clicks on
            // anything that is not a selected node are left unhandled.
            var treeItem = ((FrameworkElement)e.OriginalSource).DataContext as ITreeItemViewModel;
            if (treeItem != null)
                if (treeItem.IsSelected)
                {
                    ((RegionLookupViewModel)(object)ViewModel).SelectItemCommand.Execute(null);
                    // Handling the event stops the double-click from being processed further once
                    // the selection has been made.
                    e.Handled = true;
                }
        }

        /// <summary>
        /// Order matters: the base close runs first, then the view leaves the status service, and
        /// the view model is disposed last, after nothing else in this view uses it.
        /// </summary>
        public override void Close()
        {
            base.Close();
            _statusService.UnregisterView(this);
            ViewModel.Dispose();
        }
        #endregion
    }
}
