/*
 * An edit view for custom entity metadata that builds its markup and relies on the caller to put
 * an entity view model into its DataContext.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for CustomEntityEditView.xaml
    /// </summary>
    public partial class CustomEntityEditView : BaseEntityView, IEntityView<CustomEntityMetaData>, IResizingAwareView
    {
        public CustomEntityEditView()
        {
            InitializeComponent();
        }

        public IEntityViewModel<CustomEntityMetaData> ViewModel
        {
            // Returns null if the DataContext holds anything other than a custom-entity view
            // model.
            get { return DataContext as IEntityViewModel<CustomEntityMetaData>; }
            set { DataContext = value; }
        }
    }
}
