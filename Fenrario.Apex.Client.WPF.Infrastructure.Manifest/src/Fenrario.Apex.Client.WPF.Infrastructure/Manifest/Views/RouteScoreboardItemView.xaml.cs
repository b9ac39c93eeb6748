/*
 * Code-behind for one scoreboard item view: the constructor loads its XAML markup, and ViewModel
 * reads and writes the DataContext, so bindings in the markup resolve against whichever item view
 * model is assigned.
 */
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Interaction logic for RouteScoreboardItemView.xaml
    /// </summary>
    public partial class RouteScoreboardItemView : BaseView
    {
        #region Constructors

        public RouteScoreboardItemView()
        {
            this.InitializeComponent();
        }

        #endregion Constructors

        #region Properties

        public RouteScoreboardItemViewModel ViewModel
        {
            // Returns null when DataContext is unset or holds another type, because the as cast
            // yields null instead of throwing.
            get { return this.DataContext as RouteScoreboardItemViewModel; }
            set { this.DataContext = value; }
        }

        #endregion Properties
    }
}
