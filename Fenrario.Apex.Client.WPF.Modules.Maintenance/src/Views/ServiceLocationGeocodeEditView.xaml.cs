/*
 * Code-behind for the tabbed service location geocode editor. Its view model is assigned from
 * outside and kept as the DataContext, then read back through an as cast that returns null for any
 * other type. Close shuts the embedded geocode view before the base view. SelectDefaultTab and
 * TabControl expose the tab control to callers.
 */
using DevExpress.Xpf.Core;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    /// <summary>
    /// Interaction logic for ServiceLocationGeocodeEditView.xaml.
    /// </summary>
    public partial class ServiceLocationGeocodeEditView : BaseEntityView, IServiceLocationGeocodeEditView
    {
        public ServiceLocationGeocodeEditView()
        {
            InitializeComponent();
            // Marked standard describable, unlike the simple order insert view; the private setter
            // keeps this value fixed.
            IsStandardDescribable = true;
        }

        public override void Close()
        {
            // The embedded geocode view is closed first, while this view is still open.
            GeocodeEditView.Close();
            base.Close();
        }

        #region IEntityView<ServiceLocation> Members

        /// <summary>
        /// Gets ViewModel.
        /// Sets Service Location ViewModel.
        /// </summary>
        public IEntityViewModel<ServiceLocation> ViewModel
        {
            get { return DataContext as IEntityViewModel<ServiceLocation>; }
            set { DataContext = value; }
        }

        public bool IsStandardDescribable { get; private set; }

        public string IdentifierCaption { get; private set; }

        public bool IsIdentifierVisible
        {
            get { return true; }
        }

        #endregion

        #region ITabbed Members

        /// <summary>
        /// Selects the default tab.
        /// </summary>
        public void SelectDefaultTab()
        {
            if (tabControl.HasItems)
            {
                // The enum is cast to a tab index, so ServiceLocationTabs must follow the XAML tab
                // order; nothing is selected when there are no tabs.
                tabControl.SelectedIndex = (int)ServiceLocationTabs.BasicProperties;
            }
        }

        #endregion

        #region IServiceLocationGeocodeEditView Members

        public DXTabControl TabControl
        {
            get { return tabControl; }
        }

        #endregion
    }
}
