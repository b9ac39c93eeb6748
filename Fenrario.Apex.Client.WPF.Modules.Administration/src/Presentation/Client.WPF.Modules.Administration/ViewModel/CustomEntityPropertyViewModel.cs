/*
 * Provides the editor state for one custom property definition and moves it between a
 * CustomEntityPropertyMetaData item and the form. Populate copies the item in and sets which
 * fields may be edited; Validate checks the input; PrepareItem writes the edited values back to
 * the item. Several setters depend on each other. Changing IsCalculated, SelectedCalculationMethod
 * or SourceCustomPropertyEntityKey can force SelectedDataType, and SelectedDataType in turn resets
 * Length. Order custom properties from EntityPropertyTool are read in three places: to build the
 * source list, to look up the chosen source, and to match its data type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;

using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Administration.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    /// <summary>
    /// Calculated properties take their values from an Order custom property, either copied or
    /// aggregated. The source is chosen by entity key, and a key of 0 or less means no source has
    /// been chosen.
    /// </summary>
    public class CustomEntityPropertyViewModel : EntityViewModel<CustomEntityPropertyMetaData>
    {
        #region Constructors

        /// <summary>
        /// Builds the list of Order properties that can be chosen as a calculation source. Only
        /// Integer, Decimal, BigInteger and Text properties are added, keyed by their entity key.
        /// </summary>
        public CustomEntityPropertyViewModel(IUnityContainer container)
            : base(ProjectResources.CustomEntityPropertyTitle)
        {
            _container = container;

            // The entry with key 0 and an empty name is the "no source" choice. Key 0 also fails
            // every "> 0" check later in the class.
            AvailableOrderCustomProperties = new Dictionary<long, string> {{0, String.Empty}};

            // Retrieve Available Orders CustomEntityProperties.
            var customPropertyMetaData = EntityPropertyTool.GetCustomPropertiesMetaData(typeof(Order).Name);

            if (customPropertyMetaData != null)
            {
                foreach (var customProperty in customPropertyMetaData)
                {
                    if (customProperty.DataType == CustomEntityPropertyType.Integer
                        || customProperty.DataType == CustomEntityPropertyType.Decimal
                        || customProperty.DataType == CustomEntityPropertyType.BigInteger
                        || customProperty.DataType == CustomEntityPropertyType.Text)
                    {
                        AvailableOrderCustomProperties.Add(customProperty.EntityKey, customProperty.DisplayName);
                    }
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Resolves the entity cache in PrepareItem when a calculation source has to be recorded.
        /// </summary>
        private readonly IUnityContainer _container;

        private string _name;
        /// <summary>
        /// Setting a different name also rebuilds DisplayName, so any display name the user typed
        /// before is overwritten.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;

                    AutoCreateDisplayName();

                    OnPropertyChanged("Name");
                }
            }
        }

        private string _displayName;
        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                if (_displayName != value)
                {
                    _displayName = value;
                    OnPropertyChanged("DisplayName");
                }
            }
        }

        private string _description;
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

        private int _length;
        public int Length
        {
            get { return _length; }
            set
            {
                if (_length != value)
                {
                    _length = value;
                    OnPropertyChanged("Length");
                }
            }
        }

        private bool _enableMinValue;
        /// <summary>
        /// Turning this off sets MinValue to null, so PrepareItem then writes no lower bound for
        /// numeric types.
        /// </summary>
        public bool EnableMinValue
        {
            get { return _enableMinValue; }
            set
            {
                if (_enableMinValue != value)
                {
                    _enableMinValue = value;
                    OnPropertyChanged("EnableMinValue");
                    if (!_enableMinValue)
                        MinValue = null;
                }
            }
        }

        private bool _enableMaxValue;
        /// <summary>
        /// Turning this off sets MaxValue to null, so PrepareItem then writes no upper bound for
        /// numeric types.
        /// </summary>
        public bool EnableMaxValue
        {
            get { return _enableMaxValue; }
            set
            {
                if (_enableMaxValue != value)
                {
                    _enableMaxValue = value;
                    OnPropertyChanged("EnableMaxValue");
                    if (!_enableMaxValue)
                        MaxValue = null;
                }
            }
        }

        private decimal? _minValue;
        public decimal? MinValue
        {
            get { return _minValue; }
            set
            {
                if (_minValue != value)
                {
                    _minValue = value;
                    OnPropertyChanged("MinValue");
                }
            }
        }

        private decimal? _maxValue;
        public decimal? MaxValue
        {
            get { return _maxValue; }
            set
            {
                if (_maxValue != value)
                {
                    _maxValue = value;
                    OnPropertyChanged("MaxValue");
                }
            }
        }

        private string _regularExpression;
        public string RegularExpression
        {
            get { return _regularExpression; }
            set
            {
                if (_regularExpression != value)
                {
                    _regularExpression = value;
                    OnPropertyChanged("RegularExpression");
                }
            }
        }

        private CustomEntityPropertyType _selectedDataType = CustomEntityPropertyType.Text;
        /// <summary>
        /// The default is Text. A change raises notifications for the derived flags that depend on
        /// the type, then resets Length.
        /// </summary>
        public CustomEntityPropertyType SelectedDataType
        {
            get { return _selectedDataType; }
            set
            {
                if (_selectedDataType != value)
                {
                    _selectedDataType = value;

                    OnPropertyChanged("SelectedDataType");
                    OnPropertyChanged("IsTextDataType");
                    OnPropertyChanged("IsNumericDataType");
                    OnPropertyChanged("AllowIsCalculateSelection");
                    OnPropertyChanged("DataTypeAllowsFloatingPoint");

                    // Non-text types store a length of 0. Switching back to Text restores
                    // _originalLength, which is only recorded for existing items and stays 0 for
                    // new ones.
                    if (!IsTextDataType)
                        Length = 0;
                    else
                        Length = _originalLength;
                }
            }
        }

        public bool AllowDataTypeSelection { get; set; }
        public bool AllowNameEdit { get; set; }

        /// <summary>
        /// Text is the only type that uses Length limits and a regular expression.
        /// </summary>
        public bool IsTextDataType
        {
            get { return SelectedDataType == CustomEntityPropertyType.Text; }
        }

        /// <summary>
        /// BigInteger does not count as numeric here, so MinValue and MaxValue are not written for
        /// it.
        /// </summary>
        public bool IsNumericDataType
        {
            get
            {
                return SelectedDataType == CustomEntityPropertyType.Integer
                    || SelectedDataType == CustomEntityPropertyType.Decimal;
            }
        }
        public bool DataTypeAllowsFloatingPoint
        {
            get { return SelectedDataType == CustomEntityPropertyType.Decimal; }
        }

        public string EntityType { get; set; }

        /// <summary>
        /// Calculated properties are offered only for these three entity types, compared by type
        /// name.
        /// </summary>
        public bool IsCalculableEntityType
        {
            get
            {
                return EntityType == typeof (Route).Name
                    || EntityType == typeof (ServiceableStop).Name
                    || EntityType == typeof (UnassignedOrderGroup).Name;
            }
        }

        /// <summary>
        /// ServiceableStop and UnassignedOrderGroup properties are always calculated; Populate
        /// forces IsCalculated to true for them.
        /// </summary>
        public bool IsCalculatedOnly
        {
            get
            {
                return EntityType == typeof (ServiceableStop).Name
                       || EntityType == typeof (UnassignedOrderGroup).Name;
            }
        }

        private bool _isCalculated;
        /// <summary>
        /// A calculated property's data type comes from its calculation method, so choosing the
        /// type by hand is turned off while this is true. Turning it on runs AdaptDataType at once.
        /// </summary>
        public bool IsCalculated
        {
            get { return _isCalculated; }
            set
            {
                if (_isCalculated != value)
                {
                    _isCalculated = value;
                    AllowDataTypeSelection = !_isCalculated;

                    if(_isCalculated)
                        AdaptDataType();

                    OnPropertyChanged("IsCalculated");
                    OnPropertyChanged("AllowDataTypeSelection");
                    OnPropertyChanged("SelectedCalculationMethod");
                }
            }
        }

        private CustomEntityPropertyCalculationMethod _selectedCalculationMethod = CustomEntityPropertyCalculationMethod.Copy;
        /// <summary>
        /// The default is Copy. Each change runs AdaptDataType again, so the stored type follows
        /// the method.
        /// </summary>
        public CustomEntityPropertyCalculationMethod SelectedCalculationMethod
        {
            get { return _selectedCalculationMethod; }
            set
            {
                if (_selectedCalculationMethod != value)
                {
                    _selectedCalculationMethod = value;

                    AdaptDataType();

                    OnPropertyChanged("SelectedCalculationMethod");
                }
            }
        }

        private long _sourceCustomPropertyEntityKey;
        /// <summary>
        /// This setter has no equality check, so it raises its notification even when the value is
        /// unchanged. When the method is Copy and a real source is chosen, the property takes on
        /// the source's data type.
        /// </summary>
        public long SourceCustomPropertyEntityKey
        {
            get { return _sourceCustomPropertyEntityKey; }
            set
            {
                _sourceCustomPropertyEntityKey = value;

                // if source custom property needs to be copied, make sure the data types match.
                if(SelectedCalculationMethod ==
                    CustomEntityPropertyCalculationMethod.Copy && _sourceCustomPropertyEntityKey > 0)
                {
                    SelectedDataType = SourceCustomProperty.DataType;
                }

                OnPropertyChanged("SourceCustomPropertyEntityKey");
            }
        }


        /// <summary>
        /// Looks up the chosen source again from Order metadata on every read. It returns null when
        /// no source is chosen or when no Order property has that key.
        /// </summary>
        public CustomEntityPropertyMetaData SourceCustomProperty
        {
            get
            {
                if (SourceCustomPropertyEntityKey > 0)
                {
                    var customPropertiesMetaData = EntityPropertyTool.GetCustomPropertiesMetaData(typeof(Order).Name);

                    if (customPropertiesMetaData != null && customPropertiesMetaData.Any())
                    {
                        return customPropertiesMetaData.FirstOrDefault(x => x.EntityKey == SourceCustomPropertyEntityKey);
                    }
                }

                return null;
            }
        }

        public Dictionary<long, string> AvailableOrderCustomProperties { get; private set; }
        public bool AllowIsCalculateSelection { get; set; }
        public bool AllowSourceCustomPropertySelection { get; set; }
        public bool AllowCalculationMethodSelection { get; set; }
        #endregion

        #region Private Methods

        /// <summary>
        /// Puts a space before every uppercase letter except the first. For example, "OrderWeight"
        /// becomes "Order Weight" and "ABC" becomes "A B C".
        /// </summary>
        private void AutoCreateDisplayName()
        {
            string newDisplayName = String.Empty;

            for (int position = 0; position < Name.Length; position++)
            {
                var aChar = Name[position];

                if (position != 0 && Char.IsUpper(aChar))
                    newDisplayName += " ";

                newDisplayName += aChar;
            }

            DisplayName = newDisplayName;
        }

        /// <summary>
        /// Maps the method to a data type: Average and Count give Integer, Min and Max give Text,
        /// and Copy gives the source's type once a source can be resolved. Any other method leaves
        /// SelectedDataType unchanged.
        /// </summary>
        private void AdaptDataType()
        {
            if (SelectedCalculationMethod == CustomEntityPropertyCalculationMethod.Average
                || SelectedCalculationMethod == CustomEntityPropertyCalculationMethod.Count)
            {
                SelectedDataType = CustomEntityPropertyType.Integer;
            }
            else if (SelectedCalculationMethod == CustomEntityPropertyCalculationMethod.Min
                    || SelectedCalculationMethod == CustomEntityPropertyCalculationMethod.Max)
            {
                SelectedDataType = CustomEntityPropertyType.Text;
            }
            else if (SelectedCalculationMethod == CustomEntityPropertyCalculationMethod.Copy
                    && SourceCustomProperty != null)
            {
                SelectedDataType = SourceCustomProperty.DataType;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Existing entities are not passed to the base, because this class keeps them itself for
        /// the name check in Validate.
        /// </summary>
        public override void Populate(CustomEntityPropertyMetaData item, EntityEditState editState, Collection<CustomEntityPropertyMetaData> existingEntities)
        {
            base.Populate(item, editState, null);

            if(editState != EntityEditState.Delete)
            {
                // Name is left unchanged for a Delete. That also avoids rebuilding DisplayName
                // from it.
                Name = item.Name == null ? string.Empty : item.Name;
            }
            // DisplayName is set after Name so the stored display name replaces the one
            // AutoCreateDisplayName just built.
            DisplayName = item.DisplayName == null ? string.Empty : item.DisplayName;
            Description = item.Description == null ? string.Empty : item.Description;
            // Length is assigned before SelectedDataType. If the type changes here to a non-text
            // type, Length ends up as 0 whatever item.Length held.
            Length = item.Length;
            RegularExpression = item.RegularExpression;
            MinValue = item.MinValue;
            EnableMinValue = MinValue.HasValue;
            MaxValue = item.MaxValue;
            EnableMaxValue = MaxValue.HasValue;
            SelectedDataType = item.DataType;
            // EntityType must be set before IsCalculated, because IsCalculatedOnly reads it.
            EntityType = item.EntityTypeName;
            IsCalculated = IsCalculatedOnly || item.IsCalculated;

            // The None method is not copied, so the current method (Copy by default) stays
            // selected.
            if (item.CalculationMethod != CustomEntityPropertyCalculationMethod.None)
            {
                SelectedCalculationMethod = item.CalculationMethod;
            }
            // The source key is set after the method, so the Copy type match in the key's setter
            // sees the final method.
            SourceCustomPropertyEntityKey = item.CalculatedCustomEntityPropertySourceInfo == null
                                                ? 0 
                                                : item.CalculatedCustomEntityPropertySourceInfo.CustomEntityPropertyMetaDataEntityKey;
				
            // Existing properties have every structural choice locked. The original name and
            // length recorded here let Validate skip the duplicate-name check for the same name
            // and stop the text length from being reduced.
            if (editState == EntityEditState.Existing)
            {
                AllowDataTypeSelection = false;
                AllowNameEdit = false;
                AllowSourceCustomPropertySelection = false;
                AllowCalculationMethodSelection = false;
                AllowIsCalculateSelection = false;
                _originalName = item.Name;
                _originalLength = item.Length;
            }
            else
            {
                // For new items, the data type can be chosen only when the property is not
                // calculated. The IsCalculated checkbox is offered only when the entity type does
                // not force calculation.
                AllowDataTypeSelection = !IsCalculated;
                AllowNameEdit = true;
                AllowIsCalculateSelection = !IsCalculatedOnly;
                AllowSourceCustomPropertySelection = true;
                AllowCalculationMethodSelection = true;
            }


            _existingEntities = existingEntities;
            // The unsaved-changes flag is cleared last, after all the assignments above.
            HasUnsavedChanges = false;
        }

        public override void PrepareItem(ref CustomEntityPropertyMetaData item)
        {
            base.PrepareItem(ref item);

            item.Name = Name;
            item.DisplayName = DisplayName;
            item.Description = Description;
            // Calculated properties are always stored with the largest length TextLengthValidator
            // allows, whatever Length holds.
            item.Length = !IsCalculated? Length : CustomEntityPropertyMetaData.TextLengthValidator.MaxValue.Value;

            // RegularExpression is written only for Text, and MinValue and MaxValue only for
            // Integer and Decimal. For other types the item keeps whatever values it already had
            // in those fields.
            if (IsTextDataType)
            {
                item.RegularExpression = !IsCalculated ? RegularExpression : String.Empty;
            }

            if(IsNumericDataType)
            {
                item.MinValue = MinValue;
                item.MaxValue = MaxValue;
            }

            item.DataType = SelectedDataType;
            item.IsCalculated = IsCalculated;
            item.CalculationMethod = SelectedCalculationMethod;

            // A source reference is written only when a source is chosen. It pairs the Order
            // custom entity from the cache with the chosen property key, and the cache is expected
            // to hold an entry for Order.
            if (SourceCustomPropertyEntityKey > 0)
            {
                var cacheService = _container.Resolve<IEntityCache<CustomEntityMetaData>>();
                var customEntity = cacheService.Cache.First(x => x.DomainEntityName.Equals(typeof(Order).Name));

                item.CalculatedCustomEntityPropertySourceInfo = new CalculatedCustomEntityPropertySourceInfo
                {
                    CustomEntityMetaDataEntityKey = customEntity.EntityKey,
                    CustomEntityPropertyMetaDataEntityKey = SourceCustomPropertyEntityKey
                };
            }
            HasUnsavedChanges = false;
        }

        public override ValidationResult Validate()
        {
            // Each check returns as soon as one fails, so the user sees only the first problem in
            // this order: name, uniqueness, display name, description, length, source, then the
            // base checks.
            var result = CustomEntityPropertyMetaData.NameValidator.Validate(Name, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            // check if current property name already exist
            // except when current edit mode if update
            
            if (_existingEntities != null)
            {
                foreach (var property in _existingEntities)
                {
                    // The name comparison ignores case, but the skip for the original name is
                    // case-sensitive. For example, renaming an existing "Weight" to "weight" is
                    // checked against the list, while keeping "Weight" is not.
                    if (property.Name.ToLower() == Name.ToLower() && Name != _originalName)
                        return new ValidationResult(false, ProjectResources.PropertyNameInUseMessage);
                }
            }

            result = CustomEntityPropertyMetaData.DisplayNameValidator.Validate(DisplayName, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            result = CustomEntityPropertyMetaData.DescriptionValidator.Validate(Description, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            // Length is checked only for properties that are not calculated, because PrepareItem
            // overwrites a calculated property's length.
            if (!IsCalculated)
            {
                if (IsTextDataType)
                {
                    result = CustomEntityPropertyMetaData.TextLengthValidator.Validate(Length,
                                                                                       CultureInfo.CurrentUICulture);

                    if (!result.IsValid)
                    {
                        return result;
                    }

                    // A text length can grow but not shrink compared with the stored value. For
                    // new items _originalLength is 0, so this check never fails for them.
                    if(Length < _originalLength)
                        return new ValidationResult(false, ProjectResources.LengthCannotDescreaseMessage);
                }
                else
                {
                    result = CustomEntityPropertyMetaData.NonTextLengthValidator.Validate(Length,
                                                                                          CultureInfo.CurrentUICulture);
                    if (!result.IsValid)
                    {
                        return result;
                    }
                }
            }

            // A calculated property needs a source. Key 0 is the empty "no source" entry in
            // AvailableOrderCustomProperties.
            if (IsCalculated && SourceCustomPropertyEntityKey <= 0)
            {
               return new ValidationResult(false, ProjectResources.MissingSourceForCalculatedPropertyMessage);
            }

            // A Copy calculation may not use a Text source.
            if (IsCalculated
                && SelectedCalculationMethod == CustomEntityPropertyCalculationMethod.Copy
                && SourceCustomPropertyEntityKey > 0
                && SourceCustomProperty.DataType == CustomEntityPropertyType.Text)
            {
                return new ValidationResult(false, ProjectResources.InvalidSouceCustomPropertyTypeForSumCalculationMethod);
            }

            return base.Validate();
        }
        #endregion

        private string _originalName;
        private Collection<CustomEntityPropertyMetaData> _existingEntities;
        private int _originalLength;
    }
}
