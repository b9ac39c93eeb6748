/*
 * Gives each stop number format used by SendOrdersParameters its caption text and exposes a
 * string-keyed dictionary of the formats.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class SendOrdersParametersStopNumberFormatExtensions
    {
        public static string ToLocalizedString( this SendOrdersParameters.StopNumberFormat self )
        {
            switch ( self )
            {
                case SendOrdersParameters.StopNumberFormat.Stop:
                    return ProjectResources.StopNumberFormatStopCaption;

                case SendOrdersParameters.StopNumberFormat.Order:
                    return ProjectResources.StopNumberFormatOrderCaption;

                case SendOrdersParameters.StopNumberFormat.Location:
                    return ProjectResources.StopNumberFormatLocationCaption;

                // Only Stop, Order and Location have captions; anything else returns the unknown
                // caption.
                default:
                    return ProjectResources.UnknownCaption;
            }
        }

        /// <summary>
        /// EnumeratorTool builds this again each time the property is read.
        /// </summary>
        public static Dictionary<string, SendOrdersParameters.StopNumberFormat> StopNumberFormatCollection => EnumeratorTool.GetEnumeratorDictionary<SendOrdersParameters.StopNumberFormat>();
    }
}
