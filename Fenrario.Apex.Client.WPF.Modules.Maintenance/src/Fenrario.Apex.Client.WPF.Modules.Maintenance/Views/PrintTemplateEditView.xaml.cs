using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    /// <summary>
    /// Interaction logic for PrintTemplateEditView.xaml
    /// </summary>
    public partial class PrintTemplateEditView : BaseEntityView, IStandardEntityView<PrintTemplate>, IResizingAwareView
    {
        #region CONSTRUCTORS

        /// <summary>
        /// Constructor for PrintTemplateEditView class.
        /// </summary>
        public PrintTemplateEditView()
        {
            InitializeComponent();
        }

        #endregion

        #region TYPED VIEW MODEL ACCESSOR

        /// <summary>
        /// Gets the PrintTemplate view model instance cast to a more specific type.
        /// </summary>
        public IEntityViewModel<PrintTemplate> ViewModel
        {
            get
            {
                // The direct cast throws InvalidCastException if DataContext holds any other type,
                // while a null DataContext simply returns null.
                return (IEntityViewModel<PrintTemplate>)DataContext;
            }
        }

        #endregion

        #region IStandardEntityView<PrintTemplate> Implementation

        /// <summary>
        /// Gets the text to associate with the identifier caption.
        /// </summary>
        public string IdentifierCaption
        {
            get
            {
                // No caption text is supplied for the identifier. Callers always receive null from
                // this view.
                return null;
            }
        }

        /// <summary>
        /// Gets the value indicating whether the identifier field is visible.
        /// </summary>
        public bool IsIdentifierVisible
        {
            // The identifier and description fields are always reported as visible for print
            // templates.
            get { return true; }
        }
        /// <summary>
        /// Gets the value indicating whether the description field is visible.
        /// </summary>
        public bool IsStandardDescribable
        {
            get { return true; }
        }

        #endregion
    }
}
