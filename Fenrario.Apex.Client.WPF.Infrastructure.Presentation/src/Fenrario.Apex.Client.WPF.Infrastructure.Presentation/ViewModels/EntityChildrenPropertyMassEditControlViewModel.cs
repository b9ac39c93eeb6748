/*
 * Mass-edit control view model for a collection property across many entities. It hands the
 * editing to a detail editor view that is resolved from the Unity container once per instance.
 * Populate snapshots the original entities and their working copies. The open command shows the
 * editor and applies its results to the copies, and revert restores the copies and reloads the
 * editor.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public class EntityChildrenPropertyMassEditControlViewModel<T> : EntityCollectionPropertyMassEditControlViewModel<T>
        where T : DomainEntity
    {
        private IEntityChildrenPropertyMassEditorView<T> _entityDetailsMassEditorView;

        public EntityChildrenPropertyMassEditControlViewModel(IUnityContainer container, ICustomLogger logger) : base(logger)
        {
            _entityDetailsMassEditorView = container.Resolve<IEntityChildrenPropertyMassEditorView<T>>();
        }

        protected override void OpenEntityDetailsMassEditorExecute()
        {
            // The editor is loaded from the originals, not the copies, before it is shown.
            _entityDetailsMassEditorView.ViewModel.Populate(_originalEntities, EntityDetailPropertyDescriptor);

            RegionTool.AddView(_entityDetailsMassEditorView);

            // SavedChanges is read right after AddView returns. Only when it is set are the
            // editor's edits written into the copies, its selection taken over and the control
            // marked dirty.
            if (_entityDetailsMassEditorView.ViewModel.SavedChanges)
            {
                _entityDetailsMassEditorView.ViewModel.Prepare(_entityCopies, _originalEntities);
                SelectedEntity = _entityDetailsMassEditorView.ViewModel.SelectedEntity;
                IsDirty = true;
            }
        }

        protected override void RevertPropertyOnAllItemsExecute()
        {
            RevertEntityDetails(_originalEntities, _entityCopies);
            SelectedEntity = null;
            // Reloading the editor from the originals after the revert keeps its next opening in
            // step with the restored state. Listeners are then told through OnRevert.
            _entityDetailsMassEditorView.ViewModel.Populate(_originalEntities, EntityDetailPropertyDescriptor);

            OnRevert?.Invoke();
        }

        public override void Populate(IEnumerable<DomainEntity> originalEntities, IEnumerable<DomainEntity> entityCopies)
        {
            // Both sequences are copied into new lists, so later changes to the caller's
            // collections do not reach this view model.
            _originalEntities = new List<DomainEntity>(originalEntities);
            _entityCopies = new List<DomainEntity>(entityCopies);
            _entityDetailsMassEditorView.ViewModel.Populate(_originalEntities, EntityDetailPropertyDescriptor);
        }

        public override event Action OnRevert;
    }
}
