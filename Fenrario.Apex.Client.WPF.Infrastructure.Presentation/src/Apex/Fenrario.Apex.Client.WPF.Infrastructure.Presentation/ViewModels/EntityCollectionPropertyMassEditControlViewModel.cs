/*
 * Abstract base for a control that shows one collection property during a mass edit. It exposes a
 * command that opens the detailed mass editor and one that reverts the property on all items, and
 * both are always enabled. Derived classes supply Populate, both command bodies and the OnRevert
 * event. They can use RevertEntityDetails to copy the property back from the originals. IsDirty
 * raises OnDirty only when it turns true, and does so before the property notification.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public abstract class EntityCollectionPropertyMassEditControlViewModel<T> : EditableViewModel, IEntityDetailsMassEditControlViewModel<T>
        where T : DomainEntity
    {
        /// <summary>
        /// Paired by index with _entityCopies: the copy at position i belongs to the original at
        /// position i, the same pairing RevertEntityDetails uses on its arguments.
        /// </summary>
        protected List<DomainEntity> _entityCopies;
        protected List<DomainEntity> _originalEntities;

        private object _SelectedEntity;
        private bool _isDirty;

        public EntityCollectionPropertyMassEditControlViewModel(ICustomLogger logger)
        {
            this.OpenEntityDetailsMassEditor = new DelegateCommandEx(this.OpenEntityDetailsMassEditorExecute, OpenEntityDetailsMassEditorCanExecute, logger, isForceCanExecute: false);
            this.RevertPropertyOnAllItems = new DelegateCommandEx(this.RevertPropertyOnAllItemsExecute, RevertPropertyOnAllItemsCanExecute, logger, isForceCanExecute: true);
        }

        protected abstract void RevertPropertyOnAllItemsExecute();

        public abstract void Populate(IEnumerable<DomainEntity> originalEntities, IEnumerable<DomainEntity> entityCopies);

        protected abstract void OpenEntityDetailsMassEditorExecute();

        public EntityPropertyDescriptor EntityDetailPropertyDescriptor { get; set; }



        public object SelectedEntity
        {
            get { return _SelectedEntity; }
            set
            {
                if (_SelectedEntity != value)
                {
                    _SelectedEntity = value;
                    OnPropertyChanged(() => this.SelectedEntity);
                }
            }
        }

        public ICommand OpenEntityDetailsMassEditor { get; private set; }

        public ICommand RevertPropertyOnAllItems { get; private set; }

        public abstract event Action OnRevert;

        public bool IsDirty
        {
            get { return _isDirty; }
            set
            {
                if (_isDirty != value)
                {
                    _isDirty = value;
                    if (_isDirty)
                    {
                        // Fires only on the false-to-true transition; clearing IsDirty raises just
                        // the property notification.
                        OnDirty?.Invoke();
                    }
                    OnPropertyChanged(() => this.IsDirty);
                }
            }
        }
        public event Action OnDirty;

        protected virtual void RevertEntityDetails(List<DomainEntity> originalEntities, List<DomainEntity> entityCopies)
        {
            string propertyName = this.EntityDetailPropertyDescriptor.Name;

            // One accessor, built from the first original, serves every entity. All entities must
            // therefore carry the property named by the descriptor, and originalEntities must not
            // be empty.
            ReflectionPropertyAccessor accessorOriginalEntities = new ReflectionPropertyAccessor(originalEntities[0], propertyName);

            for (int i = 0; i < _entityCopies.Count; i++)
            {
                // The value is read from a deep copy, so the copy at the same index receives a
                // value that does not come directly from the original entity.
                DomainEntity originalEntityCopy = originalEntities[i].DeepCopy();
                object propertyValue = accessorOriginalEntities.GetValue(originalEntityCopy);

                accessorOriginalEntities.SetValue(entityCopies[i], propertyValue);
            }
        }

        private bool OpenEntityDetailsMassEditorCanExecute()
        {
            // Always enabled; the same holds for the revert command below.
            return true;
        }

        private bool RevertPropertyOnAllItemsCanExecute()
        {
            return true;
        }
    }
}
