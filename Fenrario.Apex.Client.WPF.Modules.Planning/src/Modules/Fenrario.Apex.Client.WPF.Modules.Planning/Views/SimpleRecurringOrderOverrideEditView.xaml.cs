using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
    /// <summary>
    /// Standard View for Simple Recurring Order Override Edit
    /// </summary>
    public partial class SimpleRecurringOrderOverrideEditView : BaseEntityView, IEntityView<SimpleRecurringOrder>, IResizingAwareView, ICloseableView
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SimpleRecurringOrderOverrideEditView" /> class.
        /// </summary>
        public SimpleRecurringOrderOverrideEditView()
        {
            // All layout and bindings come from the XAML. Data reaches them through the
            // DataContext that ViewModel sets.
            this.InitializeComponent();
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Gets or sets the view model.
        /// </summary>
        public IEntityViewModel<SimpleRecurringOrder> ViewModel
        {
            get
            {
                // Returns null when DataContext is not an IEntityViewModel of
                // SimpleRecurringOrder.
                return this.DataContext as IEntityViewModel<SimpleRecurringOrder>;
            }

            set
            {
                // Stored only as DataContext, so a DataContext inherited or replaced elsewhere
                // also changes what ViewModel returns.
                this.DataContext = value;
            }
        }

        #endregion
    }
}
