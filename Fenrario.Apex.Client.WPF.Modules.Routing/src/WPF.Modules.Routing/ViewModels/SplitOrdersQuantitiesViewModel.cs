using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.ViewModels {
    /// <summary>
    /// A view model that wraps a Quantities value and supports MVVM.
    /// </summary>
    public class SplitOrdersQuantitiesViewModel
        : EditableViewModel {

        private decimal _size1;
		private decimal _size2;
		private decimal _size3;

		/// <summary>
		/// Gets or sets the first size.
		/// </summary>
		public decimal Size1 {
			get => _size1;
            set {
                // Equal values are skipped so that no redundant change notification is raised.
                if (this._size1 != value) {
                    this._size1 = value;
                    this.OnPropertyChanged("Size1");
                }
            }
        }

		/// <summary>
		/// Gets or sets the second size.
		/// </summary>
		public decimal Size2 {
			get => _size2;
            set {
                if (this._size2 != value) {
                    this._size2 = value;
                    this.OnPropertyChanged("Size2");
                }
            }
        }

		/// <summary>
		/// Gets or sets the third size.
		/// </summary>
		public decimal Size3 {
			get => _size3;
            set {
                if (this._size3 != value) {
                    this._size3 = value;
                    this.OnPropertyChanged("Size3");
                }
            }
        }

        /// <summary>
        /// Indicates if Size1 is not the equivalency destination.
        /// </summary>
        public bool Size1IsNotEquivalencyDestination {
            get => !(this.SizeMatchesEquivalencyDestination(Quantities.Field.Size1));
        }

        /// <summary>
        /// Indicates if Size2 is not the equivalency destination.
        /// </summary>
        public bool Size2IsNotEquivalencyDestination {
            get => !(this.SizeMatchesEquivalencyDestination(Quantities.Field.Size2));
        }

        /// <summary>
        /// Indicates if Size3 is not the equivalency destination.
        /// </summary>
        public bool Size3IsNotEquivalencyDestination {
            get => !(this.SizeMatchesEquivalencyDestination(Quantities.Field.Size3));
        }

        /// <summary>
        /// Populates this instance of a <see cref="SplitOrdersQuantitiesViewModel"/>
        /// from the provided <see cref="Quantities"/>.
        /// </summary>
        public void Populate(Quantities item) {
            if (item == null) {
                // A null source resets every size to zero instead of throwing.
                Size1 = decimal.Zero;
                Size2 = decimal.Zero;
                Size3 = decimal.Zero;
            } else {
                // The double-to-decimal cast throws OverflowException for NaN, infinity or values
                // outside the decimal range.
                Size1 = (decimal)item.Size1;
                Size2 = (decimal)item.Size2;
                Size3 = (decimal)item.Size3;
            }
            // Cleared after the setters, so values just loaded count as saved.
            this.HasUnsavedChanges = false;
        }

        /// <summary>
        /// Updates the target <see cref="Quantities"/> with this
        ///  instance's values.
        /// </summary>
        public void PrepareItem(ref Quantities item) {
            // item must be non-null. The decimal-to-double conversion can round values that have
            // many significant digits.
            item.Size1 = (double)Size1;
            item.Size2 = (double)Size2;
            item.Size3 = (double)Size3;
            this.HasUnsavedChanges = false;
        }

        #region operator + (addition) overloads

        /// <summary>
        /// Defines the operator '+' (add) for a
        /// <see cref="SplitOrdersQuantitiesViewModel"/> and a <see cref="Quantities"/>.
        /// </summary>
        public static SplitOrdersQuantitiesViewModel operator +(SplitOrdersQuantitiesViewModel q1, Quantities q2) {
            if (q2 == null) {
                return q1;
            }

            // Mutates and returns the same q1 instance rather than a new one, so every binding to
            // q1 is notified of each changed size. A null q2 returns q1 untouched.
            q1.Size1 += (decimal)q2.Size1;
            q1.Size2 += (decimal)q2.Size2;
            q1.Size3 += (decimal)q2.Size3;
            return q1;
        }

        /// <summary>
        /// Defines the operator '-' (subract) for a
        /// <see cref="SplitOrdersQuantitiesViewModel"/> and a <see cref="Quantities"/>.
        /// </summary>
        public static SplitOrdersQuantitiesViewModel operator -(SplitOrdersQuantitiesViewModel q1, Quantities q2) {
            if (q2 == null) {
                return q1;
            }

            // Subtracts in place like the '+' operator. Sizes may go negative here; only Validate
            // checks them.
            q1.Size1 -= (decimal)q2.Size1;
            q1.Size2 -= (decimal)q2.Size2;
            q1.Size3 -= (decimal)q2.Size3;
            return q1;
        }

        #endregion

        public override ValidationResult Validate() {
            ValidationResult validationResult;

            //Validate Size 1
            validationResult = Quantities.Size1Validator.Validate((double)Size1, System.Globalization.CultureInfo.CurrentUICulture);
            // Stops at the first failing size, in the order Size1, Size2, Size3, so only one error
            // is reported at a time.
            if (!validationResult.IsValid)
                return validationResult;

             //Validate Size 2
            validationResult = Quantities.Size2Validator.Validate((double)Size2, System.Globalization.CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
                return validationResult;

             //Validate Size 3
            validationResult = Quantities.Size3Validator.Validate((double)Size3, System.Globalization.CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
                return validationResult;

            // Base validation runs only when all three sizes pass.
            return base.Validate();
        }

        /// <summary>
        /// Indicates if the equivalency destination matches the input size.
        /// </summary>
        private bool SizeMatchesEquivalencyDestination(Quantities.Field size) {
            // All conditions must hold, checked left to right so that the null checks guard the
            // later member reads. If any fails, no field is the destination and all three
            // Size*IsNotEquivalencyDestination properties return true.
            return (SingleRegionContext.Current != null
                   && SingleRegionContext.Current.BusinessUnit != null
                   && SingleRegionContext.Current.BusinessUnit.UseEquivalencies
                   && SingleRegionContext.Current.BusinessUnit.UseLineItems
                   && SingleRegionContext.Current.Region.UseLineItemsToCalculateOrderSizes
                   && SingleRegionContext.Current.BusinessUnit.EquivalencyDestinationSize == size);
        }
    }
}
