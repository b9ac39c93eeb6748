/*
 * Code-behind for a NotificationRecipient entity view. EventSubscriptionEditorView creates one
 * with the parameterless constructor and passes it to its base editor together with the container,
 * logger and editor view model.
 */
using System.Windows;
using System.Windows.Controls;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

using Microsoft.Practices.Unity;using DevExpress.Xpf.Editors;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for EventSubscriptionEditView.xaml
    /// </summary>
    public partial class EventSubscriptionEditView : BaseEntityView, IEntityView<NotificationRecipient>
    {
        #region Construction and Finalization

        //---------------------------------------------------------------------
        public EventSubscriptionEditView()
        {
            InitializeComponent();
        }

        #endregion

        #region Public methods

        /// <see cref="IEntityView.ViewModel"/>
        public IEntityViewModel<NotificationRecipient> ViewModel
        {
            // Stored in its own backing field, separate from the DataContext, so setting it does
            // not rebind the XAML.
            get;
            set;
        }

        #endregion
    }
}
