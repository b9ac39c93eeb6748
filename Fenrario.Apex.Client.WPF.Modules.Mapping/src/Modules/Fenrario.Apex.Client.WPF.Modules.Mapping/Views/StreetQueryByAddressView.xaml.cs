/*
 * Code-behind for the street query-by-address view. Outside the designer it takes a
 * StreetQueryByAddressViewModel from the service locator and makes it the DataContext.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Mapping.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.Views
{
    public partial class StreetQueryByAddressView
    {
        public StreetQueryByAddressView()
        {
            InitializeComponent();

            // At design time the service locator is not used, so the DataContext stays whatever
            // the XAML gives it.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                ViewModel = ServiceLocator.Current.GetInstance<Mapping.ViewModels.StreetQueryByAddressViewModel>();
            }
        }

        #region Properties

        /// <summary>
        /// Gets or sets the corresponding viewmodel for the view.
        /// </summary>
        public StreetQueryByAddressViewModel ViewModel
        {
            // Returns null if DataContext is not a StreetQueryByAddressViewModel.
            get { return DataContext as StreetQueryByAddressViewModel; }
            set { DataContext = value; }
        }

        #endregion
    }
}
