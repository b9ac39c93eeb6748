/*
 * A tabbed edit view for a business unit. It can take its view model from the caller or fetch one
 * from the service locator, and it exposes a flag for its header controls. Through ITabbed it
 * hands out its tab control and can select the first tab when the view is chosen.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for BusinessUnitEditView.xaml
    /// </summary>
    public partial class BusinessUnitEditView : BaseEntityView, IEntityView<BusinessUnit>, IResizingAwareView, ITabbed
    {
        #region Constructors

        public BusinessUnitEditView()
        {
            InitializeComponent();

            // In the designer the service locator is not set up, so resolution is skipped there
            // and the view renders without a model.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // A new model is fetched from the container at run time, so callers of this
                // constructor do not pass one in.
                var viewModel = ServiceLocator.Current.GetInstance<IEntityViewModel<BusinessUnit>>();
                ViewModel = viewModel;
            }
        }

        public BusinessUnitEditView(IEntityViewModel<BusinessUnit> viewModel)
        {
            // Unlike the dialog views, this view builds its markup before the model is assigned;
            // bindings update once the DataContext changes.
            InitializeComponent();
            ViewModel = viewModel;
        }

        #endregion

        #region Properties

        public bool ShowHeaderControls
        {
            get { return (bool)GetValue(ShowHeaderControlsProperty); }
            set { SetValue(ShowHeaderControlsProperty, value); }
        }

        /// <summary>
        /// A dependency property whose default is true, so header controls show unless a binding or
        /// caller turns them off.
        /// </summary>
        public static readonly DependencyProperty ShowHeaderControlsProperty =
            DependencyProperty.Register("ShowHeaderControls", typeof(bool), typeof(BusinessUnitEditView), new UIPropertyMetadata(true));

        public IEntityViewModel<BusinessUnit> ViewModel
        {
            get { return DataContext as IEntityViewModel<BusinessUnit>; }
            set { DataContext = value; }
        }

        #endregion

        #region ITabbed Implementation

        /// <summary>
        /// This method will be called when a tab from the Explorer has been selected and
        /// a tab needs to be selected.
        /// </summary>
        public void SelectDefaultTab()
        {
            // The guard skips selection on an empty tab control, which has no index 0 to select.
            if (tabControl.HasItems)
                tabControl.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns the named tab control built by InitializeComponent, so the value is null only
        /// before that call.
        /// </summary>
        public DXTabControl TabControl
        {
            get { return tabControl; }
        }

        #endregion
    }
}
