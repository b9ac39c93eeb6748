/*
 * Holds three decimal order sizes for editing, converting to and from the double fields of a
 * Quantities model. Populate loads the sizes (zeros for a null item) and clears the unsaved flag.
 * PrepareItem writes edits back, and the + and - operators shift the sizes by another Quantities.
 * Validate checks each size with the model's validators before the base check. The
 * SizeNIsNotEquivalencyDestination flags read the current region context to tell which size is the
 * business unit's equivalency destination.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using System.Globalization;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    public class QuantitiesViewModel : EditableViewModel
    {
        private decimal _size1;
        private decimal _size2;
        private decimal _size3;
        private bool _ignoreEquivalencies;
        public decimal Size1
        {
            get { return _size1; }
            set
            {
                // Notifies only on a real change, so assigning the current value raises nothing.
                if (_size1 != value)
                {
                    _size1 = value;
                    OnPropertyChanged("Size1");
                }
            }
        }

        public decimal Size2
        {
            get { return _size2; }
            set
            {
                if (_size2 != value)
                {
                    _size2 = value;
                    OnPropertyChanged("Size2");
                }
            }
        }

        public decimal Size3
        {
            get { return _size3; }
            set
            {
                if (_size3 != value)
                {
                    _size3 = value;
                    OnPropertyChanged("Size3");
                }
            }
        }

        public bool Size1IsNotEquivalencyDestination
        {
            // True when equivalencies are ignored or this size is not the destination; after
            // Populate with ignoreEquivalencies set, all three flags are true.
            get { return !SizeMatchesEquivalencyDestination(Quantities.Field.Size1) || _ignoreEquivalencies; }
        }

        public bool Size2IsNotEquivalencyDestination
        {
            get { return !SizeMatchesEquivalencyDestination(Quantities.Field.Size2) || _ignoreEquivalencies; }
        }

        public bool Size3IsNotEquivalencyDestination
        {
            get { return !SizeMatchesEquivalencyDestination(Quantities.Field.Size3) || _ignoreEquivalencies; }
        }

        public void Populate(Quantities item, bool ignoreEquivalencies = false)
        {
            if(item == null)
            {
                Size1 = decimal.Zero;
                Size2 = decimal.Zero;
                Size3 = decimal.Zero;
            }
            else
            {
                // A double that is NaN, infinite or beyond decimal's range makes this cast throw
                // OverflowException.
                Size1 = (decimal)item.Size1;
                Size2 = (decimal)item.Size2;
                Size3 = (decimal)item.Size3;
            }
            _ignoreEquivalencies = ignoreEquivalencies;
            // Cleared after the assignments so freshly loaded values count as saved.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// The item must be non-null; decimal-to-double conversion can round the values.
        /// </summary>
        public void PrepareItem(ref Quantities item)
        {
            item.Size1 = (double)Size1;
            item.Size2 = (double)Size2;
            item.Size3 = (double)Size3;
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Changes and returns q1 itself rather than a copy, so q + x alters q; for example, Size1
        /// 2.5 plus 1.5 becomes 4.0.
        /// </summary>
        public static QuantitiesViewModel operator +(QuantitiesViewModel q1, Quantities q2)
        {
            if (q2 == null)
                return q1;
            q1.Size1 += (decimal)q2.Size1;
            q1.Size2 += (decimal)q2.Size2;
            q1.Size3 += (decimal)q2.Size3;
            return q1;
        }

        public static QuantitiesViewModel operator -(QuantitiesViewModel q1, Quantities q2)
        {
            if (q2 == null)
                return q1;
            q1.Size1 -= (decimal)q2.Size1;
            q1.Size2 -= (decimal)q2.Size2;
            q1.Size3 -= (decimal)q2.Size3;
            return q1;
        }

        /// <summary>
        /// Stops at the first failing size in order 1, 2, 3 and returns that result; the base check
        /// runs only when all three pass.
        /// </summary>
        public override ValidationResult Validate()
        {
            var validationResult = Quantities.Size1Validator.Validate((double)Size1, CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
                return validationResult;

            validationResult = Quantities.Size2Validator.Validate((double)Size2, CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
                return validationResult;

            validationResult = Quantities.Size3Validator.Validate((double)Size3, CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
                return validationResult;

            return base.Validate();
        }

        /// <summary>
        /// Every condition must hold; with destination Size2 and source Size1, only Size2 matches,
        /// and a destination equal to the source matches nothing.
        /// </summary>
        private bool SizeMatchesEquivalencyDestination(Quantities.Field size)
        {
            return SingleRegionContext.Current != null
                && SingleRegionContext.Current.BusinessUnit != null
                && SingleRegionContext.Current.BusinessUnit.UseEquivalencies
                && SingleRegionContext.Current.BusinessUnit.UseLineItems
                && SingleRegionContext.Current.Region.UseLineItemsToCalculateOrderSizes
                && SingleRegionContext.Current.BusinessUnit.EquivalencyDestinationSize == size
                && SingleRegionContext.Current.BusinessUnit.EquivalencySourceSize != size;
        }
    }
}
