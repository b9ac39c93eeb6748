/*
 * Keeps the send-orders view's output options for serialization: file path overrides, time zone,
 * coordinate and stop-number formats, and flags that control which orders and route phases apply.
 * SetDefaults fills most values. RoutesGridLayoutXML, LockOrdersAfterSending, UseLatLonSuffix and
 * DoNotGenerateOutputFile are left as they are, which is null or false on a new instance.
 * Reconcile turns the single FilePathOverride into a per-region dictionary for settings whose
 * SchemaVersion is below 2, the version CurrentSchemaVersion reports.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using DevExpress.Xpf.Core.Native;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Base.Persistence;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer;
using static Fenrario.Apex.Client.Common.Core.Models.SendOrdersParameters;
using Fenrario.Base.TimeZone;
using WorldTimeZone = Fenrario.Base.TimeZone.WorldTimeZone;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Persistence
{
    [DataContract]
    public class SendOrdersViewSettings : SerializableObject
    {
        public override void SetDefaults()
        {
            FilePathOverride = string.Empty;
            FilePathOverrides = new Dictionary<long, string>();
            IncludeNonImportedOrders = true;
            IncludeNonServiceableStops = false;
            // The default time zone comes from the region active when defaults are applied, and
            // TimeZoneOption defaults to using the order region's time zone.
            TimeZone = SingleRegionContext.CurrentRegionTimeZone.ToBaseWorldTimeZone();
            TimeZoneOption = SendOrdersTimeZoneOption.OrderRegionTimeZone;
            LatLongFormat = CoordinateFormat.DecimalDegree;
            StopNumberFormat = StopNumberFormat.PointOfOrderCollection;
            LatLongPrecision = 6;
            IncludeOriginalOrderRecordsInOutput = false;
            KeepCurrentPhaseStatusAfterSend = true;
            PostSendOrdersRoutePhase = RoutePhase.Hold;
            IncludeFieldNamesAsFirstRow = false;
        }

        protected override void Reconcile()
        {
            // The map is built from every accessible non-parent region, and each region key gets
            // the one FilePathOverride value. For example, regions 10 and 20 with override "out"
            // become {10: "out", 20: "out"}.
            if (SchemaVersion < 2)
            {
                var allRegions = ServiceLocator.Current.GetInstance<IRegionDataService>().RetrieveAccessibleNonParentRegions();
                // The new map is filled before FilePathOverrides is cleared, so a failing region
                // lookup leaves the stored overrides unchanged. A region key that appears twice
                // would make Dictionary.Add throw.
                var entityFilePathOverridesByRegion = new Dictionary<long, string>();               
                allRegions.ForEach(r => entityFilePathOverridesByRegion.Add(r.EntityKey, FilePathOverride));
                FilePathOverrides.Clear();
                FilePathOverrides.AddRange(entityFilePathOverridesByRegion);
            }
        }

        protected override int CurrentSchemaVersion
        {
            get { return 2; }
        }
        
        [DataMember]
        public string RoutesGridLayoutXML { get; set; }

        [DataMember]
        public string FilePathOverride { get; set; }

        /// <summary>
        /// Keyed by region EntityKey, with each value being that region's output path.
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
        public bool KeepCurrentPhaseStatusAfterSend { get; set; }

        [DataMember]
        public RoutePhase PostSendOrdersRoutePhase { get; set; }

        [DataMember]
        public bool IncludeFieldNamesAsFirstRow { get; set; }

        [DataMember]
        public SendOrdersTimeZoneOption TimeZoneOption { get; set; }

        [DataMember]
        public bool LockOrdersAfterSending { get; set; }

        [DataMember]
        public CoordinateFormat LatLongFormat { get; set; }

        [DataMember]
        public StopNumberFormat StopNumberFormat { get; set; }

        [DataMember]
        public bool UseLatLonSuffix { get; set; }

        [DataMember]
        public int LatLongPrecision { get; set; }

        [DataMember]
        public bool DoNotGenerateOutputFile { get; set; }
    }
}
