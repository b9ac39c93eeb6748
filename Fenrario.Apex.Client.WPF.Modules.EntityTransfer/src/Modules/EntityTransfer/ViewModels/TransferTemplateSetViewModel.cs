/*
 * Edits a transfer template set, meaning its identifier and description plus its entity templates,
 * which a child detail-list view model handles. Populate copies the set's templates into an
 * observable collection that the list edits. PrepareItem writes the identifier, the description,
 * the business unit captured at construction and the list's current items back into the set.
 * Validate checks the identifier first, then the description.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels
{
    public class EntityTransferTemplateSetViewModel : EntityViewModel<TransferTemplateSet>
    {
        private ObservableCollection<EntityTransferTemplate> _entityTransferTemplate;
        private string _identifier;
        private string _description;
        private long _businessUnitEntityKey;

        public EntityTransferTemplateSetViewModel(
            SingleRegionContext regionContext,
            IEntityDetailListViewModel<EntityTransferTemplate> entityDetailListControlViewModel)
            : base()
        {
            // The business unit is read from the region context once, here, and stamped on every
            // prepared set.
            _businessUnitEntityKey = regionContext.BusinessUnitEntityKey.Value;
            EntityDetailListViewModel = entityDetailListControlViewModel;
            // The child list takes its save permission from the permission on TransferTemplateSet,
            // is limited to single-item editing, and is registered as a child of this view model.
            EntityDetailListViewModel.ParentHasSavePermission = UserPermissions.Current.CanSave(typeof(TransferTemplateSet));
            EntityDetailListViewModel.AllowMultiEdit = false;
            AddChild(EntityDetailListViewModel);
        }

        public string Identifier
        {
            get
            {
                return _identifier;
            }

            set
            {
                if (_identifier != value)
                {
                    _identifier = value;
                    OnPropertyChanged("Identifier");
                }
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }

            set
            {
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        public IEntityDetailListViewModel<EntityTransferTemplate> EntityDetailListViewModel { get; set; }

        public override ValidationResult Validate()
        {
            // Returns the first failure, so the description is checked only when the identifier is
            // valid.
            var result = TransferTemplateSet.IdentifierValidator.Validate(Identifier, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = TransferTemplateSet.DescriptionValidator.Validate(Description, CultureInfo.CurrentUICulture);

            return result;
        }

        public override void Populate(TransferTemplateSet item, EntityEditState editState, Collection<TransferTemplateSet> existingEntities)
        {
            // existingEntities is not passed on; the base always receives null.
            base.Populate(item, editState, null);

            if (editState == EntityEditState.Existing)
            {
                // Only existing sets keep their identifier, and a new set starts blank. Null
                // values become empty strings.
                Identifier = item.Identifier ?? string.Empty;
            }
            else
            {
                Identifier = string.Empty;
            }

            Description = item.Description ?? string.Empty;

            if (item.Templates != null)
            {
                // A new collection is built from the templates, so adding or removing templates in
                // the list does not change the item's array until PrepareItem writes it back.
                _entityTransferTemplate = new ObservableCollection<EntityTransferTemplate>(item.Templates);
            }
            else
            {
                _entityTransferTemplate = new ObservableCollection<EntityTransferTemplate>();
            }

            EntityDetailListViewModel.Populate(_entityTransferTemplate, editState);
            HasUnsavedChanges = false;
        }

        public override void PrepareItem(ref TransferTemplateSet item)
        {
            base.PrepareItem(ref item);

            item.BusinessUnitEntityKey = _businessUnitEntityKey;
            item.Identifier = Identifier;
            item.Description = Description;

            // EntityDetailList is an in-place list. No extra steps required to push changes back
            item.Templates = new List<EntityTransferTemplate>(EntityDetailListViewModel.Items).ToArray();

            // For a newly added set, properties whose Action is Delete are dropped from each
            // template. For example, properties [A Add, B Delete, C Update] become [A, C].
            if (item.Action == ActionType.Add)
            {
                foreach (var transferTemplate in item.Templates)
                {
                    var properties = transferTemplate.Properties.ToArray();
                    var deleteProperties = properties.Where(p => p.Action == ActionType.Delete);
                    transferTemplate.Properties = properties.Except(deleteProperties).ToArray();
                }
            }

            // Clears the unsaved-changes flag once the set reflects the current edits.
            HasUnsavedChanges = false;
        }
    }
}
