/*
 * Edits one route template set: Populate copies the set's identifier, description, region key and
 * lock flag into bindable properties and splits the route template cache into templates assigned
 * to the set and the rest, held by a child view model. PrepareItem writes the edited values back,
 * rebuilding RouteEntityKeys from the assigned list in its current order, and Validate checks the
 * identifier and then the description with the set's static validators. Populate and PrepareItem
 * both end with HasUnsavedChanges false.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Controls;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels {
    public class RouteTemplateSetViewModel : EntityViewModel<RouteTemplateSet> {
        private long _regionEntityKey;
        private string _identifier;
        private string _description;
        private IEntityChildrenViewModel<RouteTemplate> _routeTemplateChildrenViewModel;
        private IEntityCache<RouteTemplate> _routeTemplateCache;
        private bool _locked;
        private RouteTemplateSet _routeTemplateSet;

        public RouteTemplateSetViewModel(IUnityContainer container, IEntityCache<RouteTemplate> routeTemplateCache, IEntityChildrenViewModel<RouteTemplate> routeTemplateChildrenViewModel) {
            RouteTemplateCollection = new ObservableCollection<RouteTemplate>();
            _routeTemplateCache = routeTemplateCache;
            _routeTemplateChildrenViewModel = routeTemplateChildrenViewModel;
            AddChild(_routeTemplateChildrenViewModel);
        }

        public long RegionEntityKey {
            get { return _regionEntityKey; }
            set {
                if (_regionEntityKey != value) {
                    _regionEntityKey = value;
                    OnPropertyChanged("RegionEntityKey");
                }
            }
        }
    
        /// <summary>
        /// Set only by Populate; the setter raises its notification even when the same instance is
        /// assigned again.
        /// </summary>
        public RouteTemplateSet RouteTemplateSet {
            get {
                return _routeTemplateSet;
            }
            private set {
                _routeTemplateSet = value;
                OnPropertyChanged("RouteTemplateSet");
            }
        }

        public string Identifier {
            get { return _identifier; }
            set {
                if (_identifier != value) {
                    _identifier = value;
                    OnPropertyChanged("Identifier");
                }
            }
        }

        public string Description {
            get { return _description; }
            set {
                if (_description != value) {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        public ObservableCollection<RouteTemplate> RouteTemplateCollection { get; set; }

        public IEntityChildrenViewModel<RouteTemplate> RouteTemplateChildrenViewModel {
            get { return _routeTemplateChildrenViewModel; }
            set {
                if (_routeTemplateChildrenViewModel != value) {
                    _routeTemplateChildrenViewModel = value;
                    OnPropertyChanged("RouteTemplateChildrenViewModel");
                }
            }
        }

        public override string ToString() {
            // The unassigned set is shown by its Description alone; other sets show only
            // Identifier when Description is null or empty, otherwise both joined by the resource
            // format and separator.
            if (Identifier.Equals(RouteTemplateSet.UnassignedRouteTemplateSetIdentifier)) {
                return Description;
            }
            return string.IsNullOrEmpty(Description) ? Identifier :
                string.Format(ProjectResources.StandardDescribableEntityDisplayFormat, Identifier, ProjectResources.StandardDescribableSeparatorString, Description);
        }

        #region Methods

        /// <summary>
        /// Rebuilds both lists from scratch: each key in item.RouteEntityKeys is looked up and
        /// added to AssignedEntities in key order, then every cached template not already assigned
        /// goes to UnassignedEntities. With keys [7, 3] and a cache of templates 3, 5 and 7,
        /// assigned becomes 7, 3 and unassigned 5, provided the looked-up instances compare equal
        /// to the cached ones. A null RouteEntityKeys leaves assigned empty and puts the whole
        /// cache in unassigned.
        /// </summary>
        private void PopulateChildrenViewModel(RouteTemplateSet item) {
            RouteTemplateChildrenViewModel.UnassignedEntities.Clear();
            RouteTemplateChildrenViewModel.AssignedEntities.Clear();

            if (item.RouteEntityKeys != null) {
                // Collected in a temporary list first, then added to AssignedEntities with a
                // single AddRange call.
                var assignedEntities = new ObservableCollectionEx<RouteTemplate>();
                foreach (var key in item.RouteEntityKeys) {
                    var assignedEntity = EntityLookupTool.LookupEntityByKey<RouteTemplate>(key, false);
                    assignedEntities.Add(assignedEntity);
                }
                RouteTemplateChildrenViewModel.AssignedEntities.AddRange(assignedEntities);
            }

            foreach (var entity in _routeTemplateCache.Cache) {
                if (!RouteTemplateChildrenViewModel.AssignedEntities.Contains(entity)) {
                    RouteTemplateChildrenViewModel.UnassignedEntities.Add(entity);
                }
            }
        }

        /// <summary>
        /// Keys come out in AssignedEntities order, so assigned templates 7 then 3 give [7, 3]; no
        /// assigned templates give an empty array, not null.
        /// </summary>
        private long[] GetAssignedRouteTemplateKeys() {
            var routeTemplateKeys = new long[RouteTemplateChildrenViewModel.AssignedEntities.Count];
            for (int i = 0; i < RouteTemplateChildrenViewModel.AssignedEntities.Count; i++) {
                routeTemplateKeys[i] = RouteTemplateChildrenViewModel.AssignedEntities[i].EntityKey;
            }
            return routeTemplateKeys;
        }
        #endregion

        #region EntityViewModel overrides

        /// <summary>
        /// base.Populate runs first, then the properties are copied and the child lists rebuilt;
        /// HasUnsavedChanges is cleared last, so loading an item leaves the view model marked
        /// unchanged whatever the setters above did.
        /// </summary>
        public override void Populate(RouteTemplateSet item, EntityEditState editState, Collection<RouteTemplateSet> existingEntities = null) {
            base.Populate(item, editState, existingEntities);

            RouteTemplateSet = item;
            Description = item.Description;
            Identifier = item.Identifier;
            RegionEntityKey = item.RegionEntityKey;

            PopulateChildrenViewModel(item);
            // Has no bindable property; it carries the set's Locked flag from Populate to
            // PrepareItem unchanged.
            _locked = item.Locked;
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// After base.PrepareItem, the edited values overwrite item's fields; RouteEntityKeys is
        /// replaced wholesale by the assigned list, so reordering or moving templates between the
        /// lists is exactly what item receives.
        /// </summary>
        public override void PrepareItem(ref RouteTemplateSet item) {
            base.PrepareItem(ref item);

            item.Description = Description;
            item.Identifier = Identifier;
            item.RegionEntityKey = RegionEntityKey;
            item.RouteEntityKeys = GetAssignedRouteTemplateKeys();
            item.Locked = _locked;
            HasUnsavedChanges = false;
        }
        /// <summary>
        /// Returns the first failing result: a bad identifier stops before the description is
        /// checked, and when both pass the description's result is returned. Both validators use
        /// the current UI culture.
        /// </summary>
        public override ValidationResult Validate() {
            ValidationResult result = RouteTemplateSet.IdentifierValidator.Validate(Identifier, CultureInfo.CurrentUICulture);
            if (!result.IsValid) {
                return result;
            }
            result = RouteTemplateSet.DescriptionValidator.Validate(Description, CultureInfo.CurrentUICulture);
            return result;
        }

        #endregion
    }
}
