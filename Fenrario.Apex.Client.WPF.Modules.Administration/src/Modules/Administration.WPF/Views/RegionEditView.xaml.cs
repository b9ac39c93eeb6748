/*
 * Code-behind for the tabbed region editor. Each constructor builds the XAML content, sets the
 * view model as the DataContext and then hides tabs according to the flags in UserPermissions. The
 * parameterless constructor resolves the view model itself through the service locator, while the
 * other receives it from the caller. The tab control is exposed so callers can reset the selection
 * to the first tab.
 */
using DevExpress.Xpf.Core;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for RegionEditView.xaml
    /// </summary>
    public partial class RegionEditView : IEntityView<Region>,
        IResizingAwareView, ITabbed
    {
        /// <summary>
        /// Dependency property behind ShowHeaderControls, defaulting to true, so header controls
        /// show unless they are turned off.
        /// </summary>
        public static readonly DependencyProperty ShowHeaderControlsProperty = DependencyProperty.Register(
            nameof(ShowHeaderControls),
            typeof(bool),
            typeof(RegionEditView),
            new UIPropertyMetadata(true));

        public RegionEditView()
        {
            InitializeComponent();
            // In the designer no view model is resolved, so the view can render there without a
            // configured service locator.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                ViewModel = ServiceLocator.Current.GetInstance<IEntityViewModel<Region>>();
            }

            // Visibility.Hidden keeps each tab's layout space, unlike Collapsed; tabs are only
            // ever hidden here and never shown again.
            if (!UserPermissions.HasDispatch)
            {
                DispatchSettingsTab_RequiredForTesting.Visibility = Visibility.Hidden;
            }

            if (!UserPermissions.HasCompliance)
            {
                // Without the compliance flag three tabs are hidden, including the DVIR tab.
                ComplianceAddressTab_RequiredForTesting.Visibility = Visibility.Hidden;
                HosSettingsTab_RequiredForTesting.Visibility = Visibility.Hidden;
                DVIRSettingsTab_RequiredForTesting.Visibility = Visibility.Hidden;
            }

            // The DVIR tab is also hidden without the DVIR flag, so it shows only when both the
            // compliance and DVIR flags are set.
            if (!UserPermissions.HasDVIR)
            {
                DVIRSettingsTab_RequiredForTesting.Visibility = Visibility.Hidden;
            }

            if (!UserPermissions.HasIfta)
            {
                IFTASettingsTab_RequiredForTesting.Visibility = Visibility.Hidden;
            }

            if (!UserPermissions.HasMeasurementUnits)
            {
                MeasurementUnitsTab_RequiredForTesting.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Runs the same permission checks as the parameterless constructor, so a change to the
        /// rules must be made in both constructors.
        /// </summary>
        public RegionEditView(IEntityViewModel<Region> viewModel)
        {
            InitializeComponent();
            ViewModel = viewModel;

            if (!UserPermissions.HasDispatch)
            {
                DispatchSettingsTab_RequiredForTesting.Visibility = Visibility.Hidden;
            }

            if (!UserPermissions.HasCompliance)
            {
                ComplianceAddressTab_RequiredForTesting.Visibility = Visibility.Hidden;
                HosSettingsTab_RequiredForTesting.Visibility = Visibility.Hidden;
                DVIRSettingsTab_RequiredForTesting.Visibility = Visibility.Hidden;
            }

            if (!UserPermissions.HasDVIR)
            {
                DVIRSettingsTab_RequiredForTesting.Visibility = Visibility.Hidden;
            }

            if (!UserPermissions.HasIfta)
            {
                IFTASettingsTab_RequiredForTesting.Visibility = Visibility.Hidden;
            }

            if (!UserPermissions.HasMeasurementUnits)
            {
                MeasurementUnitsTab_RequiredForTesting.Visibility = Visibility.Hidden;
            }
        }

        public bool ShowHeaderControls
        {
            get
            {
                return (bool)GetValue(ShowHeaderControlsProperty);
            }

            set
            {
                SetValue(ShowHeaderControlsProperty, value);
            }
        }

        public IEntityViewModel<Region> ViewModel
        {
            get
            {
                return DataContext as IEntityViewModel<Region>;
            }

            set
            {
                DataContext = value;
            }
        }

        /// <summary>
        /// This function will select first tab in the control
        /// It is used to set the default tab when window opens
        /// </summary>
        public void SelectDefaultTab()
        {
            // The guard keeps an empty tab control from being given a selected index of 0.
            if (tabControl.HasItems)
            {
                tabControl.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The underlying DevExpress tab control, made available to callers through the ITabbed
        /// contract.
        /// </summary>
        public DXTabControl TabControl
        {
            get
            {
                return tabControl;
            }
        }
    }
}
