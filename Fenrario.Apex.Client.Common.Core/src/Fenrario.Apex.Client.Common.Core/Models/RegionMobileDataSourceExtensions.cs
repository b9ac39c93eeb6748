/*
 * Turns a region's mobile data source into two kinds of text, a general caption and an
 * arrival/departure source caption, and exposes a string-keyed dictionary for each.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class RegionMobileDataSourceExtensions
    {
        public static string ToLocalizedString( this Region.MobileDataSource self )
        {
            switch ( self )
            {
                case Region.MobileDataSource.MobileDevice:
                    return ProjectResources.MobileDataSourceMobileDeviceCaption;

                case Region.MobileDataSource.TelematicsDevice:
                    return ProjectResources.MobileDataSourceTelematicsDeviceCaption;

                default:
                    return ProjectResources.UnknownCaption;
            }
        }

        /// <summary>
        /// Here the telematics device source is shown with the server caption, while the mobile
        /// device source is shown with the device caption.
        /// </summary>
        public static string ToArrivalDepartureSourceString( this Region.MobileDataSource self )
        {
            switch ( self )
            {
                case Region.MobileDataSource.MobileDevice:
                    return ProjectResources.MobileArrivalDepartureSourceDeviceCaption;

                case Region.MobileDataSource.TelematicsDevice:
                    return ProjectResources.MobileArrivalDepartureSourceServerCaption;

                default:
                    return ProjectResources.UnknownCaption;
            }
        }

        public static Dictionary<string, Region.MobileDataSource> MobileDataSourceCollection => EnumeratorTool.GetEnumeratorDictionary<Region.MobileDataSource>();

        /// <summary>
        /// Built from Enum.GetValues and keyed by the arrival/departure caption. ToDictionary
        /// throws ArgumentException on a duplicate key, so every member must get a distinct
        /// caption; two members that both fall to the unknown caption would make this read throw.
        /// </summary>
        public static Dictionary<string, Region.MobileDataSource> ArrivalDepartureSourceCollection => Enum.GetValues( typeof( Region.MobileDataSource ) ).OfType<Region.MobileDataSource>().ToDictionary( ToArrivalDepartureSourceString );
    }
}
