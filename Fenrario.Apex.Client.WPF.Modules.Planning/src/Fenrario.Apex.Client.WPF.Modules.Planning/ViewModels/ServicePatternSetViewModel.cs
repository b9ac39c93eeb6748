/*
 * Edits a ServicePatternSet, made up of an identifier, description, color, pattern type and a list
 * of levels held by a ServicePatternLevelDetailListViewModel child. Pattern type changes are
 * forwarded to that child so the levels follow the set's type. Populate loads the fields and
 * levels. PrepareItem writes them back, adding the region's business unit key and a time unit
 * derived from the pattern type, and merges the level list with the levels captured when a new set
 * was loaded. Validate rejects sets whose active levels lack a zero quantity, repeat a quantity or
 * differ in type from the set.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Planning.Resources;
using Fenrario.Apex.Client.WPF.Modules.Planning.Views.Resources;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    public class ServicePatternSetViewModel : EntityViewModel<ServicePatternSet>
    {       
        private IEntityCache<ServicePatternSet> _servicePatternSetCache;
            
        private long _businessUnitEntityKey;
          
        private string _identifier;

        private string _description;

        private Color _color;

        private ServicePatternLevel[] _levels;

        private ServicePatternType _patternType;

        public ServicePatternSetViewModel(SingleRegionContext regionContext,
                                          IEntityCache<ServicePatternSet> servicePatternSetCache,
                                          ServicePatternLevelDetailListViewModel servicePatternSetLevelViewModel)
        { 
            _servicePatternSetCache = servicePatternSetCache;
            // Region's business unit entity key
            _businessUnitEntityKey = regionContext.BusinessUnitEntityKey.Value;  
            ServicePatternSetLevelViewModel = servicePatternSetLevelViewModel;            
            // The save permission is read once, for the current user and the ServicePatternSet
            // type, and handed to the level list.
            ServicePatternSetLevelViewModel.ParentHasSavePermission = UserPermissions.Current.CanSave(typeof(ServicePatternSet));

            // Add a child view model that will be validated
            AddChild(ServicePatternSetLevelViewModel);
        }

        public string Identifier
        {
            get { return _identifier; }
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
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        public Color Color
        {
            get { return _color; }
            set
            {
                if (_color != value)
                {
                    _color = value;
                    OnPropertyChanged("Color");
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
                    // The child only hears about real changes. This is why Populate also sets the
                    // child's pattern type directly.
                    ServicePatternSetLevelViewModel.PatternType = value;
                }
            }
        }

        public ServicePatternLevelDetailListViewModel ServicePatternSetLevelViewModel { get; private set; }

        public override ValidationResult Validate()
        {      
            var validationResult = ServicePatternSet.IdentifierValidator.Validate(Identifier, 
                System.Globalization.CultureInfo.CurrentUICulture);

            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            // This result is not checked here. It is returned at the end only when every level
            // check passes.
            validationResult = ServicePatternSet.DescriptionValidator.Validate(Description, 
                System.Globalization.CultureInfo.CurrentUICulture);

            // This count includes levels marked for deletion, while the checks below ignore them.
            if (!ServicePatternSetLevelViewModel.ItemsSource.Any())
            {
                return new ValidationResult(false, ServicePatternSetEditView.LevelRequiredTitle);
            }

            // Ensure that one of the Service Pattern levels has a zero active minimum quantity. This rule is for safety.
            // If this rule is removed then a zero active minimum quantity should always be added.
            if (!ServicePatternSetLevelViewModel.ItemsSource.Any(l => l.Action != ActionType.Delete && l.MinQuantity == 0))
            {
                return new ValidationResult(false, ServicePatternSetEditView.LevelZeroRequiredTitle);
            }

            // Ensure that the set of levels does not contain any duplicate level metrics.
            if (ServicePatternSetLevelViewModel.ItemsSource
                     .Where(l => l.Action != ActionType.Delete)
                     .GroupBy(l => l.MinQuantity)
                     .Any(g => g.Count() > 1))
            {
                return new ValidationResult(false, ServicePatternSetEditView.DuplicateLevelProhibitedTitle);
            }

            // Validates none of the level's pattern type used conflict with the service pattern set
            if (ServicePatternSetLevelViewModel.ItemsSource.Where(
                l => l.Action != ActionType.Delete && l.PatternType != PatternType).Any())
            {
                return new ValidationResult(false, ServicePatternSetEditView.MismatchedSetAndLevelPatternTypesCaption);
            }

            return validationResult;
        }

        public override void Populate(ServicePatternSet item,
                                      EntityEditState editState,
                                      Collection<ServicePatternSet> existingEntities)
        {
            base.Populate(item, editState, null);
            // The stored identifier is kept only for existing sets. Every other edit state starts
            // with an empty identifier, even if the item carries one.
            if (editState == EntityEditState.Existing)
            {
                Identifier = item.Identifier ?? string.Empty;
            }
            else
            {
                Identifier = string.Empty;
            }

            Description = item.Description ?? string.Empty;
            Color = item.Color;
            PatternType = item.PatternType;

            // A new set without levels gets an empty array, so the level list and SetLevels
            // receive a non-null array.
            if (editState == EntityEditState.New && item.Levels == null)
            {
                item.Levels = new ServicePatternLevel[0];
            }

            // Only new sets record their levels array here. It is passed to SetLevels in
            // PrepareItem.
            if(editState == EntityEditState.New)
            {
                _levels = item.Levels;
            }

            // Set directly because the PatternType setter forwards nothing when the value is
            // unchanged.
            ServicePatternSetLevelViewModel.PatternType = PatternType;
            ServicePatternSetLevelViewModel.Populate(item.Levels, EditState);
            // Cleared last so that loading leaves the set reported as unchanged.
            HasUnsavedChanges = false;
        }

        public override void PrepareItem(ref ServicePatternSet item)
        {
            base.PrepareItem(ref item);

            // Business unit
            item.BusinessUnitEntityKey = _businessUnitEntityKey;
            item.Identifier = Identifier;
            item.Description = Description;
            item.Color = Color;

            item.PatternType = PatternType;
            // The count is always one. FixedInterval gives a week and FixedCount gives a day. Any
            // other type leaves the item's time unit as it was.
            item.NumberOfTimeUnits = 1;

            if(PatternType == ServicePatternType.FixedInterval)
            {
                item.TimeUnitType = TimeUnit.Week;
            }
            if (PatternType == ServicePatternType.FixedCount)
            {
                item.TimeUnitType = TimeUnit.Day;
            }      

            // When the level list has no items collection, the item's levels are left untouched.
            if (ServicePatternSetLevelViewModel.Items != null)
            {
                item.SetLevels(ServicePatternSetLevelViewModel.Items.ToArray(), _levels);
            }

            HasUnsavedChanges = false;
        }
    }
}
