using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    /// <summary>
    /// ViewModel associated with Equipment Type Restrictions.
    /// </summary>
    public class EquipmentTypeRestrictionViewModel : EditableViewModel
    {
        #region Members
        private AllowDisallow _equipmentTypeRestrictionsRule;
        private IEntityCache<EquipmentType> _equipmentTypeCache;
        #endregion

        #region Constructor and Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="EquipmentTypeRestrictionViewModel"/> class.
        /// </summary>
        /// <param name="equipmentTypeCache">The equipment type cache.</param>
        /// <param name="entityChildrenViewModel">The entity children view model.</param>
        public EquipmentTypeRestrictionViewModel(IEntityCache<EquipmentType> equipmentTypeCache, IEntityChildrenViewModel<EquipmentType> entityChildrenViewModel)
        {
            // The cache supplies the full list of types, from which the unassigned side is rebuilt
            // on every Populate.
            _equipmentTypeCache = equipmentTypeCache;
            EntityChildrenViewModel = entityChildrenViewModel;
            base.AddChild(entityChildrenViewModel);
        }

        #endregion
        #region Properties

        /// <summary>
        /// Gets or sets the children viewmodel.
        /// </summary>
        /// <value>
        /// The children viewmodel.
        /// </value>
        public IEntityChildrenViewModel<EquipmentType> EntityChildrenViewModel { get; set; }

        /// <summary>
        /// Gets or sets the equipment type restrictions rule.
        /// </summary>
        /// <value>
        /// The equipment type restrictions rule.
        /// </value>
        public AllowDisallow EquipmentTypeRestrictionsRule
        {
            get
            {
                return _equipmentTypeRestrictionsRule;
            }

            set
            {
                _equipmentTypeRestrictionsRule = value;
                OnPropertyChanged("EquipmentTypeRestrictionsRule");
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Populates the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        public void Populate(EquipmentTypeRestriction item)
        {
            // HasUnsavedChanges is cleared only after the rule and both lists are loaded, so
            // loading does not count as an edit.
            EquipmentTypeRestrictionsRule = item.Rule;
            this.PopulateChildrenViewModel(item);

            this.HasUnsavedChanges = false;
        }

        /// <summary>
        /// Prepares the item.
        /// </summary>
        /// <param name="item">The item.</param>
        public void PrepareItem(ref EquipmentTypeRestriction item)
        {
            item.Rule = this.EquipmentTypeRestrictionsRule;
            // Only the keys of the assigned types are stored. The unassigned list is derived again
            // from the cache on each Populate.
            item.EquipmentTypeEntityKeys = this.EntityChildrenViewModel.GetAssignedEntitiesKeys();
            this.HasUnsavedChanges = false;
        }

        /// <summary>
        /// Validates the specified equipment.
        /// </summary>
        /// <param name="equipment">The equipment.</param>
        /// <returns>true if equipment is validated successfully; otherwise, false.</returns>
        public bool Validate(Equipment equipment)
        {
            // Under Allow, the equipment passes only if its type is in the assigned list. Under
            // Disallow, it fails if the type is there, and any other rule value passes. The check
            // uses the list's Contains, so the equipment's type must compare equal to an assigned
            // instance.
            EquipmentType equipmentType = equipment.EquipmentType;
            IList<EquipmentType> allEquipmentTypes = this.EntityChildrenViewModel.AssignedEntities;

            // Check equipment type restriction (if apply)
            if (EquipmentTypeRestrictionsRule == AllowDisallow.Allow && !allEquipmentTypes.Contains(equipmentType))
            {
                return false;
            }

            if (EquipmentTypeRestrictionsRule == AllowDisallow.Disallow && allEquipmentTypes.Contains(equipmentType))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// When overridden in a derived class, implements domain/entity
        /// specific validation logic for the view model.
        /// </summary>
        /// <returns>
        /// The result of the validation.
        /// </returns>
        public override ValidationResult Validate()
        {
            ValidationResult result = this.ValidateRestrictions();

            if (!result.IsValid)
            {
                return result;
            }

            return result;
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Populates the children view model.
        /// </summary>
        /// <param name="item">The item.</param>
        private void PopulateChildrenViewModel(EquipmentTypeRestriction item)
        {
            // Both lists are cleared first, so repeated Populate calls do not accumulate entries.
            this.EntityChildrenViewModel.UnassignedEntities.Clear();
            this.EntityChildrenViewModel.AssignedEntities.Clear();

            if (item.EquipmentTypeEntityKeys != null)
            {
                foreach (var entityKey in item.EquipmentTypeEntityKeys)
                {
                    // Keys that resolve to nothing, or to a deleted type, are dropped. A later
                    // PrepareItem then saves the restriction without them.
                    EquipmentType assignedEquipmentType = EntityLookupTool.LookupEntityByKey<EquipmentType>(entityKey, false, false);
                    if (assignedEquipmentType != null && !assignedEquipmentType.IsDeleted)
                    {
                        this.EntityChildrenViewModel.AssignedEntities.Add(assignedEquipmentType);
                    }
                }
            }

            ReadOnlyCollection<EquipmentType> allEquipmentTypes = this._equipmentTypeCache.Cache.AsReadOnly();
            // The unassigned list holds every non-deleted cached type that is not already
            // assigned. Deleted types appear in neither list.
            foreach (EquipmentType equipmentType in allEquipmentTypes)
            {
                if (!this.EntityChildrenViewModel.AssignedEntities.Contains(equipmentType) && !equipmentType.IsDeleted)
                {
                    this.EntityChildrenViewModel.UnassignedEntities.Add(equipmentType);
                }
            }
        }

        /// <summary>
        /// Validates the restrictions.
        /// </summary>
        /// <returns></returns>
        private ValidationResult ValidateRestrictions()
        {
            // An Allow rule with no assigned types, or a Disallow rule with nothing left
            // unassigned, is rejected. For example, three cached types all assigned under Disallow
            // fails.
            if ((EquipmentTypeRestrictionsRule == AllowDisallow.Allow && EntityChildrenViewModel.AssignedEntities.Count < 1)
                || (EquipmentTypeRestrictionsRule == AllowDisallow.Disallow && EntityChildrenViewModel.UnassignedEntities.Count < 1))
            {
                return new ValidationResult(false, ProjectResources.EquipmentTypeRestrictionsRuleError);
            }

            return new ValidationResult(true, null);
        }

        #endregion
    }
}
