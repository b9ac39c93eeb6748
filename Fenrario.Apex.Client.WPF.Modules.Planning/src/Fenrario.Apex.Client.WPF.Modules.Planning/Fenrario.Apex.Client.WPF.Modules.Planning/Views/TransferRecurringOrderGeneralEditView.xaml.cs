/*
 * Code-behind for the general tab of the transfer recurring order editor. Its constructor takes no
 * view model, so the DataContext must be supplied from outside, either through the ViewModel
 * setter or from a parent element.
 */
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Planning.Resources;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
    /// <summary>
    /// Interaction logic for TransferRecurringOrderGeneralEditView.xaml
    /// </summary>
    public partial class TransferRecurringOrderGeneralEditView : BaseEntityView, IEntityView<Common.Core.Models.TransferRecurringOrder>, IResizingAwareView, ICloseableView
    {
        /// <summary>
        /// No view model is attached here. ViewModel stays null until the DataContext is set to a
        /// TransferRecurringOrder view model.
        /// </summary>
        public TransferRecurringOrderGeneralEditView()
        {
            this.InitializeComponent();
        }
        
        public IEntityViewModel<Common.Core.Models.TransferRecurringOrder> ViewModel
        {
            // This returns null if DataContext holds a different type.
            get { return (this.DataContext) as IEntityViewModel<Common.Core.Models.TransferRecurringOrder>; }
            set 
            {
                this.DataContext = value;               
            }
        }
    }
}
