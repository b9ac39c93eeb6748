/*
 * Routes mass editing of a child-entity collection to one editor view that is resolved once from
 * the Unity container and reused on every open. Populate stores list copies of the originals and
 * the working copies and hands the originals to the editor. Opening shows the editor through
 * RegionTool and, if it reports saved changes, takes back its selection and marks this control
 * dirty; reverting restores the copies and repopulates the editor.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public class EntityChildrenMassEditControlViewModel<T> : EntityCollectionPropertyMassEditControlViewModel<T> where T : DomainEntity
    {
        // ReSharper disable FieldCanBeMadeReadOnly.Local
        private IEntityChildrenMassEditorView<T> _entityChildrenMassEditorView;
        // ReSharper restore FieldCanBeMadeReadOnly.Local

        public EntityChildrenMassEditControlViewModel(IUnityContainer container, ICustomLogger logger)
            : base(logger)
        {
            _entityChildrenMassEditorView = container.Resolve<IEntityChildrenMassEditorView<T>>();
        }

        protected override void OpenEntityDetailsMassEditorExecute()
        {
            if (SelectedEntity != null)
            {
                // A null selection is not pushed, so the reused editor keeps whatever entity it
                // had selected before.
                _entityChildrenMassEditorView.ViewModel.SelectedEntity = SelectedEntity;
            }

            RegionTool.AddView(_entityChildrenMassEditorView, null);
            // SavedChanges is read right after AddView returns, and only then are the editor's
            // results taken over and IsDirty set.
            if (_entityChildrenMassEditorView.ViewModel.SavedChanges)
            {
                _entityChildrenMassEditorView.ViewModel.Prepare(_entityCopies, _originalEntities);
                SelectedEntity = _entityChildrenMassEditorView.ViewModel.SelectedEntity;
                IsDirty = true;
            }
        }

        protected override void RevertPropertyOnAllItemsExecute()
        {
            RevertEntityDetails(_originalEntities, _entityCopies);
            // The selection is cleared and the editor is repopulated from the originals so neither
            // keeps showing the reverted edits.
            SelectedEntity = null;
            _entityChildrenMassEditorView.ViewModel.Populate(_originalEntities, EntityDetailPropertyDescriptor);

            if (OnRevert != null)
            {
                OnRevert.Invoke();
            }
        }

        public override void Populate(IEnumerable<DomainEntity> originalEntities,
            IEnumerable<DomainEntity> entityCopies)
        {
            // New lists are built so that later changes to the caller's sequences do not reach the
            // stored ones.
            _originalEntities = new List<DomainEntity>(originalEntities);
            _entityCopies = new List<DomainEntity>(entityCopies);

            _entityChildrenMassEditorView.ViewModel.Populate(_originalEntities, EntityDetailPropertyDescriptor);
        }

        public override event Action OnRevert;
    }
}
