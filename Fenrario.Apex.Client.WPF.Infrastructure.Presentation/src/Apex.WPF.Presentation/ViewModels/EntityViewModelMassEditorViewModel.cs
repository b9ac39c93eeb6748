/*
 * Mass-edit view model that routes item preparation through an entity view model: the incoming
 * item is first loaded into that view model as an existing entity, then swapped for a fresh
 * instance that the view model and the base class prepare in turn.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public class EntityViewModelMassEditorViewModel<T> : EntityMassEditorViewModel<T> where T : DomainEntity, new()
    {
        private readonly IEntityViewModel<T> _entityViewModel;

        public EntityViewModelMassEditorViewModel(
            IUnityContainer container,
            IEntityDataService<T> dataService,
            EntityPropertyDescriptorList<T> descriptorList,
            IUserMessageService userMessageService,
            ICustomLogger logger, 
            IEntityViewModel<T> entityViewModel)
            : base(container, dataService, descriptorList, userMessageService, logger)
        {
            this._entityViewModel = entityViewModel;
        }

        protected override void PrepareItem(ref T item)
        {
            // Must run before the swap below, while item still refers to the caller's original
            // entity.
            this._entityViewModel.Populate(item, EntityEditState.Existing, null);

            // Because item is passed by ref, the caller ends up holding this new instance, not the
            // original.
            item = new T();

            this._entityViewModel.PrepareItem(ref item);

            // Base preparation runs last, on the instance the entity view model has already
            // prepared.
            base.PrepareItem(ref item);
        }
    }
}
