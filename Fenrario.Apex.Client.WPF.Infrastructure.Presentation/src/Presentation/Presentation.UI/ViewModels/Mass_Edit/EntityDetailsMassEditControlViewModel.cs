/*
 * Drives a mass edit of a collection property made of entity details. It holds the original
 * entities and their editable copies, and hands the editing to a mass editor view resolved from
 * the Unity container. Populate must run first to fill both lists, which opening the editor and
 * reverting then use. A revert goes through RevertEntityDetails, which subclasses override per
 * entity type.
 */
using System;
using System.Collections.Generic;

using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
	public class EntityDetailsMassEditControlViewModel<T>: EntityCollectionPropertyMassEditControlViewModel<T>
		where T : DomainEntity
	{
		private IEntityDetailsMassEditorView<T> _entityDetailsMassEditorView;

		public EntityDetailsMassEditControlViewModel(IUnityContainer container, ICustomLogger logger)
			: base(logger)
		{
			_entityDetailsMassEditorView = container.Resolve<IEntityDetailsMassEditorView<T>>();
		}

		protected override void OpenEntityDetailsMassEditorExecute()
		{
			// Before we open up the view, pass along the selected entity to the mass editor.
			if (this.SelectedEntity != null)
			{
				// Only a non-null selection is pushed, so the editor keeps its own selection when
				// none is chosen here.
				_entityDetailsMassEditorView.ViewModel.SelectedEntity = SelectedEntity;
			}

			RegionTool.AddView(_entityDetailsMassEditorView);

			// SavedChanges is read right after AddView returns. When it is set, the copies receive
			// the edited details, the editor's selection is taken back and the control is marked
			// dirty.
			if (_entityDetailsMassEditorView.ViewModel.SavedChanges)
			{
				_entityDetailsMassEditorView.ViewModel.Prepare(_entityCopies, _originalEntities);
				this.SelectedEntity = _entityDetailsMassEditorView.ViewModel.SelectedEntity;
				this.IsDirty = true;
			}
		}

		protected override void RevertPropertyOnAllItemsExecute()
		{
			RevertEntityDetails(_originalEntities, _entityCopies);

			this.SelectedEntity = null;
			_entityDetailsMassEditorView.ViewModel.Populate(_originalEntities, EntityDetailPropertyDescriptor);
			if (OnRevert != null)
			{
				OnRevert();
			}
		}

		public override void Populate(IEnumerable<DomainEntity> originalEntities, IEnumerable<DomainEntity> entityCopies)
		{
			_originalEntities = new List<DomainEntity>(originalEntities);
			_entityCopies = new List<DomainEntity>(entityCopies);
			_entityDetailsMassEditorView.ViewModel.Populate(_originalEntities, EntityDetailPropertyDescriptor);
		}

		public override event Action OnRevert;
	}
}
