/*
 * Splits a postal code into a fixed-width base part and an optional fixed-width detail part after
 * dropping spaces and hyphens, left-padding short codes with zeros and passing wildcard patterns
 * through unchanged. The two widths are set once in the constructor and drive every length check,
 * while the two IPostalCodeInfo properties are only carried along.
 */
using System;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Base.Regional
{
    [Serializable]
    public class FixedBaseFixedDetailPostalCodeInfo : IPostalCodeInfo
    {
        public FixedBaseFixedDetailPostalCodeInfo(int basePostalCodeWidth, int detailPostalCodeWidth, bool hasDetailPostalCodesOnArcs,
            int fuzzyMatchPostalCodeWidth)
        {
            BasePostalCodeWidth = basePostalCodeWidth;
            DetailPostalCodeWidth = detailPostalCodeWidth;
            HasDetailPostalCodesOnArcs = hasDetailPostalCodesOnArcs;
            FuzzyMatchPostalCodeWidth = fuzzyMatchPostalCodeWidth;
        }

        internal readonly int BasePostalCodeWidth;
        internal readonly int DetailPostalCodeWidth;

        public bool TryParsePostalCode(string fullPostalCode, out string basePostalCode, out string detailPostalCode)
        {
            basePostalCode = string.Empty;
            detailPostalCode = string.Empty;

            // Separators go first, so "12345-6789" becomes "123456789", which with widths 5 and 4
            // splits into "12345" and "6789".
            string postalCodeWithoutSpaceAndHyphen = fullPostalCode.RemoveChars(' ', '-');

            // Empty input skips this branch and, with nonzero widths, ends in false; a short code
            // such as "123" with base width 5 is padded to "00123".
            if ((postalCodeWithoutSpaceAndHyphen != string.Empty) &&
                (postalCodeWithoutSpaceAndHyphen.Length < BasePostalCodeWidth)) 
            {
                // A code with an asterisk is returned as the base without padding, so a pattern
                // like "12*" keeps its length.
                if (postalCodeWithoutSpaceAndHyphen.Contains("*"))
                {
                    basePostalCode = postalCodeWithoutSpaceAndHyphen;
                    return true;
                }

                basePostalCode = postalCodeWithoutSpaceAndHyphen;
                while (basePostalCode.Length < BasePostalCodeWidth)
                {
                    basePostalCode = basePostalCode.Insert(0, "0");
                }
                return true;
            }

            if (postalCodeWithoutSpaceAndHyphen.Length == BasePostalCodeWidth)
            {
                basePostalCode = postalCodeWithoutSpaceAndHyphen;
                return true;
            }

            if (postalCodeWithoutSpaceAndHyphen.Length == BasePostalCodeWidth + DetailPostalCodeWidth)
            {
                basePostalCode = postalCodeWithoutSpaceAndHyphen.Substring(0, BasePostalCodeWidth);
                detailPostalCode = postalCodeWithoutSpaceAndHyphen.Substring(BasePostalCodeWidth, DetailPostalCodeWidth);
                return true;
            }

            // Any other length, between the two widths or beyond their sum, fails with both
            // outputs still empty.
            return false;
        }

        #region IPostalCodeInfo Members

        public bool HasDetailPostalCodesOnArcs { get; set; }

        public int FuzzyMatchPostalCodeWidth { get; set; }

        #endregion
    }
}
