using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using System.Globalization;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls.ViewModels
{
    /// <summary>
    /// View model for quantities entity
    /// </summary>
    public class NullableQuantitiesViewModel : EditableViewModel, INullableQuantitiesViewModel
    {
        #region Fields

        /// <summary>
        /// The stored value for the size 1 quantity measure
        /// </summary>
        private decimal _size1;

        /// <summary>
        /// The stored value for the size 2 quantity measure
        /// </summary>
        private decimal _size2;

        /// <summary>
        /// The stored value for the size 3 quantity measure
        /// </summary>
        private decimal _size3;

        /// <summary>
        /// A flag used to store whether or not the quantities are enabled
        /// </summary>
        private bool _quantitiesEnabled;

        #endregion

        #region Constructor

        /// <summary>
        /// Initialises a new instance of the <see cref="NullableQuantitiesViewModel"/> class.
        /// </summary>
        public NullableQuantitiesViewModel()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the size 1 quantity
        /// </summary>
        public decimal Size1
        {
            get { return _size1; }
            set
            {
                // Decimal equality ignores scale, so 1.0m replacing 1.00m raises no notification.
                if (Size1 != value)
                {
                    _size1 = value;

                    // Quantities is derived from the sizes, so it is notified along with each
                    // size.
                    OnPropertyChanged("Size1");
                    OnPropertyChanged("Quantities");
                }
            }
        }

        /// <summary>
        /// Gets or sets the size 2 quantity
        /// </summary>
        public decimal Size2
        {
            get { return _size2; }
            set
            {
                if (Size2 != value)
                {
                    _size2 = value;

                    OnPropertyChanged("Size2");
                    OnPropertyChanged("Quantities");
                }
            }
        }

        /// <summary>
        /// Gets or sets the size 3 quantity
        /// </summary>
        public decimal Size3
        {
            get { return _size3; }
            set
            {
                if (Size3 != value)
                {
                    _size3 = value;

                    OnPropertyChanged("Size3");
                    OnPropertyChanged("Quantities");
                }
            }
        }

        /// <summary>
        /// Gets or sets the quantity measures.
        /// </summary>
        public Quantities Quantities
        {
            // Returns null whenever QuantitiesEnabled is false, even if nonzero sizes are still
            // stored. Otherwise it builds a new object on each read, so callers never share an
            // instance.
            get
            {
                if (!QuantitiesEnabled)
                {
                    return null;
                }

                // Decimal-to-double conversion can round, so a value may not match the decimal
                // exactly.
                return new Quantities
                {
                    Size1 = (double)Size1,
                    Size2 = (double)Size2,
                    Size3 = (double)Size3,
                };
            }
            // A null value disables the quantities and zeroes all sizes, while a non-null value
            // enables them before copying the sizes. A NaN, an infinity or a size beyond the
            // decimal range makes the decimal cast throw OverflowException.
            set
            {
                if (value != null)
                {
                    QuantitiesEnabled = true;
                    Size1 = (decimal) value.Size1;
                    Size2 = (decimal) value.Size2;
                    Size3 = (decimal) value.Size3;
                }
                else
                {
                    QuantitiesEnabled = false;
                    Size1 = decimal.Zero;
                    Size2 = decimal.Zero;
                    Size3 = decimal.Zero;
                }
            }
        }

        /// <summary>
        /// Indicates if quanities have been populated or not, i.e. if it's 
        /// possible to edit them.
        /// </summary>
        public bool QuantitiesEnabled
        {
            get { return _quantitiesEnabled; }
            set
            {
                if (QuantitiesEnabled != value)
                {
                    _quantitiesEnabled = value;

                    // Quantities returns null while disabled, so toggling this flag also changes
                    // what Quantities returns.
                    OnPropertyChanged("QuantitiesEnabled");
                    OnPropertyChanged("Quantities");
                }
            }
        }

        #endregion

        #region Business Methods

        /// <summary>
        /// Used to populate the view model from a quantities object
        /// </summary>
        /// <param name="item">Quantities to populate from</param>
        public void Populate(Quantities item)
        {
            // This applies the same rules as the Quantities setter: null means disabled with zero
            // sizes. A double-to-decimal cast can round the incoming sizes, so values read back
            // may differ slightly from item.
            QuantitiesEnabled = (item != null);
            Size1 = item == null ? decimal.Zero : (decimal)item.Size1;
            Size2 = item == null ? decimal.Zero : (decimal)item.Size2;
            Size3 = item == null ? decimal.Zero : (decimal)item.Size3;

            // Poulation will trigger unsaved changes, reset
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Gets a copy of the native quantity model object so that we can save it off into
        /// DevExpress Grid records or anything else needing the Quantities object for reference.
        /// </summary>
        public Quantities Prepare()
        {
            // Returns the same content as the Quantities getter: null when disabled, otherwise a
            // new object.
            Quantities quantities = null;

            if (QuantitiesEnabled)
            {
                quantities = new Quantities();
                quantities.Size1 = (double) Size1;
                quantities.Size2 = (double) Size2;
                quantities.Size3 = (double) Size3;
            }

            return quantities;
        }

        /// <summary>
        /// Validate the view model
        /// </summary>
        /// <returns>Returns the validation result</returns>
        public override ValidationResult Validate()
        {
            // Size validation runs only while quantities are enabled. Sizes are checked in the
            // order Size1, Size2, Size3, and the first failure is returned without running base
            // validation. If all three pass, or quantities are disabled, the base result is
            // returned.
            if (QuantitiesEnabled)
            {
                //
                // Validate the number values
                //

                ValidationResult result = Region.DefaultsBulkThresholdSize1Validator.Validate((double) Size1, CultureInfo.CurrentUICulture);

                if (!result.IsValid)
                {
                    return result;
                }

                result = Region.DefaultsBulkThresholdSize2Validator.Validate((double) Size2, CultureInfo.CurrentUICulture);

                if (!result.IsValid)
                {
                    return result;
                }

                result = Region.DefaultsBulkThresholdSize3Validator.Validate((double) Size3, CultureInfo.CurrentUICulture);

                if (!result.IsValid)
                {
                    return result;
                }

                // Base validation rules
                return base.Validate();
            }

            return base.Validate();

        }

        #endregion
    }
}
