/*
 * Extends the base context menu for daily pass templates with an item that updates passes from the
 * selected templates. GetContextMenuItems records the selection each time the menu is built.
 * UpdatePassesCommand is created once in the constructor and later hands that recorded list to the
 * pass template data service, so it always acts on the selection from the most recent menu build.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.EntityActions;
using Fenrario.Apex.Client.WPF.Modules.Routing.Resources;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.EntityActions
{
    public class DailyPassTemplateContextMenuActions : AggregateRootEntityActions<DailyPassTemplate>
    {
        private IPassTemplateDataService _passTemplateDataService;
        /// <summary>
        /// Selection from the latest GetContextMenuItems call; null until the menu has been built
        /// once.
        /// </summary>
        private List<DailyPassTemplate> _targetEntities;

        public ICommand UpdatePassesCommand { get; set; }

        public DailyPassTemplateContextMenuActions(IUnityContainer container, IUserMessageService userMessageService, ICustomLogger customLogger, 
            IPassTemplateDataService passTemplateDataService)
            : base(container, userMessageService, customLogger)
        {
            _passTemplateDataService = passTemplateDataService;

            UpdatePassesCommand = new DelegateCommandEx(UpdatePassesExecute, UpdatePassesCanExecute, CustomLogger, true);
        }

        public override List<IContextMenuItem> GetContextMenuItems(List<DailyPassTemplate> targetEntities, DailyPassTemplate focusedEntity = null)
        {
            // Stored before the base call; each menu build replaces the list the command will use.
            _targetEntities = targetEntities;
            var result = base.GetContextMenuItems(targetEntities, focusedEntity);

            // Appended after whatever items the base method returned, and added on every build
            // whatever the selection size.
            result.Add(new ContextMenuItem(ContextMenuItemKey.UpdatePasses, ProjectResources.UpdatePassesFromTemplate, 
                ProjectResources.UpdatePassesFromTemplateToolTip, UpdatePassesCommand));

            return result;
        }

        private void UpdatePassesExecute()
        {
            // Passes the stored list object itself, so it sees any changes made to that list after
            // the menu was built.
            _passTemplateDataService.UpdateActivePasses(_targetEntities);
        }
        
        private bool UpdatePassesCanExecute()
        {
            // Enabled unless the base class reports that one of the targets is deleted.
            return !IsAnyTargetEntityDeleted;
        }
    }
}
