/*
 * Hosts a view model supplied by the container as the dialog's data context and passes a set of
 * recurring orders straight through to it for display.
 */
#region

using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;
using System.Collections.Generic;

#endregion

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
    /// <summary>
    /// Dialog view for assigning a required origin to recurring orders.
    /// </summary>
    public partial class AssignRequiredOriginView : BaseDialogView, IAssignRequiredOriginView
    {
        #region Constructors

        public AssignRequiredOriginView(AssignRequiredOriginViewModel viewModel)
        {
            InitializeComponent();
            // The view model is stored only in DataContext, so XAML bindings resolve against it
            // and the ViewModel property reads it back from there.
            ViewModel = viewModel;
        }

        #endregion

        #region Presentation Properties

        /// <summary>
        /// Gets or sets the view model associated with this view.
        /// </summary>
        public AssignRequiredOriginViewModel ViewModel
        {
            // Returns null if DataContext has been replaced by an object of another type.
            get { return DataContext as AssignRequiredOriginViewModel; }
            private set { DataContext = value; }
        }

        #endregion

        #region Methods

        public void Populate(IEnumerable<RecurringOrder> recurringOrders)
        {
            // Relies on DataContext still holding the view model set in the constructor.
            ViewModel.Populate(recurringOrders);
        }

        #endregion
    }
}
