using System.Windows;
using System.Windows.Controls;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Editor view hosting the EventSubscriptionEditView
    /// </summary>
    public class EventSubscriptionEditorView : EntityEditorView<NotificationRecipient>
    {
        #region Construction and Finalization

        //---------------------------------------------------------------------
        public EventSubscriptionEditorView(IUnityContainer container, ICustomLogger logger,
            IEntityEditorViewModel<NotificationRecipient> viewModel)
            : base(container, logger, viewModel, new EventSubscriptionEditView()) {}

        #endregion
    }
}
