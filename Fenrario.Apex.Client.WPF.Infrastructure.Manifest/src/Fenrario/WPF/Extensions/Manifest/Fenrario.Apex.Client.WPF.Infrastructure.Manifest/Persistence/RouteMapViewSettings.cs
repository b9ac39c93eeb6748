using System.Collections.Generic;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Base.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;
using Fenrario.Base.Spatial;
using Viewport = Fenrario.Base.Spatial.Viewport;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence
{
    /// <summary>
    /// Preferences used across multiple RouteMap views.
    /// </summary>
    /// <remarks>
    /// This class exists so that the map layout and the selected region/cell-set can be
    /// the same for multiple RouteMaps... ex: Route Plan vs. Route Dispatching.  It's
    /// important for an operation central to show similar views for both the planned and
    /// completed route sessions. These preferences are shared between all RouteMaps, and 
    /// any other RouteMap that's derived from AbstractRouteMapView{TViewModel}.
    /// 
    /// These preferences were first added in 4.5.
    /// </remarks>
    public class RouteMapViewSettings : SerializableObject
    {
        /// <summary>
        /// Persists the last used active cell set for each region.
        /// </summary>
        /// <remarks>
        /// The keys are <see cref="Region"/>.EntityKey instances, and values are <see cref="CellSet"/>.EntityKey instances.
        /// </remarks>
        [DataMember]
        public Dictionary<long?, long?> ActiveCellSetByRegion { get; set; }

        /// <remarks>
        /// First added in v5.0
        /// </remarks>
        [DataMember]
        public MapScrollModeConfiguration ScrollModeConfiguration { get; set; }

        /// <remarks>
        /// This property was first added in 4.15.3. 
        /// </remarks>
        [DataMember]
        public Viewport LastViewport { get; set; }

        /// <summary>
        /// Persists the width of the layout group that contains the PickList in a RouteMap.
        /// </summary>
        /// <remarks>
        /// This could potentially be a separate layout property since the Planning AS needs this and can't use the value from the Dispatch AS.
        /// This property was first added in 4.5.
        /// </remarks>
        [DataMember]
        public double PickListLayoutGroupItemWidth { get; set; }

        /// <summary>
        /// Persists the width of the layout group that contains the Map in a RouteMap.
        /// </summary>
        /// <remarks>
        /// This could potentially be a separate layout property since the Planning AS needs this and can't use the value from the Dispatch AS.
        /// This property was first added in 4.5.
        /// </remarks>
        [DataMember]
        public double MapyLayoutGroupItemWidth { get; set; }

        /// <remarks>
        /// First added in 5.1.2 release.
        /// </remarks>
        [DataMember]
        public bool PickListViewIsVisible { get; set; }

        /// <remarks>
        /// First added in 5.3.1 release
        /// </remarks>
        [DataMember]
        public string PickListRouteGridLayout { get; set; }

        /// <remarks>
        /// First added in 5.3.1 release
        /// </remarks>
        [DataMember]
        public string PickListDailyOrderGridLayout { get; set; }

        /// <summary>
        /// Gets whatever CellSet was last used with the persisted region key.
        /// </summary>
        /// <returns>The last used CellSet, or null depending on the state of ActiveCellSetByRegion.</returns>
        /// <remarks>
        /// This method was first added in 4.5.
        /// </remarks>
        public CellSet GetLastCellSetByRegion(long? regionKey)
        {
            // Returns null when the dictionary is missing or has no entry for the region. A stored
            // entry may itself hold a null cell set key.
            if (this.ActiveCellSetByRegion != null && this.ActiveCellSetByRegion.ContainsKey(regionKey))
            {
                return EntityLookupTool.LookupEntityByKey<CellSet>(this.ActiveCellSetByRegion[regionKey], true, false);
            }

            return null;
        }

        /// <summary>
        /// Sets whatever CellSet was last used with the persisted region key.
        /// </summary>
        /// <param name="cellSetKey">The key of the last used CellSet.</param>
        /// <param name="regionKey">The key of the parent Region of the last used CellSet.</param>
        /// <remarks>
        /// This method was first added in 4.5.
        /// </remarks>
        public void SetLastCellSetByRegion(long? cellSetKey, long? regionKey)
        {
            // Insert or overwrite, so each region keeps exactly one last-used cell set. Unlike the
            // getter, this assumes the dictionary exists.
            if (this.ActiveCellSetByRegion.ContainsKey(regionKey))
            {
                this.ActiveCellSetByRegion[regionKey] = cellSetKey;
            }
            else
            {
                this.ActiveCellSetByRegion.Add(regionKey, cellSetKey);
            }
        }

        /// <summary>
        /// Both widths start at 1, the same value, so the pick list and map groups start equal. The
        /// pick list starts hidden.
        /// </summary>
        public override void SetDefaults()
        {
            this.ActiveCellSetByRegion = new Dictionary<long?, long?>();
            this.ScrollModeConfiguration = new MapScrollModeConfiguration();
            this.PickListLayoutGroupItemWidth = 1;
            this.MapyLayoutGroupItemWidth = 1;
            this.PickListViewIsVisible = false;
        }
        
        protected override void Reconcile()
        {
            // The base Reconcile runs before the version steps below.
            base.Reconcile();

            // Files older than version 2 get the same width and visibility values as SetDefaults.
            // Keep the two in sync.
            if (SchemaVersion < 2)
            {
                this.PickListLayoutGroupItemWidth = 1;
                this.MapyLayoutGroupItemWidth = 1;
                this.PickListViewIsVisible = false;
            }
        }

        /// <summary>
        /// Must be at least the highest SchemaVersion gate in Reconcile.
        /// </summary>
        protected override int CurrentSchemaVersion
        {
            get { return 2; }
        }
    }
}
