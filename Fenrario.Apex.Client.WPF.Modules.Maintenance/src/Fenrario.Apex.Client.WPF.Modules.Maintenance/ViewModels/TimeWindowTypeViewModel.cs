/*
 * Edit model for a TimeWindowType: identifier, description and color, plus a list of client
 * details managed by an injected detail list view model. Populate copies these from the entity
 * and, for an existing entity, keeps its open/close times and service windows. PrepareItem writes
 * the fields back and rebuilds the client details only when the list changed or the entity is new.
 * The business unit key and a palette of the colors used by cached time window types are captured
 * once, in the constructor.
 */
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    public class TimeWindowTypeViewModel : EntityViewModel<TimeWindowType>
    {
        #region Members
        private IEntityCache<TimeWindowType> _entityCache;
        private long _businessUnitEntityKey;
        private string _identifier;
        private string _description;
        private Color _color;
        /// <summary>
        /// Set only in Populate for an existing entity and passed back to SetClientDetails in
        /// PrepareItem, together with _serviceWindows; for a new entity it keeps whatever an
        /// earlier Populate left, or null.
        /// </summary>
        private TimeWindowTypeOpenCloseDetail[] _openCloseTimes;
        private TimeWindowTypeServiceWindowDetail[] _serviceWindows;
        #endregion

        #region Constructors
        public TimeWindowTypeViewModel(
            SingleRegionContext regionContext,
            IEntityCache<TimeWindowType> entityCache,
            IEntityDetailListViewModel<OrderClassifiedTimeWindowClientDetail> entityDetailListViewModel)
        {
            this._entityCache = entityCache;
            // Reading Value throws InvalidOperationException if the region context holds no
            // business unit key.
            this._businessUnitEntityKey = regionContext.BusinessUnitEntityKey.Value;
            AdditionalColors = new ObservableCollection<Color>();
            AddAdditionalColors();
            EntityDetailListViewModel = entityDetailListViewModel;
            // The detail list is told whether the current user may save time window types.
            EntityDetailListViewModel.ParentHasSavePermission = UserPermissions.Current.CanSave(typeof(TimeWindowType));
            AddChild(EntityDetailListViewModel);
        }
        #endregion

        #region Public Members
        public string Identifier
        {
            get
            {
                return this._identifier;
            }

            set
            {
                if (this._identifier != value)
                {
                    this._identifier = value;
                    OnPropertyChanged("Identifier");
                }
            }
        }

        public string Description
        {
            get
            {
                return this._description;
            }

            set
            {
                if (this._description != value)
                {
                    this._description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        public Color Color
        {
            get
            {
                return this._color;
            }

            set
            {
                // ReferenceEquals compares instances, so assigning a different Color object with
                // equal values still raises a change notification.
                if (!ReferenceEquals(this._color, value))
                {
                    this._color = value;
                    OnPropertyChanged("Color");
                }
            }
        }

        public ObservableCollection<Color> AdditionalColors
        {
            get;
            set;
        }

        public IEntityDetailListViewModel<OrderClassifiedTimeWindowClientDetail> EntityDetailListViewModel
        {
            get;
            private set;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Fills the palette with the color of each cached time window type, in cache order and
        /// keeping duplicates; clearing first stops a repeated call from appending the colors
        /// twice.
        /// </summary>
        private void AddAdditionalColors()
        {
            AdditionalColors.Clear();

            for (int i = 0; i < this._entityCache.Count; i++)
            {
                AdditionalColors.Add(this._entityCache.GetEntityByIndex(i, true).Color);
            }
        }

        public override ValidationResult Validate()
        {
            ValidationResult validationResult;

            // The identifier and the description are checked with the ServiceTimeType validators;
            // the first failure is returned, and the base rules run only when both pass.
            validationResult = ServiceTimeType.IdentifierValidator.Validate(Identifier, System.Globalization.CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            validationResult = ServiceTimeType.DescriptionValidator.Validate(Description, System.Globalization.CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
            {
                return validationResult;
            }

            return base.Validate();
        }

        public override void Populate(TimeWindowType item, EntityEditState editState, Collection<TimeWindowType> existingEntities)
        {
            base.Populate(item, editState, null);

            // Only an existing item keeps its identifier; any other edit state starts with an
            // empty one.
            if (editState == EntityEditState.Existing)
            {
                this.Identifier = item.Identifier ?? string.Empty;
            }
            else
            {
                this.Identifier = string.Empty;
            }

            this.Description = item.Description ?? string.Empty;
            // A type without a stored color is given one from Color.ChooseRandomColor.
            this.Color = item.Color ?? Color.ChooseRandomColor(null);

            // Reads the EditState set by the base Populate call above, so only an existing entity
            // supplies stored open/close times and service windows.
            if (base.EditState == EntityEditState.Existing)
            {
                this._openCloseTimes = item.OpenCloseTimes;
                this._serviceWindows = item.ServiceWindows;
            }

            this.EntityDetailListViewModel.Populate(item.ClientDetails, base.EditState);
            HasUnsavedChanges = false;
        }

        public override void PrepareItem(ref TimeWindowType item)
        {
            base.PrepareItem(ref item);
            item.BusinessUnitEntityKey = this._businessUnitEntityKey;

            item.Identifier = Identifier;
            item.Description = Description;
            item.Color = Color;

            // Client details are rebuilt only when the detail list has unsaved changes or the type
            // is new; otherwise the item's client details are left untouched. The list's Items are
            // copied into an array and passed with the open/close times and service windows kept
            // by Populate.
            if (this.EntityDetailListViewModel.HasUnsavedChanges || this.EditState == EntityEditState.New)
            {
                item.SetClientDetails(new System.Collections.Generic.List<OrderClassifiedTimeWindowClientDetail>(this.EntityDetailListViewModel.Items).ToArray(), this._openCloseTimes, this._serviceWindows);
            }

            HasUnsavedChanges = false;
        }

        #endregion
    }
}
