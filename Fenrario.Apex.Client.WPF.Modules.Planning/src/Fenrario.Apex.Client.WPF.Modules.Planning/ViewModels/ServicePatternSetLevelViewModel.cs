/*
 * Edits one ServicePatternLevel: its minimum quantity, its pattern type and the service patterns
 * it references by entity key. Populate resolves the level's keys into the child view model's
 * assigned list. It then fills the unassigned list from the cache with patterns of the same type
 * that are not already assigned, and PrepareItem writes the assigned patterns' keys back.
 * AssignedServicePatterns mirrors the child's AssignedEntities through a CollectionChanged
 * handler. Patterns the child queues for deletion are only deleted through the data service when
 * this view model is disposed.
 */
using DevExpress.Xpf.CodeView;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Planning.Resources;
using Fenrario.Apex.Client.WPF.Modules.Planning.Views.Resources;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    public class ServicePatternSetLevelViewModel : EntityViewModel<ServicePatternLevel>
    {
        private double _minQuantity;

        private ServicePatternType _patternType;

        private readonly IEntityCache<ServicePattern> _servicePatternCache;

        private readonly IUserMessageService _userMessageService;
          
        private ServicePatternSetLevelChildrenViewModel _servicePatternSetLevelChildrenViewModel;

        private readonly IEntityDataService<ServicePattern> _servicePatternDataService;

        public ServicePatternSetLevelViewModel(SingleRegionContext regionContext,
                                               IEntityCache<ServicePattern> servicePatternCache,
                                               IEntityDataService<ServicePattern> servicePatternDataService,
                                               ServicePatternSetLevelChildrenViewModel servicePatternSetLevelChildrenViewModel,
                                               IUserMessageService userMessageService)
        {
            _userMessageService = userMessageService;
            _servicePatternCache = servicePatternCache;  
            _servicePatternDataService = servicePatternDataService;  
            ServicePatternSetLevelChildrenViewModel = servicePatternSetLevelChildrenViewModel;

            // The handler is attached at construction, so every later change to the child's
            // assigned list, including those made by Populate, is mirrored into
            // AssignedServicePatterns.
            ServicePatternSetLevelChildrenViewModel.AssignedEntities.CollectionChanged += AssignedEntities_CollectionChanged;

            ServicePatternSetLevelChildrenViewModel.DeleteEntitiesPrompt = ProjectResources.DeleteServicePatternsPrompt;

            // Add a child view model that will be validated.
            AddChild(ServicePatternSetLevelChildrenViewModel);

            AssignedServicePatterns = new ObservableCollectionEx<ServicePattern>();
        }

        public double MinQuantity
        {
            get { return _minQuantity; }
            set
            {
                // Notification is raised only on a real change, so assigning the same value during
                // loading does not fire PropertyChanged.
                if (_minQuantity != value)
                {
                    _minQuantity = value;
                    OnPropertyChanged("MinQuantity");
                }
            }
        }

        public ServicePatternType PatternType
        {
            get { return _patternType; }
            set
            {
                if (_patternType != value)
                {
                    _patternType = value;
                    OnPropertyChanged("PatternType");
                }
            }
        }

        public ServicePatternSetLevelChildrenViewModel ServicePatternSetLevelChildrenViewModel
        {
            get
            {
                return _servicePatternSetLevelChildrenViewModel;
            }
            private set
            {
                _servicePatternSetLevelChildrenViewModel = value;
            }
        }

        public ObservableCollectionEx<ServicePattern> AssignedServicePatterns { get; private set; }

        /// <summary>
        /// Keeps AssignedServicePatterns in step with the child's AssignedEntities. A Reset carries
        /// no item lists, so the mirror is rebuilt from the child's current contents. Other actions
        /// remove OldItems and add NewItems. For example, replacing A with B removes A and then
        /// adds B.
        /// </summary>
        private void AssignedEntities_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                AssignedServicePatterns.Clear();
                AssignedServicePatterns.AddRange(ServicePatternSetLevelChildrenViewModel.AssignedEntities, false);
            }

            if (e.OldItems != null)
            {
                var oldEntities = e.OldItems.Cast<ServicePattern>().ToList();
                AssignedServicePatterns.RemoveRange(oldEntities, false);
            }

            if (e.NewItems != null)
            {
                var newEntities = e.NewItems.Cast<ServicePattern>().ToList();
                AssignedServicePatterns.AddRange(newEntities, false);
            }
        }

        private void PopulateServicePatternSetLevelChildrenViewModel(long[] keys)
        {
            // All three child lists are emptied first, so nothing from a previously loaded level
            // carries over.
            ServicePatternSetLevelChildrenViewModel.UnassignedEntities.Clear();
            ServicePatternSetLevelChildrenViewModel.AssignedEntities.Clear();
            ServicePatternSetLevelChildrenViewModel.EntitiesToDelete.Clear();

            // The child gets the pattern type before any editor can be opened from it.
            ServicePatternSetLevelChildrenViewModel.PatternType = PatternType;

            var assignedServicePatterns = new List<ServicePattern>();

            // Add existing service patterns assigned to the level being edited
            if (keys != null)
            {
                foreach (var key in keys)
                {
                    // Keys that resolve to no entity are skipped, so the assigned list can hold
                    // fewer patterns than there are keys.
                    var servicePattern = Fenrario.Apex.Client.Common.Core.Tools.EntityLookupTool.LookupEntityByKey<ServicePattern>(key, false, false);

                    if (servicePattern != null)
                    {
                        assignedServicePatterns.Add(servicePattern);
                    }
                }

                // When keys is null the assigned list stays empty. Every cached pattern of the
                // matching type then lands in the unassigned list.
                ServicePatternSetLevelChildrenViewModel.AssignedEntities.AddRange(assignedServicePatterns, true);
            }

            // get unassigned service patterns
            var unassignedServicePatterns = new List<ServicePattern>();

            // Example: the cache holds P1 and P2 of type X and P3 of type Y. The keys resolve to
            // P1 and PatternType is X. The unassigned list becomes [P2], because P3 is excluded by
            // type.
            foreach (var sp in _servicePatternCache.Cache)
            {
                if (!assignedServicePatterns.Contains(sp) && sp.PatternType == PatternType)
                {
                    unassignedServicePatterns.Add(sp);
                }
            }

            ServicePatternSetLevelChildrenViewModel.UnassignedEntities.AddRange(unassignedServicePatterns, true);
        }

        protected override void OnDispose()
        {   
            // Deletions gathered by the child are sent to the data service only here. The list is
            // then cleared so a second dispose does not delete the same patterns again.
            var servicePatternsToDelete = ServicePatternSetLevelChildrenViewModel.EntitiesToDelete;

            if (servicePatternsToDelete.Any())
            {
                _servicePatternDataService.Delete(servicePatternsToDelete);
                ServicePatternSetLevelChildrenViewModel.EntitiesToDelete.Clear();
            }

            base.OnDispose();
        }

        public override void Populate(ServicePatternLevel item,
                                      EntityEditState editState,
                                      Collection<ServicePatternLevel> existingEntities)
        {
            // The base receives null instead of the supplied existingEntities.
            base.Populate(item, editState, null);

            MinQuantity = item.MinQuantity;
            PatternType = item.PatternType;
            PopulateServicePatternSetLevelChildrenViewModel(item.PatternEntityKeys);

            // Cleared after all loading is done, so the freshly loaded state counts as unchanged.
            HasUnsavedChanges = false;
        }

        public override void PrepareItem(ref ServicePatternLevel item)
        {
            base.PrepareItem(ref item);

            item.MinQuantity = MinQuantity;
            item.PatternType = PatternType;

            // Keys are written in the order of the child's assigned list, replacing whatever keys
            // the item held.
            item.PatternEntityKeys = ServicePatternSetLevelChildrenViewModel.AssignedEntities.Select(servicePattern => servicePattern.EntityKey).ToArray();

            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure is returned: base rules, then the
        /// minimum quantity, then at least one assigned pattern, then the FixedCount limit.
        /// Example: a FixedCount level with two assigned patterns fails on the last check.
        /// </summary>
        public override ValidationResult Validate()
        {
            var validationResult = base.Validate();

            if (!validationResult.IsValid)
            {
                return validationResult;
            }                   

            validationResult = ServicePatternLevel.MinQuantityValidator.Validate(MinQuantity, System.Globalization.CultureInfo.CurrentUICulture);

            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            if (!ServicePatternSetLevelChildrenViewModel.AssignedEntities.Any())
            {
                return new ValidationResult(false, ServicePatternSetLevelEditView.ServicePatternRequireTitle);
            }

            if (PatternType == ServicePatternType.FixedCount && ServicePatternSetLevelChildrenViewModel.AssignedEntities.Count > 1)
            {
                return new ValidationResult(false, ServicePatternSetLevelEditView.OneTimePeriodPatternPerLevelTitle);
            }

            return validationResult;
        }
    }
}
