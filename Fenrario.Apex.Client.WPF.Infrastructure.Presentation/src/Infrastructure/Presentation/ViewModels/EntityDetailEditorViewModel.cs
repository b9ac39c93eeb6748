/*
 * Backs the editor for one entry of a master-detail list, and never stores anything itself. On
 * save it builds a new T, has CurrentItemViewModel fill it and raises RequestSaveEntity before
 * moving to the next entity. On delete it asks for confirmation, raises RequestDeleteEntity with
 * CurrentItem and then fires the current-item-deleted notification. The owning list subscribes to
 * both events and applies the changes to its own collections. Save and delete rights both come
 * from HasModifyPermission, which the list sets before the editor is shown.
 */
using System;

using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    /// <summary>
    /// This view model extends the base entity editor view model used for use in entity master detail lists and grids.
    /// </summary>
    /// <typeparam name="T">The entity type</typeparam>
    public class EntityDetailEditorViewModel<T> : EntityEditorViewModel<T>, IEntityDetailEditorViewModel<T> where T : Common.Core.Models.DomainEntity, new()
    {
        private readonly IUserMessageService _userMessageService;

        public EntityDetailEditorViewModel(IUnityContainer container, IUserMessageService userMessageService, ICustomLogger customLogger)
            : base(container, null, userMessageService, customLogger)
        {
            _userMessageService = userMessageService;
        }

        #region EntityEditorViewModel Method Overrides
        protected override void SaveCurrentEntity(object view)
        {
            T savedItem = new T();
            // PrepareItem takes the new T by ref, so it may fill it or swap in another instance.
            // Whichever instance it leaves is the one subscribers receive, not CurrentItem itself.
            CurrentItemViewModel.PrepareItem(ref savedItem);
            var entitiesToSave = new System.Collections.Generic.List<T>();
            entitiesToSave.Add(savedItem);

            // With no subscriber the save changes nothing, but the editor still advances.
            if (this.RequestSaveEntity != null)
                this.RequestSaveEntity(savedItem);

            GoToNextEntity(view);
        }

        protected override void DeleteCurrentEntity()
        {
            // Only an explicit No cancels. Any other answer goes on with the delete.
            if (_userMessageService.AskQuestion(ProjectResources.DeleteEntityPrompt) == System.Windows.MessageBoxResult.No)
                return;

            T deletedItem = CurrentItem;

            if (this.RequestDeleteEntity != null)
                this.RequestDeleteEntity(deletedItem);

            // Raised after the delete request, so a synchronous subscriber has already removed the
            // entity before deleted-item listeners run.
            this.FireCurrentItemDeleted();
        }
        #endregion

        #region EntityEditorViewModelChangeTrackerOverrides
        /// <summary>
        /// Save and delete share one flag, so turning off HasModifyPermission disables both.
        /// </summary>
        protected override bool GetDeletePermission()
        {
            return HasModifyPermission;
        }

        protected override bool GetSavePermission()
        {
            return HasModifyPermission;
        }
        #endregion


        #region IEntityDetailEditorViewModel Members
        public event Action<T> RequestSaveEntity;
        public event Action<T> RequestDeleteEntity;
        public bool HasModifyPermission { get; set; }
        #endregion
    }
}
