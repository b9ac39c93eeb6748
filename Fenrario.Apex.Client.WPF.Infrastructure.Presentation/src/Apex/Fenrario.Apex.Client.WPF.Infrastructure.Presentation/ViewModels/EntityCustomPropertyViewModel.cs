/*
 * Wraps one custom property. Key, header, type, length and the calculated flag are copied from the
 * descriptor at construction. The input mask and the validation both come from the property type's
 * validation rule. Empty strings are stored as null, and Populate loads a value so that it starts
 * out unchanged.
 */
using System.Globalization;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Base.TimeZone;
using WorldTimeZone = Fenrario.Base.TimeZone.WorldTimeZone;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public class EntityCustomPropertyViewModel : EditableViewModel, IEntityCustomPropertyViewModel
    {
        private object _value;
        private CustomPropertyDescriptor _descriptor;
        private string _mask;
        private string _header;

        public EntityCustomPropertyViewModel(CustomPropertyDescriptor descriptor)
        {
            this._descriptor = descriptor;
            this.Key = descriptor.Identifier;
            this.Header = descriptor.Title;
            // Mask is the rule's Expression for this header and length; Validate builds the same
            // rule again to check Value.
            this.Mask = descriptor.CustomPropertyType.GetValidationRule(Header, descriptor.Length).Expression;
            this.Type = descriptor.CustomPropertyType;
            this.MaxLength = descriptor.Length;
            this.IsCalculated = descriptor.IsCalculated;
        }

        public override ValidationResult Validate()
        {
            ValidationResult result =
                this._descriptor.CustomPropertyType.GetValidationRule(Header, _descriptor.Length).Validate(Value, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            return base.Validate();
        }

        public string Key { get; set; }

        public object Value
        {
            get { return _value; }
            set
            {
                // Any value whose ToString is empty becomes null, so a cleared field and an absent
                // value look the same.
                if (value != null && value.ToString() == string.Empty)
                {
                    value = null;
                }

                // Object != compares references, so a boxed value equal to the current one still
                // counts as a change and raises the notification.
                if (_value != value)
                {
                    _value = value;

                    OnPropertyChanged(() => this.Value);
                }
            }
        }

        public string Mask
        {
            get { return _mask; }
            set
            {
                if (_mask != value)
                {
                    _mask = value;
                    OnPropertyChanged(() => this.Mask, false, false);
                }
            }
        }

        public string Header
        {
            get { return _header; }
            set
            {
                if (_header != value)
                {
                    _header = value;
                    OnPropertyChanged(() => this.Header, false, false);
                }
            }
        }

        public WorldTimeZone TimeZone
        {
            get
            {
                // Read on every get from the current region's defaults, so it follows whichever
                // region context is current at that moment.
                return SingleRegionContext.Current.Region.Defaults.TimeZone.ToBaseWorldTimeZone();
            }
        }

        public CustomEntityPropertyType Type { get; set; }

        public int MaxLength { get; set; }

        public bool IsCalculated { get; set; }

        public void Populate(object value)
        {
            this.Value = value;
            // Cleared after setting Value so the loaded value starts as unchanged.
            this.HasUnsavedChanges = false;
        }
    }
}
