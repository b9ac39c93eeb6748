/*
 * Carries three numeric size measures that can be read or written by Field through the indexer,
 * with PrimarySize choosing one of them from the current business unit setting. ValidateQuantities
 * checks, field by field, that planned amounts balance against actual, short, damaged and over
 * amounts within a precision tolerance. It consults region settings to choose the fields and to
 * skip zero plans. The type also offers lexicographic ordering, component-wise addition, a copy
 * constructor and static per-size validation rules.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DataContract(Name = "Quantities", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class Quantities : DataTransferObject, IComparable
    {
        [DataMember]
        public double Size1 { get; set; }

        [DataMember]
        public double Size2 { get; set; }

        [DataMember]
        public double Size3 { get; set; }

        public Quantities()
        {
        }

        // Copy Constructor
        public Quantities(Quantities quantities)
        {
            this.Size1 = quantities.Size1;
            this.Size2 = quantities.Size2;
            this.Size3 = quantities.Size3;
        }

        public bool HasValue()
        {
            // True when any size is strictly positive; sizes that are all zero or negative count
            // as no value.
            return Size1 > 0 || Size2 > 0 || Size3 > 0;
        }

        public static bool ValidateQuantities(Quantities plannedQuantities, Quantities actualQuantities,
                                              Quantities overQuantities, Quantities shortQuantities,
                                              Quantities damagedQuantities, int digitsOfPrecision)
        {
            // In ratio mode only the business unit's actuals field is checked; otherwise all three
            // Field members are.
            var fieldsToValidate = SingleRegionContext.Current.Region.MobileDevice.EnableRatioMode
                                       ? new[] { SingleRegionContext.Current.BusinessUnit.UnitOfWorkerActuals }
                                       : ((Field[])Enum.GetValues(typeof(Field)));

            foreach (Field field in fieldsToValidate)
            {
                // The cast from double to decimal throws OverflowException for NaN, infinity or
                // values beyond decimal's range.
                decimal planned = (decimal)plannedQuantities[field];
                //Handle different digits of precision.
                decimal epsilon = (decimal)Math.Pow(10, digitsOfPrecision * (-1));
                //Planned amount is zero and such criteria is used for validation. 
                if(SingleRegionContext.Current.Region.MobileDevice.IgnoreQuantityValidationIfZeroPlanned &&
                   planned < epsilon)
                {
                    // Skipped fields also include negative planned amounts, since any value below
                    // epsilon qualifies.
                    continue;
                }
                decimal actual = (decimal)actualQuantities[field];
                decimal over = (decimal)overQuantities[field];
                decimal damaged = (decimal)damagedQuantities[field];
                decimal @short = (decimal)shortQuantities[field];
                // Planned must equal actual + short + damaged - over within epsilon. With planned
                // 10, actual 8, short 1, damaged 2 and over 1 the sum is 10, so the field passes;
                // a difference of epsilon or more fails the whole check at once.
                if (Math.Abs(planned - (actual + @short + damaged - over)) >= epsilon)
                {
                    return false;
                }
            }
            return true;
        }

        public void ZeroFields()
        {
            this.Size1 = 0;
            this.Size2 = 0;
            this.Size3 = 0;
        }

        public double[] ToArray()
        {
            return new[] { this.Size1, this.Size2, this.Size3 };
        }

        public double this[Field sizeField]
        {
            get
            {
                // A value outside Size1 to Size3, which is possible by casting an integer to
                // Field, throws ArgumentException in both the getter and the setter.
                switch (sizeField)
                {
                    case Field.Size1:
                        return this.Size1;
                    case Field.Size2:
                        return this.Size2;
                    case Field.Size3:
                        return this.Size3;
                    default:
                        throw new ArgumentException("Unknown Size Field: " + sizeField);
                }
            }
            set
            {
                switch (sizeField)
                {
                    case Field.Size1:
                        this.Size1 = value;
                        break;
                    case Field.Size2:
                        this.Size2 = value;
                        break;
                    case Field.Size3:
                        this.Size3 = value;
                        break;
                    default:
                        throw new ArgumentException("Unknown Size Field: " + sizeField);
                }
            }
        }

        public double PrimarySize
        {
            // Which size is primary depends on the current business unit, so the same object can
            // report different primary sizes under different contexts.
            get { return this[SingleRegionContext.Current.BusinessUnit.UnitOfWorkerActuals]; }
            set { this[SingleRegionContext.Current.BusinessUnit.UnitOfWorkerActuals] = value; }
        }

        // IComparable implementation
        #region IComparable Members
        public int CompareTo(object obj)
        {
            Quantities other = obj as Quantities;
            if (other == null)
            {
                throw new ArgumentException("Object is not a Quantities");
            }
            // Compares Size1, then Size2, then Size3 and returns the first non-zero result; a null
            // or non-Quantities argument throws.
            var result = this.Size1.CompareTo(other.Size1);
            if (result != 0)
            {
                return result;
            }
            result = this.Size2.CompareTo(other.Size2);
            if (result != 0)
            {
                return result;
            }
            return this.Size3.CompareTo(other.Size3);
        }
        #endregion

        public static Quantities operator +(Quantities item1, Quantities item2)
        {
            // Adds component-wise into a new object and leaves both operands unchanged.
            return new Quantities
                       {
                           Size1 = item1.Size1 + item2.Size1,
                           Size2 = item1.Size2 + item2.Size2,
                           Size3 = item1.Size3 + item2.Size3
                       };
        }

        /// <summary>
        /// Each static rule validates the size whose alias comes from BusinessUnitAliasTool, read
        /// once when the type is first initialized.
        /// </summary>
        public static QuantitiesValidationRule Size1Validator = new QuantitiesValidationRule
                                                                    {
                                                                        ValidatedProperty = BusinessUnitAliasTool.StrategicSize1Alias
                                                                    };

        public static QuantitiesValidationRule Size2Validator =
            new QuantitiesValidationRule
                {
                    ValidatedProperty = BusinessUnitAliasTool.StrategicSize2Alias
                };

        public static QuantitiesValidationRule Size3Validator =
            new QuantitiesValidationRule
                {
                    ValidatedProperty = BusinessUnitAliasTool.StrategicSize3Alias,
                };

        public static readonly Field FieldSize1 = Field.Size1;
        public static readonly Field FieldSize2 = Field.Size2;
        public static readonly Field FieldSize3 = Field.Size3;

        /// <summary>
        /// The members are 0 to 2, and they are the only values the indexer accepts.
        /// </summary>
        [DataContract(Name = "Quantities.Field", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public enum Field
        {
            [EnumMember]
            Size1 = 0,
            [EnumMember]
            Size2 = 1,
            [EnumMember]
            Size3 = 2,
        }
    }
}
