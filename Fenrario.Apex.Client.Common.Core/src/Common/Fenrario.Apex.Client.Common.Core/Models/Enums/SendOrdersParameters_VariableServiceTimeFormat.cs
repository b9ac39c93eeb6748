/*
 * Maps each VariableServiceTimeFormat value to its localized caption from ProjectResources. It
 * also exposes a dictionary from string keys to the enumeration values, which EnumeratorTool
 * builds with all three flags false. The property calls EnumeratorTool again on every read, and
 * neither the switch nor the dictionary uses the other.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extensions that can be applied to the SendOrdersParameters.VariableServiceTimeFormat enumeration.
    /// </summary>
    public static class SendOrdersParametersVariableServiceTimeFormatExtensions
    {
        /// <summary>
        /// Get a localized string that represents the SendOrdersParameters.VariableServiceTimeFormat.
        /// </summary>
        /// <param name="self">The SendOrdersParameters.VariableServiceTimeFormat.</param>
        /// <returns>A localized string that represents the SendOrdersParameters.VariableServiceTimeFormat.</returns>
        public static string ToLocalizedString(this SendOrdersParameters.VariableServiceTimeFormat self) 
        {
            switch (self)
            {
                // Each of the seven named formats returns its own resource caption. The resource
                // property names follow the member names, spelling included, so keep the pair in
                // step when renaming either one.
                case SendOrdersParameters.VariableServiceTimeFormat.Minutes:
                    return ProjectResources.VariableServiceTimeFormatMinutesCaption;
                case SendOrdersParameters.VariableServiceTimeFormat.TenthsofMinutes:
                    return ProjectResources.VariableServiceTimeFormatTenthsofMinutesCaption;
                case SendOrdersParameters.VariableServiceTimeFormat.HundrethsofMinutes:
                    return ProjectResources.VariableServiceTimeFormatHundrethsofMinutesCaption;
                case SendOrdersParameters.VariableServiceTimeFormat.ThousandthsofMinutes:
                    return ProjectResources.VariableServiceTimeFormatThousandthsofMinutesCaption;
                case SendOrdersParameters.VariableServiceTimeFormat.TenThousandthsofMinutes:
                    return ProjectResources.VariableServiceTimeFormatTenThousandthsofMinutesCaption;
                case SendOrdersParameters.VariableServiceTimeFormat.HundredThousandthsofMinutes:
                    return ProjectResources.VariableServiceTimeFormatHundredThousandthsofMinutesCaption;
                case SendOrdersParameters.VariableServiceTimeFormat.MillionthsofMinutes:
                    return ProjectResources.VariableServiceTimeFormatMillionthsofMinutesCaption;
                // Any value with no case here falls back to the shared unknown caption instead of
                // throwing. This covers an integer cast to the enumeration and a member added
                // later without a matching case.
                default:
                    return ProjectResources.UnknownCaption;
            }
        }

        /// <summary>
        /// Gets a Dictionary mapping SendOrdersParameters.VariableServiceTimeFormat string representations to their corresponding enumeration values.
        /// </summary>
        public static Dictionary<string, SendOrdersParameters.VariableServiceTimeFormat> VariableServiceTimeFormatCollection => EnumeratorTool.GetEnumeratorDictionary<SendOrdersParameters.VariableServiceTimeFormat>(false, false, false);
    }
}
