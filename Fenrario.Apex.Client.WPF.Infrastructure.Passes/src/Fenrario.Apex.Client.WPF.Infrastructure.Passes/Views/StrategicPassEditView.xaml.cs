/*
 * Strategic pass edit view that keeps its view model only as the DataContext, loads its markup,
 * then sets a 900 by 720 default size.
 */
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views
{
    public partial class StrategicPassEditView : BaseEntityView, IEntityView<StrategicPass>
    {
        
        public StrategicPassEditView()
        {
            InitializeComponent();
            DefaultSize = new Size(900, 720);
        }

        public IEntityViewModel<StrategicPass> ViewModel
        {
            get
            {
                // Uses as, so a DataContext of any other type reads back as null.
                return DataContext as IEntityViewModel<StrategicPass>;
            }
            set
            {
                DataContext = value;
            }
        }

    }
}
