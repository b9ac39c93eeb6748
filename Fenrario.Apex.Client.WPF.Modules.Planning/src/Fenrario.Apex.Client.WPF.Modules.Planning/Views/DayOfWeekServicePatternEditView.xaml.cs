using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
    /// <summary>
    /// Interaction logic for DayOfWeekServicePatternEditView
    /// </summary>
    public partial class DayOfWeekServicePatternEditView : BaseEntityView, IEntityView<DayOfWeekServicePattern>, IResizingAwareView
    {
        #region Properties

        #region ViewModel

        /// <summary>
        /// Gets or Sets the ViewModel for this DayOfWeekServicePatternEditView object.
        /// </summary>
        public IEntityViewModel<DayOfWeekServicePattern> ViewModel
        {
            // Returns null whenever DataContext holds anything other than an
            // IEntityViewModel<DayOfWeekServicePattern>, including a DataContext inherited from a
            // parent element.
            get { return DataContext as IEntityViewModel<DayOfWeekServicePattern>; }
            set { DataContext = value; }
        }

        #endregion

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Initializes a new instance of the <see cref="DayOfWeekServicePatternEditView"/> class.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        public DayOfWeekServicePatternEditView(IEntityViewModel<DayOfWeekServicePattern> viewModel)
        {
            InitializeComponent();
            // Assigned after InitializeComponent, so this view model replaces any DataContext the
            // markup sets and is what the bindings resolve against.
            ViewModel = viewModel;
        }

        #endregion
    }
}
