/*
 * Code-behind that loads its XAML layout, sizes itself to fit its content, turns resizing off, and
 * binds to the MidRouteDepotStopViewModel passed to the constructor.
 */
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public partial class MidRouteDepotStopEditView
    {
        #region Public Constructors

        public MidRouteDepotStopEditView(MidRouteDepotStopViewModel viewModel)
        {
            InitializeComponent();
            SizeToContentMode = SizeToContent.WidthAndHeight;
            IsResizingAllowed = false;
            ViewModel = viewModel;
        }

        #endregion // Public Constructors

        #region Public Properties

        /// <summary>
        /// Typed wrapper over DataContext; the getter returns null when DataContext holds anything
        /// other than a MidRouteDepotStopViewModel.
        /// </summary>
        public MidRouteDepotStopViewModel ViewModel
        {
            get { return DataContext as MidRouteDepotStopViewModel; }
            set { DataContext = value; }
        }

        #endregion // Public Properties
    }
}
