/*
 * Actions for custom entity metadata narrow the shared set: Replace and Clone are always disabled,
 * and the context menu is rebuilt from scratch with only Edit and Delete, both wired to the base
 * commands. The constructor lengthens the inherited delete prompt so the confirmation shows a
 * second, metadata-specific paragraph. GetContextMenuItems stores the selection on the instance,
 * replacing any earlier one, before the list is built.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.EntityActions
{
    /// <summary>
    /// Specializes in CustomEntityMetaData entities
    /// </summary>
    public class CustomEntityMetaDataActions : AggregateRootEntityActions<CustomEntityMetaData>
    {
        /// <summary>
        /// The constructor changes inherited state: DeletePrompt is appended to, not replaced, so
        /// the base text stays first and the caption follows after a blank line.
        /// </summary>
        public CustomEntityMetaDataActions(
            IUnityContainer container,
            IUserMessageService userMessageService,
            ICustomLogger customLogger)
            : base(container, userMessageService, customLogger)
        {
            // Modify the Delete prompt to be meta specific
            DeletePrompt += string.Concat("\n\n", Resources.ProjectResources.CustomPropertySaveCaption);
        }

        #region Protected Methods

        /// <summary>
        /// Always false, so Replace is never offered for metadata regardless of selection or
        /// permissions; Clone below follows the same pattern.
        /// </summary>
        protected override bool ReplaceEntitiesCanExecute()
        {
            return false;
        }

        protected override bool CloneEntitiesCanExecute()
        {
            return false;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Gets the CustomEntityMetaData selection related context menu items
        /// </summary>
        /// <param name="targetEntities">Target entity CustomEntityMetaData</param>
        /// <param name="focusedEntity">Focused entity CustomEntityMetaData</param>
        /// <returns>List of context menu items with commands and selection based enabled state conditions</returns>
        public override List<IContextMenuItem> GetContextMenuItems(List<CustomEntityMetaData> targetEntities, CustomEntityMetaData focusedEntity = null)
        {
            TargetEntities = targetEntities;
            FocusedEntity = focusedEntity;
            // The list is built fresh on each call and does not include the base class's items, so
            // Replace, Clone and any other inherited menu entries never appear here.
            var processAuditContextMenuItems = new List<IContextMenuItem>
                                                    {
                                                        new ContextMenuItem("EditEntities", ProjectResources.EditEllipsisCaption,
                                                                        ProjectResources.EditTooltip, EditEntitiesCommand, false),
                                                        new ContextMenuItem("DeleteEntities", ProjectResources.DeleteNoHotkeyCaption,
                                                                        ProjectResources.DeleteTooltip, DeleteEntitiesCommand, false)
                                                    };
            return processAuditContextMenuItems;
        }

        #endregion
    }
}
