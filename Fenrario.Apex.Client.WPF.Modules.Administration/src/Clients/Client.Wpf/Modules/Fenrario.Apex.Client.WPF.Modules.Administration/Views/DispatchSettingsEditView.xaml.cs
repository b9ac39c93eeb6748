/*
 * An edit view for dispatch settings. After building its markup, it collapses the telematics and
 * compliance tabs when UserPermissions lacks those features. Its view model is typed as the
 * concrete DispatchSettingsViewModel.
 */
using System.ComponentModel;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for DispatchSettingsEditView.xaml
    /// </summary>
    public partial class DispatchSettingsEditView : BaseView
    {
        #region Constructors

        public DispatchSettingsEditView()
        {
            InitializeComponent();
            // The permission check is skipped in the designer, so both tabs stay visible there.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                if (!UserPermissions.HasTelematics)
                {
                    // Collapsed removes the tab from layout as well as from sight, so it takes up
                    // no header space.
                    TelematicsProviderSettingsTab_RequiredForTesting.Visibility = System.Windows.Visibility.Collapsed;
                }
                // Each permission is checked on its own: lacking both hides both tabs, lacking one
                // hides only that tab.
                if (!UserPermissions.HasCompliance)
                {
                    CompliancePhoneSettingsTab_RequiredForTesting.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
        }

        #endregion 

        #region Properties

        public DispatchSettingsViewModel ViewModel
        {
            // Returns null if the DataContext is not exactly this concrete view model type or a
            // subclass of it.
            get { return DataContext as DispatchSettingsViewModel; }
            set { DataContext = value; }
        }

        #endregion 

    }
}
