/*
 * Server-persisted dispatching settings that hold a nested settings object for the
 * distance-by-jurisdiction view. Both classes are data contracts at schema version 1. Resetting
 * the outer object replaces the nested object with a new defaulted one.
 */
using System;
using Fenrario.Apex.Client.Common.Core.Persistence;
using System.Runtime.Serialization;
using Fenrario.Base.Persistence;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.Persistence
{
    [DataContract]
    public class DispatchingPersistableSettings : ServerPersistableData
    {
        [DataMember]
        public DistanceByJurisdictionViewSettings DistanceByJurisdictionViewSettings { get; set; }

        public override void SetDefaults()
        {
            // The nested object must be created here before its SetDefaults can run, since the
            // property may be null.
            DistanceByJurisdictionViewSettings = new DistanceByJurisdictionViewSettings();
            DistanceByJurisdictionViewSettings.SetDefaults();
        }

        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }
    }

    [DataContract]
    public class DistanceByJurisdictionViewSettings : SerializableObject
    {
        [DataMember]
        public string RoutesGridLayout { get; set; }
        [DataMember]
        public DateTime? StartDateFrom { get; set; }
        [DataMember]
        public RelativeDateTime RelativeStartDateFrom { get; set; }
        /// <summary>
        /// RoutesGridLayout is not reset here, so a new instance keeps it null.
        /// </summary>
        public override void SetDefaults()
        {
            StartDateFrom = null;
            RelativeStartDateFrom = RelativeDateTime.BeginningThisWeek;
        }

        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }
    }

}
