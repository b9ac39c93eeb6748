/*
 * Editable view model holding three size quantities as decimals for a Quantities model item, which
 * stores them as doubles. Populate loads from a model, using zeros when it is null, and
 * PrepareItem writes the values back; both clear the unsaved-changes flag. The indexer and the +
 * and - operators reach the sizes by field or add and subtract a model's sizes. Validate checks
 * each size against the model's validators in order. The three equivalency flags read the current
 * single-region context.
 */
using System;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Quantities = Fenrario.Apex.Client.Common.Core.Models.Quantities;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    public class QuantitiesViewModel : EditableViewModel
    {
        #region fields

        /// <summary>
        /// Conversions from double in Populate, the indexer and the operators use an explicit
        /// decimal cast, which throws OverflowException for NaN, infinity or magnitudes beyond
        /// decimal's range.
        /// </summary>
        private decimal _size1;
        private decimal _size2;
        private decimal _size3;

        #endregion

        #region properties

        public decimal Size1
        {
            get { return _size1; }
            set
            {
                // Change notification is raised only when the value really differs, so assigning
                // the same number is silent.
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

        /// <summary>
        /// With destination Size2 and every context condition met, this is true,
        /// Size2IsNotEquivalencyDestination is false, and Size3IsNotEquivalencyDestination is true;
        /// if any condition fails, all three are true.
        /// </summary>
        public bool Size1IsNotEquivalencyDestination
        {
            get { return !SizeMatchesEquivalencyDestination(Quantities.Field.Size1); }
        }

        public bool Size2IsNotEquivalencyDestination
        {
            get { return !SizeMatchesEquivalencyDestination(Quantities.Field.Size2); }
        }

        public bool Size3IsNotEquivalencyDestination
        {
            get { return !SizeMatchesEquivalencyDestination(Quantities.Field.Size3); }
        }

        /// <summary>
        /// The setter goes through the Size properties, so change notification still fires. Any
        /// field other than the three sizes throws ArgumentException.
        /// </summary>
        public double this[Quantities.Field sizeField]
        {
            get
            {
                switch (sizeField)
                {
                    case Quantities.Field.Size1:
                        return (double)Size1;
                    case Quantities.Field.Size2:
                        return (double)Size2;
                    case Quantities.Field.Size3:
                        return (double)Size3;
                    default:
                        throw new ArgumentException("Unknown Size Field: " + sizeField.ToString());
                }
            }
            set
            {
                switch (sizeField)
                {
                    case Quantities.Field.Size1:
                        this.Size1 = (decimal)value;
                        break;
                    case Quantities.Field.Size2:
                        this.Size2 = (decimal)value;
                        break;
                    case Quantities.Field.Size3:
                        this.Size3 = (decimal)value;
                        break;
                    default:
                        throw new ArgumentException("Unknown Size Field: " + sizeField.ToString());
                }
            }
        }

        #endregion


        #region public methods

        /// <summary>
        /// HasUnsavedChanges is cleared after the assignments, so freshly loaded values count as
        /// saved.
        /// </summary>
        public void Populate(Quantities item)
        {
            if (item == null)
            {
                this.Size1 = 0M;
                this.Size2 = 0M;
                this.Size3 = 0M;
            }
            else
            {
                this.Size1 = (decimal)item.Size1;
                this.Size2 = (decimal)item.Size2;
                this.Size3 = (decimal)item.Size3;
            }

            HasUnsavedChanges = false;
        }
        /// <summary>
        /// The item's properties are written directly, so item must not be null.
        /// </summary>
        public void PrepareItem(ref Quantities item)
        {
            item.Size1 = (double)this.Size1;
            item.Size2 = (double)this.Size2;
            item.Size3 = (double)this.Size3;

            HasUnsavedChanges = false;
        }

        #endregion

        #region public operators

        /// <summary>
        /// Mutates q1 in place and returns the same instance, so b = a + q also changes a. Example:
        /// Size1 5 plus q2.Size1 2.5 gives 7.5. A null q2 leaves q1 unchanged.
        /// </summary>
        public static QuantitiesViewModel operator +(QuantitiesViewModel q1, Quantities q2)
        {
            if (q2 == null)
            {
                return q1;
            }

            q1.Size1 += (decimal)q2.Size1;
            q1.Size2 += (decimal)q2.Size2;
            q1.Size3 += (decimal)q2.Size3;

            return q1;
        }

        /// <summary>
        /// No clamping is applied: Size1 1 minus 3 becomes -2.
        /// </summary>
        public static QuantitiesViewModel operator -(QuantitiesViewModel q1, Quantities q2)
        {
            if (q2 == null)
            {
                return q1;
            }

            q1.Size1 -= (decimal)q2.Size1;
            q1.Size2 -= (decimal)q2.Size2;
            q1.Size3 -= (decimal)q2.Size3;

            return q1;
        }

        #endregion

        #region validation

        /// <summary>
        /// Apply our validation rules
        /// </summary>
        public override ValidationResult Validate()
        {
            // validate Size 1
            var result = Quantities.Size1Validator.Validate((double)this.Size1, System.Globalization.CultureInfo.CurrentUICulture);
            // The first failing size is returned at once, so a Size3 error is not reported while
            // Size1 or Size2 is invalid, and base validation runs only when all three pass.
            if (result.IsValid == false)
            {
                return result;
            }

            // validate Size 2
            result = Quantities.Size2Validator.Validate((double)this.Size2, System.Globalization.CultureInfo.CurrentUICulture);
            if (result.IsValid == false)
            {
                return result;
            }

            // validate Size 3
            result = Quantities.Size3Validator.Validate((double)this.Size3, System.Globalization.CultureInfo.CurrentUICulture);
            if (result.IsValid == false)
            {
                return result;
            }

            // run standard validation
            return base.Validate();
        }

        #endregion


        /// <summary>
        /// Unlike Populate(null), this leaves HasUnsavedChanges untouched.
        /// </summary>
        public void ZeroFields()
        {
            Size1 = 0M;
            Size2 = 0M;
            Size3 = 0M;
        }

        #region private methods

        /// <summary>
        /// Every condition must hold; an unconfigured context or any disabled feature flag yields
        /// false.
        /// </summary>
        private bool SizeMatchesEquivalencyDestination(Quantities.Field size)
        {
            return SingleRegionContext.Current != null &&
                SingleRegionContext.Current.BusinessUnit != null &&
                SingleRegionContext.Current.BusinessUnit.UseEquivalencies &&
                SingleRegionContext.Current.BusinessUnit.UseLineItems &&
                SingleRegionContext.Current.Region.UseLineItemsToCalculateOrderSizes &&
                SingleRegionContext.Current.BusinessUnit.EquivalencyDestinationSize == size;
        }
        #endregion
    }
}
