using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    /// <summary>
    /// Interaction logic for LineItemEditView.xaml
    /// </summary>
    public partial class LineItemEditView : BaseEntityView, IStandardEntityView<Common.Core.Models.LineItem>, IResizingAwareView
    {


        #region CONSTRUCTORS

        /// <summary>
        /// Initializes a new instance of the LineItemEditView class.
        /// </summary>
        public LineItemEditView()
        {
            InitializeComponent();

            // Only the description flag is set. IsIdentifierVisible and IdentifierCaption are
            // never assigned, so they keep false and null, and the identifier field is reported as
            // not visible.
            IsStandardDescribable = false;
        }

        #endregion

        #region IStandardEntityView<LineItem> IMPLEMENTATION

        /// <summary>
        /// Gets the Line Item Edit View model instance.
        /// </summary>
        public IEntityViewModel<Common.Core.Models.LineItem> ViewModel
        {
            get
            {
                // This returns null when DataContext is not a line item view model.
                return DataContext as IEntityViewModel<Common.Core.Models.LineItem>;
            }
        }

        /// <summary>
        /// Returns a value indicating whether the description is visible
        /// </summary>
        public bool IsStandardDescribable { get; private set; }

        /// <summary>
        /// Gets the text to associate with the identifier caption.
        /// </summary>
        public string IdentifierCaption { get; private set; }

        /// <summary>
        /// Gets the value indicating whether the identifier field is visible.
        /// </summary>
        public bool IsIdentifierVisible { get; private set; }
        #endregion


    }
}
