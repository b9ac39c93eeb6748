/*
 * Code-behind for the cell map editor. Its ViewModel is a CellViewModel stored as the DataContext,
 * and the as cast returns null for any other type.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    /// <summary>
    /// Interaction logic for CellMapEditView.xaml.
    /// </summary>
    public partial class CellMapEditView : BaseEntityView
    {
        public CellMapEditView()
        {
            InitializeComponent();
        }

        public override void Close()
        {
            // The polygon map view is closed before the base view, so the embedded map is shut
            // down along with this one.
            PolygonMapView.Close();
            base.Close();
        }

        #region ViewModel

        public new CellViewModel ViewModel
        {
            get { return DataContext as CellViewModel; }
            set { DataContext = value; }
        }

        #endregion //ViewModel
    }
}
