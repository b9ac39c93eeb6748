/*
 * Code-behind for the general options editor, whose view model is kept as its DataContext; after
 * the XAML loads, users with planning permission get the purchasable-content alert text color
 * control forced visible.
 */
using System.Windows;
using DevExpress.Xpf.Core;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Modules.Options.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Options.Views
{
    public partial class GeneralOptionsEditView
    {
        #region Public Members

        /// <summary>
        /// Gets or sets the view model associated with this view.
        /// </summary>
        public GeneralOptionsViewModel ViewModel
        {
            // Returns null when DataContext holds something other than a GeneralOptionsViewModel.
            get { return DataContext as GeneralOptionsViewModel; }
            set { DataContext = value; }
        }

        #endregion

        #region Construction
        /// <summary>
        /// Initializes the view.
        /// </summary>
        public GeneralOptionsEditView()
        {
            InitializeComponent();

            // Needs InitializeComponent first, because the named control only exists once the XAML
            // has loaded.
            if (UserPermissions.HasPlanning)
                PurchasableContentControlAlertTextColor.ForceVisibility();
        }
        #endregion

    }
}
