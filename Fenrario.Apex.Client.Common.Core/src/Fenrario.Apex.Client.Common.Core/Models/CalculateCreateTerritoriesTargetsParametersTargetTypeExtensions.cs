/*
 * Maps each territory-creation target type to caption text and exposes the target types as a
 * string-keyed dictionary built by EnumeratorTool.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class CalculateCreateTerritoriesTargetsParametersTargetTypeExtensions
    {
        /// <summary>
        /// Fixed target kinds take their caption from ProjectResources; the three quantity kinds
        /// read BusinessUnitAliasTool instead, so their text comes from that tool rather than from
        /// a resource string.
        /// </summary>
        public static string ToLocalizedString( this CalculateCreateTerritoriesTargetsParameters.TargetType self )
        {
            switch ( self )
            {
                case CalculateCreateTerritoriesTargetsParameters.TargetType.NumberOfTerritories:
                    return ProjectResources.TargetTypesNumberOfTerritoriesCaption;
                case CalculateCreateTerritoriesTargetsParameters.TargetType.NumberOfOrders:
                    return ProjectResources.TargetTypesNumberOfOrdersCaption;
                case CalculateCreateTerritoriesTargetsParameters.TargetType.NumberOfStops:
                    return ProjectResources.TargetTypesNumberOfStopsCaption;
                case CalculateCreateTerritoriesTargetsParameters.TargetType.ServiceTime:
                    return ProjectResources.TargetTypesServiceTimeCaption;
                case CalculateCreateTerritoriesTargetsParameters.TargetType.QuantitySize1:
                    return BusinessUnitAliasTool.Size1;
                case CalculateCreateTerritoriesTargetsParameters.TargetType.QuantitySize2:
                    return BusinessUnitAliasTool.Size2;
                case CalculateCreateTerritoriesTargetsParameters.TargetType.QuantitySize3:
                    return BusinessUnitAliasTool.Size3;
                // A value with no case, such as an integer cast to the enum, gets the generic
                // unknown caption instead of an exception.
                default:
                    return ProjectResources.UnknownCaption;
            }
        }

        /// <summary>
        /// This property is expression-bodied, so EnumeratorTool is called again on every read;
        /// hold the result locally when reading it in a loop.
        /// </summary>
        public static Dictionary<string, CalculateCreateTerritoriesTargetsParameters.TargetType> TargetTypesDictionary => EnumeratorTool.GetEnumeratorDictionary<CalculateCreateTerritoriesTargetsParameters.TargetType>();
    }
}
