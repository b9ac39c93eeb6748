/*
 * Code-behind for the region routing options view. It builds the XAML content and exposes the
 * DataContext as an IEntityViewModel<Region>.
 */
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    public partial class RegionRoutingOptionsEditView : IEntityView<Region>, IResizingAwareView
    {
        public RegionRoutingOptionsEditView()
        {
            InitializeComponent();
        }

        public IEntityViewModel<Region> ViewModel
        {
            get
            {
                // This is null whenever the DataContext holds another type.
                return DataContext as IEntityViewModel<Region>;
            }

            set
            {
                DataContext = value;
            }
        }
    }
}
