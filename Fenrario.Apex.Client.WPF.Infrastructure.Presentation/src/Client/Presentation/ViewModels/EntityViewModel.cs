using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Prism;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using static Fenrario.Apex.Client.Common.Core.Models.CustomizableEntities;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Base.TimeZone;
using CoreResources = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    /// <summary>
    /// EntityViewModel is intended to provide basic functionality to view models that edit types of Entitys.
    /// This class takes care of the "heavy lifting" of moving data between the view model and model so thatderrived
    /// classes can just worry about thier specific tasks.
    /// </summary>
    public abstract class EntityViewModel<T> : EditableViewModel, IEntityViewModel<T> where T : DomainEntity
    {
        /// <summary>
        /// Set in Populate; when true, Validate also runs PrimaryRegionValidator.
        /// </summary>
        private bool _validatePrimaryRegion;
        private bool _isSuperUserContext;
        private bool _visibleInAllRegions;
        /// <summary>
        /// True while PrimaryRegion holds a region the user may not assign; Validate refuses to
        /// save until a compatible region replaces it.
        /// </summary>
        private bool _incompatiblePrimaryRegion;
        private bool _hasPermission;
        private VisibleInRegionsViewModel _visibleInRegionsViewModel;
        private Region _primaryRegion;

        private IUserMessageService _userMessageService;
        /// <summary>
        /// The last accepted primary region, which a change is compared with for the prompt and for
        /// removal from the visible regions.
        /// </summary>
        private Region _originalPrimaryRegion;

        #region Constructors

        /// <summary>
        /// Order matters: the region view model exists before the custom properties.
        /// InitializeCustomPropertiesViewModel is virtual, so an override runs here, before the
        /// derived constructor body.
        /// </summary>
        protected EntityViewModel(string title) : base(new TitleViewModel { Title = title })
        {
            EntitySaved = false;
            InitializeVisibleInMultipleRegionsViewModel();

            InitializeCustomPropertiesViewModel();
            // Resolved before any PrimaryRegion assignment, which can ask the user a question.
            _userMessageService = ServiceLocator.Current.GetInstance<IUserMessageService>();
            CanEditIdentifier = true;
	        ShowStandardPropertiesTab = true;
	        IsVisibleInAllRegionsEnabled = true;
            IsSuperUserContext = ServiceLocator.Current.GetInstance<AdminUserSession>().IsValid;
        }

        /// <summary>
        /// The title is the plural title from the entity type attributes of T.
        /// </summary>
        protected EntityViewModel(): this(
            EntityTypeAttributes.GetEntityTypeAttributes(typeof(T)).TitlePlural)
        {
        }

        #endregion
        #region Publics
        /// <summary>
        /// The Version of the Entity being edited and used for optimistic concurrency.  This property will be populated
        /// by a call to the Populate method with an instance of T.  The value of this property will need to be updated
        /// before calling PrepareItem to allow a caller to use the item to save.  This will ensure that by the time the item
        /// is returned to the data layer the Version that it contains will reflect the Version on the persisted Entity at the time
        /// PrepareItem was called to marshal the data back to the Entity.
        /// </summary>
        public long Version { get; set; }

        /// <summary>
        /// Boolean indicating whether the entity has both ModifiedBy and ModifiedOn information.  Used for displaying File Info section in Legacy View.
        /// </summary>
        public bool HasModifiedInfo { get { return typeof(AggregateRootEntity).IsAssignableFrom(typeof(T)) && EditState == EntityEditState.Existing; } }

        /// <summary>
        /// The User who made the most recent change to in the Database for the Entity being edited.  This property will be
        /// populated by a call to the Populate method.  This property has no behavior associated with
        /// it getting set.  It is read only via the built-in data binding.
        /// </summary>
        public string ModifiedBy { get; set; }

        /// <summary>
        /// The date/time of the most recent change to in the Database for the Entity being edited.  This property will be
        /// populated by a call to the Populate method.  This property has no behavior associated with
        /// it getting set.  It is read only via the built-in data binding.
        /// </summary>
        public string ModifiedOn { get; set; }

		/// <summary>
	    /// Indicates whether the entity was saved during this edit session.
	    /// </summary>
        public bool EntitySaved { get; set; }

        /// <summary>
        /// The unique key of the entity being edited in this view.
        /// </summary>
        public long EntityKey { get; set; }

	    /// <summary>
	    /// The current business unit context of the view.  This value can change as the user drills in/out of BUs.
	    /// </summary>
	    public BusinessUnit CurrentBusinessUnit { get; set; }

	    /// <summary>
	    /// The "Primary Region" of the entity being edited in this view.
	    /// </summary>
	    public Region PrimaryRegion
	    {
	        get { return _primaryRegion; }
	        set
	        {
	            // Compared by reference: another Region instance with the same key still runs the
	            // whole setter.
	            if (!ReferenceEquals(_primaryRegion, value))
	            {
                    // A rejected region is still stored so the user sees the choice, but it is
                    // flagged so that Validate blocks the save.
                    if (CanAssignPrimaryRegion(value))
	                {
                        bool removeOldPrimaryRegion = false;
	                    // After a rejected region the original is kept, so the prompt names the
	                    // last accepted region. With A accepted, B rejected and C chosen, the
	                    // prompt compares C with A.
	                    if (!_incompatiblePrimaryRegion)
	                        _originalPrimaryRegion = _primaryRegion;
	                    else
	                        _incompatiblePrimaryRegion = false;

	                    _primaryRegion = value;

                        // Answering No keeps the old primary region among the visible regions.
                        if (ShouldPromptOnPrimaryRegionChange())
                            removeOldPrimaryRegion = _userMessageService.AskQuestion(
                                string.Format(ProjectResources.ChangePrimaryRegionWarning, PrimaryRegion,
                                    _originalPrimaryRegion)) == MessageBoxResult.Yes;

	                    // Must follow the assignment to _primaryRegion, because RemoveRegion stops
	                    // at the new primary region.
	                    SetPrimaryRegion(_primaryRegion, _originalPrimaryRegion, removeOldPrimaryRegion);
                        
                        // This is the same lock as at the end of Populate, applied again after the
                        // selection was updated.
                        if (!UserPermissions.Current.HasPermission(Permission.CanManageRegionVisibility) && VisibleInRegionsViewModel != null)
                        {
                            if (VisibleInRegionsViewModel.RegionSelectorViewModel?.Regions != null
                                && VisibleInRegionsViewModel.RegionSelectorViewModel.Regions.Count > 0)
                            {
                                VisibleInRegionsViewModel.RegionSelectorViewModel.DisableRegionsIfCanNotManageRegionVisibility();
                                IsVisibleInAllRegionsEnabled = false;
                            }
                        }

                        OnPropertyChanged("PrimaryRegion");
                    }
                    else
                    {
                        _incompatiblePrimaryRegion = true;
                        _primaryRegion = value;
                        OnPropertyChanged("PrimaryRegion");
                    }
	            }
	        }
	    }

	    /// <summary>
        /// A collection of entity keys for regions to which the entity being edited in this view is visible.
        /// </summary>
        public long[] RegionEntityKeys { get; set; }

        /// <summary>
        /// The state of this instance; new, clone, or existing.
        /// </summary>
        public EntityEditState EditState { get; set; }

        /// <summary>
        /// ViewModel for the Custom Properties of an entity
        /// </summary>
        public IEntityCustomPropertiesViewModel EntityCustomPropertiesViewModel { get; set; }

        /// <summary>
        /// ViewModel for the list of regions an entity is visible in
        /// </summary>       
        public VisibleInRegionsViewModel VisibleInRegionsViewModel
        {
            get
            {
                return _visibleInRegionsViewModel;
            }

            set
            {
                // Must not be null; the handler is attached at once.
                _visibleInRegionsViewModel = value;
                _visibleInRegionsViewModel.PropertyChanged += VisibleInRegions_PropertyChanged;
            }
        }

        /// <summary>
        /// Indicates that this entity is visible in all regions
        /// </summary>
        public bool VisibleInAllRegions
        {
            get { return _visibleInAllRegions; }
            set
            {
                // The equality check ends re-entry when VisibleInRegions_PropertyChanged writes
                // the same value back. Requires VisibleInRegionsViewModel to be set.
                if (_visibleInAllRegions != value)
                {
                    _visibleInAllRegions = value;

                    // The root check box mirrors this flag only for compliance customers with a
                    // region hierarchy.
                    if (VisibleInRegionsViewModel.RegionSelectorViewModel != null && IsComplianceCustomerWithHierarchyEnabled)
                    {
                        VisibleInRegionsViewModel.RegionSelectorViewModel.RootItem.IsChecked = _visibleInAllRegions;
                    }

                    VisibleInRegionsViewModel.DetermineRegionSelectorControlVisibility(_visibleInAllRegions);

                    if (!_visibleInAllRegions)
                        VisibleInRegionsViewModel.CheckAndDisableCurrentRegionIfNeeded();

                    OnPropertyChanged("VisibleInAllRegions");
                }
            }
        }

        /// <summary>
        /// Indicates whether the identifier of the entity can be edited by the user.  This property
        /// can be set by the outside world and is not necessarily a characteristic of the entity type itself.
        /// </summary>
        public bool CanEditIdentifier { get; set; }

        /// <summary>
	    /// Indicates whether the standard properties tab should be visible.
	    /// </summary>
        public bool ShowStandardPropertiesTab { get; set; }

        /// <summary>
	    /// Indicates that the "Manage Region Visibility" permission is enabled.
	    /// </summary>
	    public bool IsManageRegionVisibilityEnabled => UserPermissions.Current.HasPermission(Permission.CanManageRegionVisibility);

	    public bool IsRegionHierarchyEnabled => UserPermissions.Current.IsRegionHierarchyEnabled;

	    public bool IsComplianceCustomerWithHierarchyEnabled => IsRegionHierarchyEnabled && UserPermissions.HasCompliance;

        /// <summary>
        /// The validator used to validate the identifier.
        /// </summary>
        public virtual IdentifierValidationRule IdentifierValidator => new IdentifierValidationRule();

	    /// <summary>
	    /// A new rule is built on each read. A primary region is required only when T is visible in
	    /// multiple regions.
	    /// </summary>
	    public virtual RequiredValidationRule PrimaryRegionValidator
	    {
	        get
	        {
                var requiredRule = new RequiredValidationRule
                {
	                ValidatedProperty = CoreResources.PrimaryRegionCaption,
                    Required = typeof(VisibleInMultipleRegionsAggregateRootEntity).IsAssignableFrom(typeof(T))
	            };
	            return requiredRule;
	        }
	    }

	    public bool IsVisibleInAllRegionsEnabled { get; set; }

	    public bool IsSuperUserContext
        {
            get { return _isSuperUserContext; }
            private set
            {
                if (_isSuperUserContext != value)
                {
                    _isSuperUserContext = value;
                    OnPropertyChanged("IsSuperUserContext", false, false);
                }
            }
        }



		/// <summary>
		/// Method will populate the view model with the data contained in an instance of T.
		/// </summary>
		/// <param name="item"><see cref="DomainEntity"/> whose data is loaded
		/// into the view model.</param>
		public virtual void Populate(T item, EntityEditState editState, Collection<T> existingEntities = null)
        {
            // Clears the state of any earlier Populate. _primaryRegion is reset directly,
            // bypassing the setter, so the later assignment sees a change from null and never
            // prompts.
            _originalPrimaryRegion = null;
            _incompatiblePrimaryRegion = false;

            _primaryRegion = null;

            // Saving is allowed unless the primary region of an existing entity says otherwise.
            _hasPermission = true;
            EditState = editState;

            // Existing and new entities keep their key. A clone gets a fresh client key so it does
            // not share the key of its source.
            if ((EditState == EntityEditState.Existing) || (EditState == EntityEditState.New))
            {
                EntityKey = item.EntityKey;
            }
            else if (EditState == EntityEditState.Cloned)
            {
                EntityKey = DomainEntity.GetUniqueClientKey();
            }

	        if (item is AggregateRootEntity aggregateRoot)
	        {
	            Version = aggregateRoot.Version;
	            ModifiedBy = aggregateRoot.ModifiedBy;
	            // Shown in the time zone of the current region's defaults, not in the time zone of
	            // the machine.
	            ModifiedOn = SingleRegionContext.Current.Region.Defaults.TimeZone.ToBaseWorldTimeZone().Format(aggregateRoot.ModifiedTime, ProjectResources.LongDate24HrTimeFormat);
	        }

            var rootItem = item as VisibleInMultipleRegionsAggregateRootEntity;
	        if (rootItem != null)
	        {
                _validatePrimaryRegion = rootItem.ShouldAssignPrimaryRegion();
	            if (EditState == EntityEditState.New)
	            {
                    // Set before PopulateVisibleInRegionsViewModel, which reads
                    // VisibleInAllRegions and IsVisibleInAllRegionsEnabled.
                    VisibleInAllRegions = rootItem.ShouldDefaultToVisibleInAllRegions();
	                RegionEntityKeys = new[] {SingleRegionContext.Current.Region.EntityKey};
	                PopulateVisibleInRegionsViewModel(
	                    new List<long>(new[] {SingleRegionContext.Current.Region.EntityKey}),
	                    SingleRegionContext.Current.Region.EntityKey
	                    );
	                // Goes through the setter, so CanAssignPrimaryRegion checks the current region
	                // against the selection just populated.
	                PrimaryRegion = SingleRegionContext.Current.Region;
	                _hasPermission = true;
	            }
	            else
	            {
	                VisibleInAllRegions = rootItem.VisibleInAllRegions ?? rootItem.ShouldDefaultToVisibleInAllRegions();

	                RegionEntityKeys = rootItem.RegionEntityKeys;

					var isTopLevelcomplEntity = IsTopLevelComplianceEntity(item);
		            // null keeps the flag enabled: !null is null, so the result is true. true
		            // gives false and false gives true. Set before the region view model is
		            // populated, because it reads this flag.
		            IsVisibleInAllRegionsEnabled = !isTopLevelcomplEntity ?? true;

	                if (rootItem.PrimaryRegionEntityKey.HasValue)
	                {
	                    // Expects PrimaryRegion to be loaded whenever its key is set. A deleted
	                    // primary region never blocks the save.
	                    _hasPermission = !rootItem.PrimaryRegion.DoNoAllowEditOnGrid || rootItem.PrimaryRegion.IsDeleted;
	                }

					// RegionEntityKeys must not be null here.
					PopulateVisibleInRegionsViewModel(rootItem.RegionEntityKeys.ToList(), rootItem.PrimaryRegionEntityKey);
	                PrimaryRegion = rootItem.PrimaryRegion;

	                // The setter stored null as the original, because _primaryRegion had been
	                // reset. This line makes later changes compare with the loaded region.
	                _originalPrimaryRegion = rootItem.PrimaryRegion;
	            }
	        }

			// A cloned item must not keep references to deleted related entities.
	        if (editState == EntityEditState.Cloned)
	        {
	            // Deleted related aggregate roots are replaced with new empty instances on the
	            // item passed in. Their types need a public parameterless constructor.
	            foreach (var prop in typeof(T).GetProperties().Where(a => typeof(AggregateRootEntity).IsAssignableFrom(a.PropertyType)))
	            {
	                // A getter or setter that throws, or an indexed property, leaves that property
	                // unchanged, and the loop goes on.
	                try
	                {
	                    if (!prop.CanRead || !prop.CanWrite)
	                        continue;

                        // Only related entities that can be deleted and are marked deleted are
                        // replaced.
                        if (prop.GetValue(item, null) is IDeletableInUseEntity deletableEntity && deletableEntity.IsDeleted)
	                        prop.SetValue(item, Activator.CreateInstance(prop.PropertyType), null);
	                }
					catch (TargetInvocationException)
					{
					}
					catch (TargetParameterCountException)
					{
					}
				}
	        }

            if (item.CustomProperties != null && EntityCustomPropertiesViewModel != null)
            {
                EntityCustomPropertiesViewModel.Populate(item.CustomProperties);
            }

            // Without the Manage Region Visibility permission, the selector is locked and
            // visible-in-all-regions is disabled, but only once the selector has regions.
            if (!UserPermissions.Current.HasPermission(Permission.CanManageRegionVisibility) && VisibleInRegionsViewModel != null)
            {
                if (VisibleInRegionsViewModel.RegionSelectorViewModel?.Regions != null
                    && VisibleInRegionsViewModel.RegionSelectorViewModel.Regions.Count > 0)
                {
                    VisibleInRegionsViewModel.RegionSelectorViewModel.DisableRegionsIfCanNotManageRegionVisibility();
                    IsVisibleInAllRegionsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Method will prepare an instance of T based on the data contained
        /// within the view model.
        /// </summary>
        /// <param name="item"></param>
        public virtual void PrepareItem(ref T item)
		{
            // Version must be brought up to date before this call so that the saved entity carries
            // the persisted version.
            item.EntityKey = EntityKey;
            if (item is AggregateRootEntity aggregateRoot)
            {
                aggregateRoot.Version = Version;
	        }

            if (item is VisibleInMultipleRegionsAggregateRootEntity rootItem)
            {
                rootItem.VisibleInAllRegions = VisibleInAllRegions;
                if (VisibleInAllRegions)
                {
                    PopulateVisibleInRegionsViewModel(null);
                }

                rootItem.RegionEntityKeys = RegionEntityKeys;
                // The saved keys are the ones assigned in the region view model, read after any
                // repopulation above.
                rootItem.RegionEntityKeys = VisibleInRegionsViewModel.GetAssignedRegionsKeys();
                // Stored even when flagged incompatible; only Validate stops such a save.
                rootItem.PrimaryRegion = PrimaryRegion;
	        }

            if (EntityCustomPropertiesViewModel != null)
                EntityCustomPropertiesViewModel.PrepareDictionary(item.CustomProperties);
        }

        #endregion

        /// <summary>
        /// Checks run in a fixed order and the first failure is returned. Base validation runs only
        /// when all earlier checks pass. The region checks apply only when a region view model
        /// exists.
        /// </summary>
        public override ValidationResult Validate()
        {
            if (VisibleInRegionsViewModel != null)
            {
                // At least one region is needed unless the entity is visible in all regions.
                if (!VisibleInAllRegions && !VisibleInRegionsViewModel.HasRegionsAssigned())
                {
                    return new ValidationResult(false, ProjectResources.NotVisibleInAnyRegionsErrorMessage);
                }

                if (!_hasPermission)
                {
                    return new ValidationResult(false, ProjectResources.YouDoNotHavePermissionToSaveError);
                }

                if (_incompatiblePrimaryRegion)
                {
                    return new ValidationResult(false, ProjectResources.NoPermissionPrimaryRegion);
                }

                if (_validatePrimaryRegion)
                {
                    var result = PrimaryRegionValidator.Validate(PrimaryRegion, CultureInfo.CurrentUICulture);
                    if (!result.IsValid)
                        return result;
                }
            }

            if (EntityCustomPropertiesViewModel != null)
            {
                var result = EntityCustomPropertiesViewModel.Validate();
                if (!result.IsValid)
                    return result;
            }
            return base.Validate();
        }

        /// <summary>
        /// null means unknown and leaves visible-in-all-regions enabled. For an existing entity, an
        /// override returning true disables that option.
        /// </summary>
        public virtual bool? IsTopLevelComplianceEntity(T item)
        {
            return null;
        }
     
        #region Privates
        /// <summary>
        /// Walks detail lists recursively and reports the first deleted aggregate root; null means
        /// none was found. For the message, a property named X needs a CoreResources property named
        /// XTitle.
        /// </summary>
        private ValidationResult ValidateRelatedEntities(object obj)
        {
            foreach (var prop in obj.GetType().GetProperties())
            {
                if (typeof (IEntityDetailListViewModel).IsAssignableFrom(prop.PropertyType))
                {
                    var vm = prop.GetValue(obj, null);
                    // Each detail list view model must expose ItemsSource; a source that is not
                    // enumerable is skipped.
                    var source = vm.GetType().GetProperty("ItemsSource").GetValue(vm, null);
                    if (source is IEnumerable)
                    {
                        foreach (var item in source as IEnumerable)
                        {
                            var result = ValidateRelatedEntities(item);

                            if (result != null)
                                return result;
                        }
                    }
                }
                else if (typeof (AggregateRootEntity).IsAssignableFrom(prop.PropertyType))
                {
                    var entity = prop.GetValue(obj, null);
                    if (entity != null && entity.GetType().GetProperty("IsDeleted") != null &&
                        (bool) entity.GetType().GetProperty("IsDeleted").GetValue(entity, null))
                    {
                        var text = typeof (CoreResources).GetProperty(prop.Name + "Title")
                            .GetValue(null, null);

                        return new ValidationResult(false,
                            string.Format(CoreResources.DeletedChildItemErrorFormat, text));
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// IsSubclassOf excludes T being VisibleInMultipleRegionsAggregateRootEntity itself. If the
        /// container returns nothing, VisibleInRegionsViewModel stays null.
        /// </summary>
        private void InitializeVisibleInMultipleRegionsViewModel()
        {
            if (typeof (T).IsSubclassOf(typeof (VisibleInMultipleRegionsAggregateRootEntity)))
            {
                var visibleInRegionsViewModel = ServiceLocator.Current.TryResolve<VisibleInRegionsViewModel>();
                if (visibleInRegionsViewModel != null)
                {
                    visibleInRegionsViewModel.HasUnsavedChanges = false;
                    VisibleInRegionsViewModel = visibleInRegionsViewModel;
                    AddChild(VisibleInRegionsViewModel);
                }
                CurrentBusinessUnit = SingleRegionContext.Current.BusinessUnit;
            }
		}

		/// <summary>
		/// Reads VisibleInAllRegions and IsVisibleInAllRegionsEnabled at call time, so set them
		/// first. Requires the region view model.
		/// </summary>
		private void PopulateVisibleInRegionsViewModel(List<long> regionsEntityKey, long? currentRegion = null)
		{
			VisibleInRegionsViewModel.Populate(regionsEntityKey, VisibleInAllRegions, currentRegion, IsVisibleInAllRegionsEnabled);
		}

        private void VisibleInRegions_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The top-level region selection drives VisibleInAllRegions only with a region
            // hierarchy and compliance.
            if (String.Equals(e.PropertyName, "IsTopLevelRegionSelected")
                && IsRegionHierarchyEnabled
                && UserPermissions.HasCompliance)
            {
                VisibleInAllRegions = VisibleInRegionsViewModel.IsTopLevelRegionSelected;
            }
        }

        /// <summary>
        /// Prompts only for an existing entity with restricted visibility, a user who may manage
        /// region visibility, and a real change of key. With a hierarchy, there is no prompt when
        /// the new primary region is an ancestor of the old one or when the region list is missing.
        /// </summary>
        private bool ShouldPromptOnPrimaryRegionChange()
        {
            if (!IsManageRegionVisibilityEnabled)
                return false;

            if (EditState != EntityEditState.Existing)
                return false;

            if (VisibleInAllRegions)
                return false;

            if (_originalPrimaryRegion == null || _primaryRegion == null)
                return false;

            if (_primaryRegion.EntityKey == _originalPrimaryRegion.EntityKey)
                return false;

            if (!IsRegionHierarchyEnabled)
                return true;

            if (VisibleInRegionsViewModel?.RegionSelectorViewModel?.Regions == null)
                return false;

            // For example, with the old primary C under B under A, choosing A or B gives no
            // prompt, but choosing an unrelated D does.
            return !IsRegionAChildOfAnotherRegion(_primaryRegion, _originalPrimaryRegion,
                VisibleInRegionsViewModel.RegionSelectorViewModel.Regions);
        }

        /// <summary>
        /// Regions are matched by EntityKey. removeOldPrimaryRegion needs a non-null
        /// oldPrimaryRegion, which ShouldPromptOnPrimaryRegionChange ensures before it can be true.
        /// </summary>
        private void SetPrimaryRegion(Region primaryRegion, Region oldPrimaryRegion, bool removeOldPrimaryRegion)
        {
            VisibleInRegionsViewModel.SetCurrentRegion(primaryRegion?.EntityKey);
            if (IsRegionHierarchyEnabled)
            {
                var selectedEntitiesInHierarchy = VisibleInRegionsViewModel.RegionSelectorViewModel.SelectedRegions
                    .ToList();
                // Removes the old primary region, its descendants down to the new primary region,
                // and every ancestor found in the selection.
                if (removeOldPrimaryRegion)
                {
                    var entitiesInHierarchyToRemove = new List<Region>();
                    RemoveRegion(selectedEntitiesInHierarchy, entitiesInHierarchyToRemove, oldPrimaryRegion);
                    RemoveParents(selectedEntitiesInHierarchy, entitiesInHierarchyToRemove, oldPrimaryRegion.ParentRegionEntityKey);
                    selectedEntitiesInHierarchy = selectedEntitiesInHierarchy.Except(entitiesInHierarchyToRemove).ToList();
                }
                VisibleInRegionsViewModel.RegionSelectorViewModel.UpdateSelectedRegions(
                    selectedEntitiesInHierarchy, primaryRegion?.EntityKey);
                return;
            }

            // Flat list: the new primary region moves into the assigned list if it is not there
            // yet.
            if (primaryRegion != null)
            {
                var primaryEntityInFlatRegion =
                    VisibleInRegionsViewModel.FlatRegionsViewModel.UnassignedEntities.FirstOrDefault(
                        r => r.EntityKey == primaryRegion.EntityKey);
                if (primaryEntityInFlatRegion != null)
                {
                    VisibleInRegionsViewModel.FlatRegionsViewModel.UnassignedEntities.Remove(primaryEntityInFlatRegion);
                    VisibleInRegionsViewModel.FlatRegionsViewModel.AssignedEntities.Add(primaryEntityInFlatRegion);
                }
            }

            if (removeOldPrimaryRegion)
            {
                var oldPrimaryEntityInFlatRegion =
                    VisibleInRegionsViewModel.FlatRegionsViewModel.AssignedEntities.FirstOrDefault(
                        r => r.EntityKey == oldPrimaryRegion.EntityKey);
                if (oldPrimaryEntityInFlatRegion != null)
                {
                    VisibleInRegionsViewModel.FlatRegionsViewModel.AssignedEntities.Remove(
                        oldPrimaryEntityInFlatRegion);
                    VisibleInRegionsViewModel.FlatRegionsViewModel.UnassignedEntities.Add(oldPrimaryEntityInFlatRegion);
                }
            }
        }

	    private bool IsRegionAChildOfAnotherRegion(Region parent, Region child, List<Region> regions)
	    {
	        // Both null and 0 mean a top-level region.
	        if (child.ParentRegionEntityKey == null || child.ParentRegionEntityKey == 0)
                return false;

	        if (parent.EntityKey == child.ParentRegionEntityKey)
                return true;

	        // Stops with false when an ancestor is missing from the list, so a partial list can
	        // miss a relation.
	        var parentRegion = regions.FirstOrDefault(r => r.EntityKey == child.ParentRegionEntityKey);
	        if (parentRegion == null)
                return false;

	        return IsRegionAChildOfAnotherRegion(parent, parentRegion, regions);
	    }

        /// <summary>
        /// Stops at the new primary region, so it and its subtree stay selected. Requires
        /// _primaryRegion to be set.
        /// </summary>
        private void RemoveRegion(List<Region> regions, List<Region> regionsToRemove, Region regionToRemove)
        {
            if (regionToRemove.EntityKey == _primaryRegion.EntityKey)
                return;

            regionsToRemove.Add(regionToRemove);

            foreach (var region in regions.Where(r => r.ParentRegionEntityKey == regionToRemove.EntityKey))
            {
                RemoveRegion(regions, regionsToRemove, region);
            }
        }

        /// <summary>
        /// Adds each ancestor up the chain, stopping at the top level or at the first ancestor not
        /// in the list.
        /// </summary>
        private void RemoveParents(List<Region> regions, List<Region> regionsToRemove, long? entityKey)
        {
            if (entityKey == null || entityKey == 0)
                return;

            var parent = regions.FirstOrDefault(r => r.EntityKey == entityKey.Value);
            if (parent == null)
                return;

            regionsToRemove.Add(parent);
            RemoveParents(regions, regionsToRemove, parent.ParentRegionEntityKey);
        }

        /// <summary>
        /// With the permission, or when the entity is visible in all regions, any region may be
        /// chosen, even a deleted one. Otherwise the region must be undeleted and already selected
        /// or assigned.
        /// </summary>
        private bool CanAssignPrimaryRegion(Region region)
        {
            if (IsManageRegionVisibilityEnabled)
                return true;

            if (VisibleInAllRegions)
                return true;

            if (region.IsDeleted)
                return false;

            if (IsRegionHierarchyEnabled)
                return VisibleInRegionsViewModel.RegionSelectorViewModel.SelectedRegions.Contains(region);

            return VisibleInRegionsViewModel.FlatRegionsViewModel.AssignedEntities.Contains(region);
        }

        /// <summary>
        /// Only types listed in CustomizableEntitiesLookup under their simple type name are
        /// handled. Metadata without a matching CustomPropertyDescriptor gets no view model. This
        /// runs from the base constructor.
        /// </summary>
        protected virtual void InitializeCustomPropertiesViewModel(EntityPropertyDescriptorList<T> descriptorList = null)
		{
            if (CustomizableEntitiesLookup.TryGetValue(typeof(T).Name, out var customEntityDetails))
            {
                var propertiesMetaData = EntityPropertyTool.GetCustomPropertiesMetaData(customEntityDetails.CustomizedEntityName);

                if (propertiesMetaData != null)
                {
                    EntityPropertyDescriptorList<T> propertiesDescriptorList = null;
                    if (descriptorList != null)                         // If the caller already has the descriptors, use those.
                    {
                        propertiesDescriptorList = descriptorList;
                    }
                    else
                    {                                                   // Otherwise, if they are in the container, use those.
                        propertiesDescriptorList = ServiceLocator.Current.GetInstance<EntityPropertyDescriptorList<T>>();
                    }

                    EntityCustomPropertiesViewModel = new EntityCustomPropertiesViewModel();

                    foreach (var propertyMetaData in propertiesMetaData)
                    {
                        var propertyDescriptor = propertiesDescriptorList.Find(d => d.Identifier == propertyMetaData.Name) as CustomPropertyDescriptor;
                        if (propertyDescriptor != null)
                        {
                            var customPropertyViewModel = new EntityCustomPropertyViewModel(propertyDescriptor);
                            EntityCustomPropertiesViewModel.AddChild(customPropertyViewModel);
                        }
                    }

                    AddChild(EntityCustomPropertiesViewModel);
                }
            }
		}
        #endregion

        protected virtual bool GetSupportsHazmat()
	    {
	        // Map info that is missing or has schema version 0 is fetched from the server and
	        // registered for the user session, so later calls reuse it.
	        var systemInfo = ServiceLocator.Current.GetInstance<SystemInfo>();
	        if (systemInfo.MapInfo == null || systemInfo.MapInfo.SchemaVersion == 0)
	        {
	            systemInfo = ServiceLocator.Current.GetInstance<ISystemInfoDataService>()
	                .RetrieveServerAndMapDataInfo();
	            ServiceLocator.Current.GetInstance<IUnityContainer>().RegisterInstanceAsSingleton(systemInfo,
	                new UserSessionLifetimeManager());
	        }
	        // A null MapInfo gives false, because a lifted comparison with null is false.
	        return systemInfo.MapInfo?.SchemaVersion >= 12;
	    }
	}
}
