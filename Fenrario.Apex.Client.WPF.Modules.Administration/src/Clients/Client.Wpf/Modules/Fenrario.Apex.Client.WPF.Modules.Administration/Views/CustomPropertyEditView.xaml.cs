/*
 * An edit view for the metadata of a custom entity property; its view model is typed on
 * CustomEntityPropertyMetaData and lives in the DataContext, which the caller sets.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for CustomEntityPropertyEditView.xaml
    /// </summary>
    public partial class CustomPropertyEditView : BaseEntityView, IEntityView<CustomEntityPropertyMetaData>, IResizingAwareView
    {
        public CustomPropertyEditView()
        {
            InitializeComponent();
        }

        public IEntityViewModel<CustomEntityPropertyMetaData> ViewModel
        {
            // Returns null unless the DataContext is a property-metadata entity view model.
            get { return DataContext as IEntityViewModel<CustomEntityPropertyMetaData>; }
            set { DataContext = value; }
        }
    }
}
