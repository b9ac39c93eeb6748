using System.Linq;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Base.Regional
{
    /// <summary>
    ///     Decribes a standard detail postal code, e.g. Canada's postal codes or Britain's.
    /// </summary>
    [System.Serializable]
    public class VariableBaseFixedDetailPostalCodeInfo : IPostalCodeInfo
    {
        /// <summary>
        /// All three widths are fixed at construction, and every parse rule compares lengths
        /// against them.
        /// </summary>
        internal readonly int MinBasePostalCodeWidth;

        internal readonly int MaxBasePostalCodeWidth;

        internal readonly int DetailPostalCodeWidth;

        /// <summary>
        ///     Create a new instance to desccribe a detail postal code.
        /// </summary>
        /// <param name="minBasePostalCodeWidth">is the minimum number of characters to define the base postal code.</param>
        /// <param name="maxBasePostalCodeWidth">is the maximum number of characters to define the base postal code.</param>
        /// <param name="detailPostalCodeWidth">is the number of characters to define the detail postal code.</param>
        /// <param name="hasDetailPostalCodesOnArcs"><c>true</c> when the geodatabase contains detail postal codes.</param>
        /// <param name="fuzzyMatchPostalCodeWidth">
        ///     is the minimum size of the postal code used when the complete code did not match in a call to <see cref="PostalCodeIndex{TLocation}.FindBestMatch"/>.
        /// </param>
        public VariableBaseFixedDetailPostalCodeInfo(int minBasePostalCodeWidth, int maxBasePostalCodeWidth, int detailPostalCodeWidth, bool hasDetailPostalCodesOnArcs, int fuzzyMatchPostalCodeWidth)
        {
            MinBasePostalCodeWidth = minBasePostalCodeWidth;
            MaxBasePostalCodeWidth = maxBasePostalCodeWidth;
            DetailPostalCodeWidth = detailPostalCodeWidth;
            HasDetailPostalCodesOnArcs = hasDetailPostalCodesOnArcs;
            FuzzyMatchPostalCodeWidth = fuzzyMatchPostalCodeWidth;
        }

        /// <summary>
        ///     Tries to parse the base and detail postal code from the postal code.
        /// </summary>
        /// <param name="fullPostalCode">The postal code to work on.</param>
        /// <param name="basePostalCode">
        ///     is an out parameter to receive the base postalcode if any could be parsed.  
        ///     If none could be parsed, this is an empty string.
        /// </param>
        /// <param name="detailPostalCode">
        ///     is an out parameter to receive the detail postalcode if any could be parsed.  
        ///     If none could be parsed, this is an empty string.
        /// </param>
        /// <returns><c>true</c> if a valid postal code was detected.</returns>
        public bool TryParsePostalCode(string fullPostalCode, out string basePostalCode, out string detailPostalCode)
        {
            basePostalCode = string.Empty;
            detailPostalCode = string.Empty;

            // A lone "*" passes through as the base, with no detail, before any width check.
            if (fullPostalCode == "*")
            {
                basePostalCode = fullPostalCode;
                return true;
            }
            // A null input reaches Length here and throws, so callers must pass a string.
            if (fullPostalCode == string.Empty || (fullPostalCode.Length < MinBasePostalCodeWidth))
            {
                return false;
            }
            
            //pre-trivial enough: postalcode is exactly as expected.
            if ((fullPostalCode.Length >= MinBasePostalCodeWidth) && (fullPostalCode.Length <= MaxBasePostalCodeWidth))
            {
                basePostalCode = fullPostalCode;
                return true;
            }

            //not that trivial then... but lots of formats with our without detail postal code... not always blank or hypen-delimited.
            if (DetailPostalCodeWidth > 0)
            {
                //with detail postal code..
                string[] splittedCode = null;
                // A space takes precedence over a hyphen. A code holding both is split on spaces
                // only.
                if (fullPostalCode.Contains(" "))
                {
                    splittedCode = fullPostalCode.Split(new char[] { ' ' }).ToArray();
                }
                else if (fullPostalCode.Contains('-'))
                {
                    splittedCode = fullPostalCode.Split(new char[] { '-' }).ToArray();
                }
                // Exactly two parts are required. Otherwise the code falls through to separator
                // removal below.
                if (splittedCode != null && splittedCode.Count() == 2)
                {
                    if (splittedCode[0].Length >= MinBasePostalCodeWidth && splittedCode[0].Length <= MaxBasePostalCodeWidth)
                    {
                        basePostalCode = splittedCode[0];

                        // A detail of the wrong width is dropped, but the base is still accepted
                        // and true returned.
                        if (splittedCode[1].Length == DetailPostalCodeWidth)
                        {
                            detailPostalCode = splittedCode[1];
                        }

                        return true;
                    }
                }
            }

            //maybe they have some whitespace still?
            fullPostalCode = fullPostalCode.RemoveChars(new[] { ' ', '-' });

            //or, is the base postal code still a little bit off, but we can extrapolate it from there..
            if (fullPostalCode.Length <= MaxBasePostalCodeWidth + DetailPostalCodeWidth)
            {
                //extrapolate
                var basePostalCodeLength = (fullPostalCode.Length - DetailPostalCodeWidth);
                // With widths 3, 4 and 3, "ABC123" gives base "ABC" and detail "123". "AB123"
                // leaves a base of 2 and fails.
                if (basePostalCodeLength < MinBasePostalCodeWidth)
                {
                    return false;
                }
                basePostalCode = fullPostalCode.Substring(0, basePostalCodeLength);
                detailPostalCode = fullPostalCode.Substring(basePostalCodeLength, DetailPostalCodeWidth);
                return true;
            }
            
            //maybe just a matter of the string is longer than the defined max..
            if (fullPostalCode.Length > MinBasePostalCodeWidth)
            {
                // Overlong input keeps only the first MinBasePostalCodeWidth characters. With
                // widths 3, 4 and 3, "ABCDEFGH" gives base "ABC" and an empty detail.
                basePostalCode = fullPostalCode.Substring(0, MinBasePostalCodeWidth);
                return true;
            }
            return false;
        }

        /// <summary>
        ///     Indicates whether or not detail postal codes are present on arcs/streets.
        /// </summary>
        public bool HasDetailPostalCodesOnArcs { get; set; }

        /// <summary>
        ///     Gets the minimum postal code matching size used for fuzzy matching.
        /// </summary>
        public int FuzzyMatchPostalCodeWidth { get; set; }
    }
}
