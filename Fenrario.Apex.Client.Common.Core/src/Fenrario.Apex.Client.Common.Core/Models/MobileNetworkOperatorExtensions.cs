/*
 * Gives mobile network operator values a localized caption and exposes a name-to-value dictionary
 * of the enumeration for selection lists. Values without a case fall back to a generic unknown
 * caption.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class MobileNetworkOperatorExtensions
    {
        /// <summary>
        /// None has its own caption, separate from the unknown caption that the default branch
        /// returns for values with no case.
        /// </summary>
        public static string ToLocalizedString(this MobileNetworkOperator self)
        {
            switch (self)
            {
                case MobileNetworkOperator.Sprint:
                    return ProjectResources.MobileNetworkOperatorSprintCaption;
                case MobileNetworkOperator.Verizon:
                    return ProjectResources.MobileNetworkOperatorVerizonCaption;
                case MobileNetworkOperator.ATT:
                    return ProjectResources.MobileNetworkOperatorATTCaption;
                case MobileNetworkOperator.TMobile:
                    return ProjectResources.MobileNetworkOperatorTMobileCaption;
                case MobileNetworkOperator.BellCanada:
                    return ProjectResources.MobileNetworkOperatorBellCanadaCaption;
                case MobileNetworkOperator.Telus:
                    return ProjectResources.MobileNetworkOperatorTelusCaption;
                case MobileNetworkOperator.Rogers:
                    return ProjectResources.MobileNetworkOperatorRogersCaption;
                case MobileNetworkOperator.None:
                    return ProjectResources.MobileNetworkOperatorNoneCaption;
                default:
                    return ProjectResources.UnknownCaption;
            }
        }

        /// <summary>
        /// The shared enumerator helper is called with the arguments false and true on every
        /// access. The property itself keeps no cached copy, so each read gets whatever the helper
        /// returns at that moment.
        /// </summary>
        public static Dictionary<string, MobileNetworkOperator> MobileNetworkOperatorCollection
        {
            get { return EnumeratorTool.GetEnumeratorDictionary<MobileNetworkOperator>(false, true); }
        }
    }
}
