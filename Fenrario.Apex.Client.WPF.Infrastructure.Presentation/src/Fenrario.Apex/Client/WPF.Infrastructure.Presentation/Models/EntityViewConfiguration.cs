using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Persistence;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
using Fenrario.Base.Persistence;
using Fenrario.Base.SystemExtensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models
{
    /// <summary>
    /// Provides a serializable data structure containing view configuration state. Notable attributes include filters,
    /// sorting, displayed and hidden columns.
    /// </summary>
    [Serializable]
    [DataContract]
    public abstract class EntityViewConfiguration : ServerPersistableData
    {
        /// <summary>
        /// Standard string validation rules for a view configuration
        /// </summary>
        public static readonly StringValidationRule NameValidator = new StringValidationRule
        {
            ValidatedProperty = ProjectResources.ViewConfigurationName,
            MaxLength = 100
        };

        /// <summary>
        /// Standard integer validation rules for columns collection
        /// </summary>
        public static readonly IntegerValidationRule ColumnsValidator = new IntegerValidationRule
        {
            ValidatedProperty = ProjectResources.DisplayedColumnsCount,
            MinValue = 1
        };

        /// <summary>
        /// Global Id for the canned view configuration that all grids load by default.
        /// </summary>
        public static readonly Guid DefaultCannedViewConfigurationGuid = new Guid("B1153F98-6433-4625-8F55-7E35EF649AB7");

        /// <summary>
        /// Gets or sets the primary key of the currently loaded view configuration.
        /// </summary>
        [DataMember]
        public Guid Key { get; set; }

        /// <summary>
        /// Gets or sets the view configuration name.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the expressions associated with this configuration.
        /// </summary>
        [DataMember]
        public List<SimpleExpressionBase> Expressions { get; set; }

        /// <summary>
        /// Gets or sets the columns to be filtered.
        /// </summary>
        [DataMember]
        public ObservableCollection<SortingDetail> SortingDetails { get; set; }

        /// <summary>
        /// Gets or sets the columns to be shown to the user.
        /// </summary>
        [DataMember]
        public ObservableCollection<ColumnAttributes> ColumnsToDisplay { get; set; }

        /// <summary>
        /// Gets or sets the columns to be hidden.
        /// </summary>
        [DataMember]
        public ObservableCollection<ColumnAttributes> ColumnsToHide { get; set; }

        /// <summary>
        /// Gets or sets whether or not this is the default 
        /// </summary>
        [DataMember]
        public bool IsDefault { get; set; }

        /// <summary>
        /// Gets or sets whether or not this configuration is assigned to the current primary enterprise view.
        /// </summary>
        public bool IsAssignedToCurrentPrimaryEnterpriseView { get; set; }

        /// <summary>
        /// Gets whether or not the view configuration is new and has not yet been persisted.
        /// </summary>
        public bool IsTemporary { get { return String.IsNullOrEmpty(Name); } }

        /// <summary>
        /// Gets or sets whether or not this configuration has filter expressions associated with it.
        /// </summary>
        public bool HasExpressions
        {
            get
            {
                var expressions = Expressions;
                // Null or empty means no filters. A single composite with no children also counts
                // as none; that is how a composite looks once SyncFilterExpressions has pruned all
                // its children. More than one expression, or a composite holding any children,
                // counts as having filters.
                if (expressions == null || expressions.Count == 0) return false;
                if (expressions.Count == 1)
                {
                    var compositeExp = expressions[0] as CompositeExpressionBase;
                    if (compositeExp != null && 
                        (compositeExp.Expressions == null || compositeExp.Expressions.Length == 0))
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Gets or sets the user can manage filters
        /// </summary>
        [DataMember]
        public bool AllowFilterSetup { get; set; }

        /// <summary>
        /// Gets or sets the user canmanage column setup
        /// </summary>
        [DataMember]
        public bool AllowColumnSetup { get; set; }

        /// <summary>
        /// Gets or sets the user can manage sort property setup
        /// </summary>
        [DataMember]
        public bool AllowSortingSetup { get; set; }

        /// <summary>
        /// Gets or sets the flag indicating that field labels must be displayed in grid to provide advanced filter support
        /// </summary>
        [DataMember]
        public bool DisplayFieldLabels { get; set; }

        /// <summary>
        /// If the canned view configuration was saved as shared, this stores a reference to the saved shared
        /// configuration. Note: Canned view configurations do not carry state with them
        /// </summary>
        [DataMember]
        public System.Nullable<Guid> CannedOverrideKey { get; set; }

        /// <summary>
        /// Gets the last known server version of the shared view configuration.
        /// If not shared, null is returned.
        /// </summary>
        public long? LastKnownSharedVersion
        {
            get
            {
                return DomainInstance != null
                    ? DomainInstance.Version
                    : (long?)null;
            }
        }

        /// <summary>
        /// Gets or sets whether or not this is a default 
        /// </summary>
        public bool IsSharedDefault
        {
            get { return IsShared && IsDefault; }
        }

        /// <summary>
        /// Gets or sets whether or not this is a default but not shared 
        /// </summary>
        public bool IsDefaultNotShared
        {
            get { return (!IsShared && IsDefault); }
        }

        /// <summary>
        /// Gets or sets whether or not the user can delete this 
        /// </summary>
        public bool AllowDelete
        {
            get 
            {
                // A default configuration can never be deleted, whatever the permissions. A shared
                // enterprise default needs both the save and the delete-default permission. Any
                // other shared one needs save permission, and a non-shared one can always be
                // deleted.
                if (IsDefault)
                    return false;

                if (IsShared && IsEnterpriseDefault)
                    return  UserPermissions.Current.HasPermission(Permission.CapabilitySaveView) && UserPermissions.Current.HasPermission(Permission.CapabilityDeleteDefaultView);

                return !IsShared || UserPermissions.Current.HasPermission(Permission.CapabilitySaveView);
            }
        }

        /// <summary>
        /// Gets or sets whether or not the user can restore this 
        /// </summary>
        public bool AllowRestore
        {
            get
            {
                // Default configurations can always be restored. A shared one can be restored only
                // by a user without save permission, and a non-shared, non-default one never.
                return IsDefault || (IsShared && !UserPermissions.Current.HasPermission(Permission.CapabilitySaveView)); 
            }
        }

        /// <summary>
        /// Gets the currently displayed columns' Property Paths transformed for use in the property tree lookup
        /// </summary>
        public string[] ColumnsToDisplayPropertyNames
        {
            // ColumnsToDisplay and each column's PropertyDescriptor must be non-null here; after
            // SyncWithPropertyDescriptorList, entries without a descriptor have been removed.
            get
            {
                //Based on the current property path value, create a compound property that needs to be hydrated (i.e if displaying child-entity's property)
                var lookupProperties = ColumnsToDisplay
                    .Select(c => c.PropertyDescriptor.ServerQualifiedName)
                    .Where(s => !String.IsNullOrEmpty(s))
                    .ToList();

                //For entity properties that are displayed as two columns, we need to hydrate the navigation property too
                var relatedEntityCompoundProperties = ColumnsToDisplay
                    .Where(c =>
                        c.PropertyDescriptor is RelatedEntityPropertyDescriptor &&
                        ((RelatedEntityPropertyDescriptor)c.PropertyDescriptor).DescriberProperties != null)
                    .SelectMany(c=>((RelatedEntityPropertyDescriptor)c.PropertyDescriptor).DescriberProperties)
                    .Select(x=>x.ServerQualifiedName)
                    .Where(s => !String.IsNullOrEmpty(s))
                    .ToList();
                lookupProperties.AddRange(relatedEntityCompoundProperties);

                // The count is taken before the loop, so only the original paths are expanded and
                // the entries added inside the loop are never split again. For example,
                // "Driver.Name" adds "Driver" as its root navigation property and "DriverName" as
                // the dot-free path. A path without a dot yields itself for both calls.
                var count = lookupProperties.Count;
                for (var i = 0; i < count; i++)
                {
                    var prop = lookupProperties[i];
                    //Include the root navigation property of the path
                    lookupProperties.AddIfUnique(prop.Split('.')[0]);
                    //Remove '.' to make it an actual property path
                    lookupProperties.AddIfUnique(prop.RemoveChars('.'));
                }

                // Distinct also removes duplicates coming from the two source lists, e.g. a
                // describer path that is also displayed as its own column.
                return lookupProperties.Distinct().ToArray();
            }
        }

        //Set the container mapping name for this view configuration
        [DataMember]
        public string ContainerMappingName { get; set; }
    }

    /// <summary>
    /// Provides a type-specific Equals method for evaluating the 
    /// equality of two EntityViewConfiguration objects.
    /// </summary>
    /// <typeparam name="T">The EntityViewConfiguration data-type</typeparam>
    [DataContract]
    public class EntityViewConfiguration<T> : EntityViewConfiguration
    {
        #region Properties

        public List<ClientSharedPreference> AssignedPrimaryEnterpriseViews { get; set; }

        public List<ClientSharedPreference> UnassignedPrimaryEnterpriseViews { get; set; }

        public EntityPropertyDescriptorList<T> EntityPropertyDescriptorList
        {
            get
            {
                // Resolved lazily and cached. A non-blank ContainerMappingName selects a named
                // registration first; if that yields nothing or another type, the default
                // registration for EntityPropertyDescriptorList<T> is used. The cache is cleared
                // by Initialize or replaced through the setter.
                if (_entityPropertyDescriptorList == null)
                {
                    var container = ServiceLocator.Current.GetInstance<IUnityContainer>();
                    _entityPropertyDescriptorList =
                        (!string.IsNullOrWhiteSpace(ContainerMappingName)
                            ? (container.TryResolve(typeof(EntityPropertyDescriptorList<T>), ContainerMappingName) as
                               EntityPropertyDescriptorList<T>)
                            : null) ?? container.Resolve<EntityPropertyDescriptorList<T>>();
                }
                return _entityPropertyDescriptorList;
            }
            set { _entityPropertyDescriptorList = value; }
        }

        EntityPropertyDescriptorList<T> _entityPropertyDescriptorList = null;
       

        public List<ExpressionInfo> ToolTipExpressions
        {
            get
            {
                return ExpressionsHelper.BuildToolTipExpressions<T>(Expressions, _entityPropertyDescriptorList);
            }
        }
        
        private bool _isInitialized { get; set; }

        #endregion

        #region Methods
        
        public void Initialize()
        {
            //Minimize Initializations to onces that are absolutely necessary
            if (_isInitialized)
                return;

            //We must explicitly null out the property descriptor list on this upon initialization because programmatically updated reference objects (such as the
            //point-of-interest categories) come from the container and will be outdated unless we reset here
            _entityPropertyDescriptorList = null;

            SyncWithPropertyDescriptorList();

            // Set only after the sync completes, so an exception there leaves the instance
            // uninitialized and the next call retries the whole sync.
            _isInitialized = true;
        }

        /// <summary>
        /// Order matters here. Column sync runs first because it calls SetDefaults when both column
        /// lists are null, and that creates the SortingDetails collection that
        /// SyncSortingExpressions enumerates. The same SetDefaults call also replaces Name, Key and
        /// Expressions, so such a configuration comes out temporary, with a new Key and no filters.
        /// </summary>
        public void SyncWithPropertyDescriptorList()
        {
            //Initiallize the view configuration collections in the event that this is either not serialized or serialized with a smaller sized column list than the current
            
            SyncEntityPropertiesAndColumnAttributes();
            //So the View Configurations will be synced with the lookup and not yet updated.
            SyncSortingExpressions();

            // After this line Expressions is never null. A null list becomes empty; otherwise it
            // is replaced by a new list holding only the expressions that still match the
            // descriptor list.
            Expressions = Expressions != null ? SyncFilterExpressions(Expressions.ToArray()).ToList() : new List<SimpleExpressionBase>();
        }

        /// <summary>
        /// Called after a view configuration is built via a dependency injection container - This method is called explicitly and not
        /// with unitys initialized event since those methods are not prioritized within the dependency injection container, and method of the container must be complete and deterministic to store the values that are injected, rather than a callback anouncing that it is now safe to update the view config with these values.
        /// </summary>
        public void ContainerInjectionInitialize(string name, Guid key, List<SimpleExpressionBase> expressions,
            bool isDefault, bool allowColumnSetup, bool allowSortingSetup)
        {
            //Set initial/empty defaults for required filter configuration properties
            SetDefaults();

            //Perform initialization tasks to set or synchronize defined properties
            Initialize();

            //Now update the specified values with the defaults provided from the container injection method
            Name = name;
            // These values are assigned after Initialize, so the injected expressions are not
            // pruned against the descriptor list. Initialize has already set its flag, so a later
            // Initialize call will not prune them either. SetDefaults ran first, so properties not
            // passed in keep their defaults; for example, AllowFilterSetup and DisplayFieldLabels
            // stay true.
            Key = key;
            Expressions = expressions;
            IsDefault = isDefault;
            AllowColumnSetup = allowColumnSetup;
            AllowSortingSetup = allowSortingSetup;
        }        

        #region IEquatable<EntityViewConfiguration<T>> impl

        /// <summary>
        /// Equality and the hash code depend on Key alone, so configurations with different names
        /// or columns are equal if their keys match. Key must not change while the instance sits in
        /// a hashed collection. An instance with a different T is never equal.
        /// </summary>
        public override bool Equals(object instance)
        {
            var compareTo = instance as EntityViewConfiguration<T>;
            if (compareTo == null) return false;
            return (compareTo.Key == Key);
        }

        public override int GetHashCode()
        {
            return Key.GetHashCode();
        }

        #endregion

        public override string ToString()
        { 
            return string.IsNullOrEmpty(Name) ? ProjectResources.UnspecifiedViewConfigurationTitle : Name; 
        }

        /// <summary>
        /// Creates a deep copy of this view configuration through data contract serialization and initializes it.
        /// </summary>
        public EntityViewConfiguration<T> DeepCopy()
        {
            // The copy is made by a data-contract XML round trip, so only [DataMember] state
            // survives. The descriptor list, the enterprise view lists and
            // IsAssignedToCurrentPrimaryEnterpriseView are not carried over, and the copy starts
            // uninitialized. ContainerMappingName is carried over, so Initialize resolves the same
            // named descriptor list and re-syncs columns, sorting and filters against it.
            var copy = SerializeHelper.FromDataContractXml<EntityViewConfiguration<T>>(
                SerializeHelper.ToDataContractXml(this, null, null), null);
            copy.Initialize();
            return copy;
        }

        private void SyncEntityPropertiesAndColumnAttributes()
        {
            if (ColumnsToHide == null && ColumnsToDisplay == null)
            {
                SetDefaults();
            }
            
            #region Sync up with the property descriptorlist

            #region Add and Update header text
            foreach (var entityPropertyDescriptor in this.EntityPropertyDescriptorList)
            {
                // SearchOnly descriptors never get a column and are removed from both lists
                // further down.
                if (entityPropertyDescriptor.ListViewDisplay != DisplayMode.SearchOnly )
                {
                    bool propertyMatch = false;
                    if (entityPropertyDescriptor.ForceHidden)
                    {
                        if (ColumnsToHide.FirstOrDefault(x=>x.Identifier == entityPropertyDescriptor.Name) == null)
                            ColumnsToHide.Add(new ColumnAttributes {PropertyDescriptor = entityPropertyDescriptor});
                    }

                    //Add and update hidden columns
                    foreach (var columnAttributes in ColumnsToHide)
                    {
                        // Hidden entries are searched first. Once a hidden entry matches, the
                        // display list is not searched for this descriptor.
                        if (entityPropertyDescriptor.Identifier == columnAttributes.Identifier)
                        {
                            columnAttributes.PropertyDescriptor = entityPropertyDescriptor;
                            propertyMatch = true;
                            break;
                        }
                    }

                    // Second pass: add and update columns to display.
                    if (!propertyMatch)
                    {
                        foreach (var columnAttributes in ColumnsToDisplay)
                        {
                            if (entityPropertyDescriptor.Identifier == columnAttributes.Identifier)
                            {
                                columnAttributes.PropertyDescriptor = entityPropertyDescriptor;
                                propertyMatch = true;
                                break;
                            }
                        }
                    }

                    // A descriptor found in neither list is added as hidden, so properties new to
                    // this configuration are not displayed by default.
                    if (!propertyMatch)
                    {
                        ColumnsToHide.Add(new ColumnAttributes {PropertyDescriptor = entityPropertyDescriptor});
                    }
                }

            }
            #endregion

            #region Update line break attributes
            // Line-break entries are bound to PlotInfoLineBreak's descriptor rather than one from
            // the list. This must happen before the purge below, which drops every entry still
            // left without a descriptor.
            foreach (var displayColumn in ColumnsToDisplay)
            {
                if (displayColumn.Identifier == PlotInfoLineBreak.LineBreakIdentifier)
                {
                    displayColumn.PropertyDescriptor = PlotInfoLineBreak.PropertyDescriptor;
                }
            }
            foreach (var hideColumn in ColumnsToHide)
            {
                if(hideColumn.Identifier == PlotInfoLineBreak.LineBreakIdentifier)
                {
                    hideColumn.PropertyDescriptor = PlotInfoLineBreak.PropertyDescriptor;
                }
            }

            #endregion
           

            #region Remove obsolete column attributes

            //Remove obsolete hidden columns
            for (var i = ColumnsToHide.Count - 1; i >= 0; i--)
            {
                // Walking backwards keeps RemoveAt from shifting entries not yet visited. Entries
                // that no descriptor was bound to above count as obsolete.
                if (ColumnsToHide[i].PropertyDescriptor == null)
                {
                    ColumnsToHide.RemoveAt(i);
                }
            }

            //Remove obsolete display columns
            for (var i = ColumnsToDisplay.Count - 1; i >= 0; i--)
            {
                if (ColumnsToDisplay[i].PropertyDescriptor == null)
                {
                    ColumnsToDisplay.RemoveAt(i);
                }
            }
            #endregion


            #region Remove invisible or non-existent columns
                     
            // Removals are collected first because removing from an ObservableCollection while a
            // foreach enumerates it throws InvalidOperationException. A column survives only if
            // some non-SearchOnly descriptor has its Identifier.
            var columnsToRemove = new List<ColumnAttributes>();

            foreach (var columnToDisplay in ColumnsToDisplay)
            {

                var isVisible = false;

                foreach (var entityPropertyDescriptor in EntityPropertyDescriptorList)
                {
                    if (entityPropertyDescriptor.Identifier == columnToDisplay.Identifier && entityPropertyDescriptor.ListViewDisplay != DisplayMode.SearchOnly)
                    {
                        isVisible = true;
                        break;
                    }
                }

                if (!isVisible)
                {
                    columnsToRemove.Add(columnToDisplay);
                }
            }

            columnsToRemove.ForEach((column) => { ColumnsToDisplay.Remove(column); });

            columnsToRemove.Clear();

            foreach (var columnToHide in ColumnsToHide)
            {

                var isVisible = false;

                foreach (var entityPropertyDescriptor in EntityPropertyDescriptorList)
                {
                    if (entityPropertyDescriptor.Identifier == columnToHide.Identifier && entityPropertyDescriptor.ListViewDisplay != DisplayMode.SearchOnly)
                    {
                        isVisible = true;
                        break;
                    }
                }

                if (!isVisible)
                {
                    columnsToRemove.Add(columnToHide);
                }
            }

            columnsToRemove.ForEach((column) => { ColumnsToHide.Remove(column); });

            #endregion

            #endregion
        }

      

        private void SyncSortingExpressions()
        {
            var sortingDetailsToRemove = new List<SortingDetail>();

            // SortingDetails must not be null here; it is created by SetDefaults only when both
            // column lists were null. A sort survives only if some descriptor's SortField equals
            // its Property. Removals are deferred for the same enumeration reason as the column
            // removals.
            foreach (var sortingDetail in SortingDetails)
            {
                var sortingDetailsFound = false; // must assume that that the sorting detail is not found.

                foreach (var entityPropertyDescriptor in EntityPropertyDescriptorList)
                {
                    if (entityPropertyDescriptor.SortField == sortingDetail.Property)
                    {
                        sortingDetailsFound = true;
                        break;
                    }
                }

                if (!sortingDetailsFound)
                {
                    sortingDetailsToRemove.Add(sortingDetail);
                }
            }

            sortingDetailsToRemove.ForEach((sortingDetail) => 
            {
                SortingDetails.Remove(sortingDetail);
            });
        }

        /// <summary>
        /// A comparison is kept only when a queryable descriptor has a QueryField equal to its
        /// PropertyName. Composites are always kept, with their children pruned in place, so a
        /// composite may come back empty. Any other expression type is dropped. The composite
        /// objects passed in are modified, not copied.
        /// </summary>
        private SimpleExpressionBase[] SyncFilterExpressions(SimpleExpressionBase[] expressions)
        {
            var expressionsToKeep = new List<SimpleExpressionBase>();

            foreach (var filterExpression in expressions)
            {
                if (filterExpression is ComparisonExpressionBase)
                {
                    var comparisonExpression = filterExpression as ComparisonExpressionBase;
                    var keepExpression = false;

                    foreach (var entityPropertyDescriptor in EntityPropertyDescriptorList)
                    {
                        if (entityPropertyDescriptor.QueryField == comparisonExpression.PropertyName &&
                            entityPropertyDescriptor.IsQueryable)
                        {
                            keepExpression = true;
                            break;
                        }
                    }

                    if (keepExpression)
                    {
                        expressionsToKeep.Add(filterExpression);
                    }
                }
                else if (filterExpression is CompositeExpressionBase)
                {
                    var compositeExpressionBase = filterExpression as CompositeExpressionBase;
                    if (compositeExpressionBase.Expressions != null)
                        compositeExpressionBase.Expressions = SyncFilterExpressions(compositeExpressionBase.Expressions);
                    expressionsToKeep.Add(filterExpression);
                }

            }

            return expressionsToKeep.ToArray();
        }


        /// <summary>
        /// Every call issues a new Key and empties Name. The configuration then reads as temporary
        /// and no longer equals one saved under the old Key.
        /// </summary>
        public override void SetDefaults()
        {
            SortingDetails = new ObservableCollection<SortingDetail>();
            Expressions = new List<SimpleExpressionBase>();
            ColumnsToDisplay = new ObservableCollection<ColumnAttributes>();
            ColumnsToHide = new ObservableCollection<ColumnAttributes>();
            AllowColumnSetup = true;
            AllowFilterSetup = true;
            AllowSortingSetup = true;
            DisplayFieldLabels = true;
            Name = string.Empty;
            Key = Guid.NewGuid();
        }

        /// <summary>
        /// The current schema version
        /// </summary>
        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }

        #endregion
    }
}
