/*
 * Turns AccessoryState values into localized display text and exposes the enum as a dictionary
 * keyed by string. Only VoltageHigh and VoltageLow have resource text.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class AccessoryStateExtensions
    {
        /// <summary>
        /// Any value other than VoltageHigh or VoltageLow returns null, not an empty string, so
        /// callers must check for null before display.
        /// </summary>
        public static string ToLocalizedString(this AccessoryState self)
        {
            switch (self)
            {
                case AccessoryState.VoltageHigh:
                    return ProjectResources.VoltageHigh;
                case AccessoryState.VoltageLow:
                    return ProjectResources.VoltageLow;
                default:
                    return null;
            }
        }

        public static Dictionary<string, AccessoryState> AccessoryStateCollection
        {
            get
            {
                // The property builds no cache of its own and calls EnumeratorTool on every read.
                return EnumeratorTool.GetEnumeratorDictionary<AccessoryState>(false, false, false);
            }
        }
    }
}
