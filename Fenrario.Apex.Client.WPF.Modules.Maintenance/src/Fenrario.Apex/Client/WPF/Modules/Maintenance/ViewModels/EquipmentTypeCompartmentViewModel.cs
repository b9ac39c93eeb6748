/*
 * Edits one equipment-type compartment: Populate copies an entity into the bindable properties,
 * the user changes them through the setters, Validate checks them, and PrepareItem writes them
 * back onto an entity for saving. Each setter raises a property-changed notification only when the
 * value actually differs. Populate must run before Validate, because it captures the other
 * compartments that the duplicate-identifier check compares against. Validate stops at the first
 * failing rule, so the user sees one error at a time.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;

#nullable enable
namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    /// <summary>
    /// View model for <see cref="EquipmentTypeCompartment"/> entities.
    /// </summary>
    public class EquipmentTypeCompartmentViewModel : EntityViewModel<EquipmentTypeCompartment>
    {
        CompartmentType? _compartmentType;
        int _numberOfBulkheads;
        double _minimumPercentCapacity;
        double _maximumPercentCapacity;
        string? _identifier;
        Color? _color;
        string _compartmentTypeLookupText = string.Empty;
        /// <summary>
        /// Holds a copy of the sibling compartments taken during Populate, leaving out those whose
        /// identifier matches this one. It stays null until Populate runs, and then the duplicate
        /// check is skipped.
        /// </summary>
        IEnumerable<EquipmentTypeCompartment>? _existingCompartments;

        /// <summary>
        /// Initializes a new instance of the <see cref="EquipmentTypeCompartmentViewModel"/> class.
        /// </summary>
        public EquipmentTypeCompartmentViewModel()
            : base(ProjectResources.CompartmentTitle)
        {
        }

        /// <summary>
        /// Gets or sets the identifier of the compartment.
        /// </summary>
        public string? Identifier
        {
            get { return _identifier; }
            set
            {
                if (_identifier != value)
                {
                    _identifier = value;
                    OnPropertyChanged(nameof(Identifier));
                }
            }
        }

        /// <summary>
        /// Gets or sets the compartment type.
        /// </summary>
        public CompartmentType? CompartmentType
        {
            get
            {
                return _compartmentType;
            }

            set
            {
                if (_compartmentType != value)
                {
                    _compartmentType = value;
                    OnPropertyChanged(nameof(CompartmentType));
                }
            }
        }

        /// <summary>
        /// Gets or sets the compartment type lookup text.
        /// </summary>
        public string? CompartmentTypeLookupText
        {
            get
            {
                return _compartmentTypeLookupText;
            }

            set
            {
                if (_compartmentTypeLookupText != value)
                {
                    _compartmentTypeLookupText = value!;
                    OnPropertyChanged(nameof(CompartmentTypeLookupText));
                }
            }
        }

        /// <summary>
        /// Gets or sets the minimum percent capacity of the compartment.
        /// </summary>
        public double MinimumPercentCapacity
        {
            get { return _minimumPercentCapacity; }

            set
            {
                if (_minimumPercentCapacity != value)
                {
                    _minimumPercentCapacity = value;
                    OnPropertyChanged(nameof(MinimumPercentCapacity));
                }
            }
        }

        /// <summary>
        /// Gets or sets the maximum percent capacity of the compartment.
        /// </summary>
        public double MaximumPercentCapacity
        {
            get { return _maximumPercentCapacity; }

            set
            {
                if (_maximumPercentCapacity != value)
                {
                    _maximumPercentCapacity = value;
                    OnPropertyChanged(nameof(MaximumPercentCapacity));
                }
            }
        }

        /// <summary>
        /// Gets or sets the number of bulkheads of the compartment.
        /// </summary>
        public int NumberOfBulkheads
        {
            get { return _numberOfBulkheads; }

            set
            {
                if (_numberOfBulkheads != value)
                {
                    _numberOfBulkheads = value;
                    OnPropertyChanged(nameof(NumberOfBulkheads));
                }
            }
        }

        /// <summary>
        /// Gets or sets the color of the compartment.
        /// </summary>
        public Color? Color
        {
            get { return _color; }
            set
            {
                if (_color != value)
                {
                    _color = value;
                    OnPropertyChanged(nameof(Color));
                }
            }
        }

        /// <inheritdoc />
        public override void Populate(EquipmentTypeCompartment compartment, EntityEditState editState, System.Collections.ObjectModel.Collection<EquipmentTypeCompartment> existingEntities)
        {
            // Passes null instead of the sibling list, because this class keeps its own filtered
            // copy in _existingCompartments.
            base.Populate(compartment, editState, null);

            Identifier = compartment.Identifier;
            // A new compartment starts with no type, so the user must choose one before
            // CompartmentTypeValidator in Validate will pass.
            CompartmentType = editState == EntityEditState.Existing ? compartment.CompartmentType : null;
            // Entities without a stored color get a random one, so the item always has a color to
            // show and to save back in PrepareItem.
            Color = compartment.Color ?? Fenrario.Apex.Client.Common.Core.Models.Color.ChooseRandomColor(null);
            NumberOfBulkheads = compartment.NumberOfBulkheads;
            MinimumPercentCapacity = compartment.MinimumPercentCapacity;
            MaximumPercentCapacity = compartment.MaximumPercentCapacity;
            // The filter uses the identifier as it was loaded, and ToList keeps that snapshot. For
            // example, with siblings A and B and A being edited, the list is {B}, so renaming A to
            // B fails in Validate.
            _existingCompartments = existingEntities.Where(e => e.Identifier != Identifier).ToList();

            // The property assignments above count as loading, not as edits, so the item starts
            // with no unsaved changes.
            HasUnsavedChanges = false;
        }

        /// <inheritdoc />
        public override void PrepareItem(ref EquipmentTypeCompartment item)
        {
            base.PrepareItem(ref item);

            item.CompartmentType = CompartmentType;
            item.Color = Color;
            item.Identifier = Identifier;
            item.MinimumPercentCapacity = MinimumPercentCapacity;
            item.MaximumPercentCapacity = MaximumPercentCapacity;
            item.NumberOfBulkheads = NumberOfBulkheads;

            // A new item keeps whatever action the base PrepareItem set. Any other edit state
            // marks the entity as an update.
            if (EditState != EntityEditState.New)
            {
                item.Action = ActionType.Update;
            }

            HasUnsavedChanges = false;
        }

        /// <inheritdoc />
        public override ValidationResult Validate()
        {
            ValidationResult result = new ValidationResult(true, null);

            result = EquipmentTypeCompartment.IdentifierValidator.Validate(Identifier, System.Globalization.CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            // Runs after the identifier's own format check, so an invalid identifier is reported
            // before a duplicate one.
            if (_existingCompartments != null && _existingCompartments.Any(c => c.Identifier == Identifier))
            {
                result = new ValidationResult(false, ProjectResources.DuplicateCompartmentIdentifiersError);
                return result;
            }

            result = EquipmentTypeCompartment.CompartmentTypeValidator.Validate(CompartmentType, System.Globalization.CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = EquipmentTypeCompartment.MaximumPercentCapacityValidator.Validate(MaximumPercentCapacity, System.Globalization.CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            // With one bulkhead or fewer the range must collapse to a single value. For example, 1
            // bulkhead with min 40 and max 60 fails here, even though min is below max.
            if (NumberOfBulkheads <= 1 && MinimumPercentCapacity != MaximumPercentCapacity)
            {
                result = new ValidationResult(false, ProjectResources.CompartmentMinMaxNotEqualError);
                return result;
            }

            // This is reached only with two or more bulkheads, or with equal min and max. For
            // example, 2 bulkheads with min 70 and max 50 fails here.
            if (MinimumPercentCapacity > MaximumPercentCapacity)
            {
                result = new ValidationResult(false, ProjectResources.CompartmentMaxLessThanMinError);
            }

            // When every check passes, this is still the valid result returned by the
            // maximum-capacity validator.
            return result;
        }
    }
}
