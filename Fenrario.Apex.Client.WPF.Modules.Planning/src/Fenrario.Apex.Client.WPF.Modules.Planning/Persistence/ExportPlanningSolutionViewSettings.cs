/*
 * Stores the export options of the planning-solution view as a data-contract settings object.
 * These cover the file path overrides, which orders, stops and records to include, the time zone
 * and its option, the coordinate and stop-number formats, and the days and weeks to output.
 * SetDefaults reads the current region's time zone and the current planning session's cycle
 * length, so its results depend on which region and session are active when it runs. Reconcile is
 * empty, so this class applies no change to data loaded from any schema version.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Base.Persistence;
using Fenrario.Base.TimeZone;
using WorldTimeZone = Fenrario.Base.TimeZone.WorldTimeZone;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Persistence
{
    [DataContract]
    public class ExportPlanningSolutionViewSettings : SerializableObject
    {
        #region Properties

        [DataMember]
        public string TerritoriesGridLayoutXML { get; set; }

        [DataMember]
        public string FilePathOverride { get; set; }

        /// <summary>
        /// Keyed by a long value; SetDefaults starts it as an empty dictionary rather than null, so
        /// lookups on fresh settings need no null check.
        /// </summary>
        [DataMember]
        public Dictionary<long, string> FilePathOverrides { get; set; }

        [DataMember]
        public bool IncludeNonImportedOrders { get; set; }

        [DataMember]
        public bool IncludeNonServiceableStops { get; set; }

        [DataMember]
        public bool IncludeOriginalOrderRecordsInOutput { get; set; }

        [DataMember]
        public WorldTimeZone TimeZone { get; set; }

        [DataMember]
        public SendOrdersParameters.SendOrdersTimeZoneOption TimeZoneOption { get; set; }

        [DataMember]
        public CoordinateFormat LatLongFormat { get; set; }

        [DataMember]
        public SendOrdersParameters.StopNumberFormat StopNumberFormat { get; set; }

        [DataMember]
        public bool UseLatLonSuffix { get; set; }

        [DataMember]
        public int LatLongPrecision { get; set; }

        [DataMember]
        public bool IsOutputTimeZone { get; set; }

        [DataMember]
        public bool IncludeUnassigned { get; set; }

        [DataMember]
        public bool IncludeUnrouted { get; set; }

        [DataMember]
        public bool IncludeHeaders { get; set; }

        /// <summary>
        /// A public field rather than a property, but DataMember still puts it in the data
        /// contract, as it does for Weeks.
        /// </summary>
        [DataMember]
        public DayOfWeekFlags DaysOfWeek;

        [DataMember]
        public bool IsDaysOutputNumeric { get; set; }

        /// <summary>
        /// One flag per week of the session cycle; SetDefaults sizes it from the session and turns
        /// every week on.
        /// </summary>
        [DataMember]
        public bool[] Weeks;

        [DataMember]
        public bool IsWeeksOutputNumeric { get; set; }

        [DataMember]
        public bool IsMondayBased { get; set; }

        #endregion

        #region SerializableObject

        public override void SetDefaults()
        {
            FilePathOverride = String.Empty;
            FilePathOverrides = new Dictionary<long, string>();
            IncludeNonImportedOrders = true;
            IncludeNonServiceableStops = false;
            // Taken from the active region and converted to the base WorldTimeZone type that this
            // property stores.
            TimeZone = SingleRegionContext.CurrentRegionTimeZone.ToBaseWorldTimeZone();
            TimeZoneOption = SendOrdersParameters.SendOrdersTimeZoneOption.UseRegionSettings;
            LatLongFormat = CoordinateFormat.Csv;
            StopNumberFormat = SendOrdersParameters.StopNumberFormat.PlanAssigned;
            LatLongPrecision = 6;
            IncludeOriginalOrderRecordsInOutput = false;

            IncludeUnassigned = true;
            IncludeUnrouted = true;

            DaysOfWeek = DayOfWeekFlags.All;
            IsMondayBased = true;
            // With no current session the cycle falls back to one week. For example, CycleWeeks 4
            // gives four true entries, no session gives a single true entry, and CycleWeeks 0
            // gives an empty array.
            int numWeeks = PlanningSessionContext.Current.Session?.CycleWeeks ?? 1;
            Weeks = new bool[numWeeks];
            for(int i = 0; i < numWeeks; i++)
            {
                Weeks[i] = true;
            }
        }

        /// <summary>
        /// Deliberately does nothing, so loaded values are kept exactly as stored.
        /// </summary>
        protected override void Reconcile()
        {
        }

        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }

        #endregion
    }
}
