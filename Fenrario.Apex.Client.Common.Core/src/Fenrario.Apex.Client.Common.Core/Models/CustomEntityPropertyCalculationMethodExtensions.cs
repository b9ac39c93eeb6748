/*
 * Turns CustomEntityPropertyCalculationMethod values into display text and into a string-keyed
 * lookup of values. ToLocalizedString picks a caption from ProjectResources for each named member.
 * The collection property delegates to EnumeratorTool. The two members share no state and can be
 * called in any order.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System.Collections.Generic;

    using Fenrario.Apex.Client.Common.Core.Tools;

    public static class CustomEntityPropertyCalculationMethodExtensions
    {
        /// <summary>
        /// Each read calls EnumeratorTool again and returns its dictionary, so a caller that loops
        /// over the collection reads it once per access.
        /// </summary>
        public static Dictionary<string, CustomEntityPropertyCalculationMethod> CustomEntityPropertyCalculationMethodCollection
        {
            get
            {
                return EnumeratorTool.GetEnumeratorDictionary<CustomEntityPropertyCalculationMethod>(true, false, false);
            }
        }

        /// <summary>
        /// Each case returns a fixed resource caption. A value with no matching case, such as an
        /// integer cast to the enum, reaches the default branch and returns UnknownCaption instead
        /// of throwing.
        /// </summary>
        public static string ToLocalizedString(this CustomEntityPropertyCalculationMethod self)
        {
            switch (self)
            {
                // None uses the shared NoneCaption rather than a caption specific to calculation
                // methods.
                case CustomEntityPropertyCalculationMethod.None:
                    {
                        return Resources.ProjectResources.NoneCaption;
                    }

                case CustomEntityPropertyCalculationMethod.Sum:
                    {
                        return Resources.ProjectResources.CustomEntityPropertyCalculationMethodSumCaption;
                    }
                case CustomEntityPropertyCalculationMethod.Count:
                    {
                        return Resources.ProjectResources.CustomEntityPropertyCalculationMethodCountCaption;
                    }
                case CustomEntityPropertyCalculationMethod.Concatenate:
                    {
                        return Resources.ProjectResources.CustomEntityPropertyCalculationMethodConcatenateCaption;
                    }
                case CustomEntityPropertyCalculationMethod.DistinctCount:
                    {
                        return Resources.ProjectResources.CustomEntityPropertyCalculationMethodDistinctCountCaption;
                    }
                case CustomEntityPropertyCalculationMethod.DistinctConcatenate:
                    {
                        return Resources.ProjectResources.CustomEntityPropertyCalculationMethodDistinctConcatenateCaption;
                    }
                default:
                    {
                        return Resources.ProjectResources.UnknownCaption;
                    }
            }
        }
    }
}
