/*
 * Gives each equipment classification its caption text and exposes a string-keyed dictionary of
 * the classifications built by EnumeratorTool.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class EquipmentClassificationExtensions
    {
        /// <summary>
        /// Every named classification, None included, has its own resource caption rather than an
        /// empty string.
        /// </summary>
        public static string ToLocalizedString( this EquipmentClassification self )
        {
            switch ( self )
            {
                case EquipmentClassification.None:
                    return ProjectResources.EquipmentClassificationNoneCaption;

                case EquipmentClassification.Car:
                    return ProjectResources.EquipmentClassificationCarCaption;

                case EquipmentClassification.Van:
                    return ProjectResources.EquipmentClassificationVanCaption;

                case EquipmentClassification.Pickup:
                    return ProjectResources.EquipmentClassificationPickupCaption;

                case EquipmentClassification.WalkIn:
                    return ProjectResources.EquipmentClassificationWalkInCaption;

                case EquipmentClassification.StraightTruck:
                    return ProjectResources.EquipmentClassificationStraightTruckCaption;

                case EquipmentClassification.Tractor:
                    return ProjectResources.EquipmentClassificationTractorCaption;

                // Values with no case get the generic unknown caption.
                default:
                    return ProjectResources.UnknownCaption;
            }
        }

        /// <summary>
        /// Unlike the parameterless calls in the other files here, this passes the flags false,
        /// true, false to EnumeratorTool, so check that tool before changing them. The dictionary
        /// is rebuilt on each read.
        /// </summary>
        public static Dictionary<string, EquipmentClassification> ClassificationCollection => EnumeratorTool.GetEnumeratorDictionary<EquipmentClassification>( false, true, false );
    }
}
