using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Base.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence
{
    public class TerritoryMapViewSettings : SerializableObject
    {
        [DataMember]
        public bool FitRoutes { get; set; }
        [DataMember]
        public string PlottedRouteSummaryGridLayout { get; set; }
        [DataMember]
        public PlottedRouteSummaryTimeUnitType PlottedRouteSummaryTimeUnitType { get; set; }

        /// <remarks>
        /// First added in 5.1.4 release to replace ShowRouteTotals
        /// </remarks>
        [DataMember]
        public RouteSummaryAggregationType PlottedRouteSummaryAggregationType { get; set; }

        /// <remarks>
        /// First added in 4.16.0 release
        /// </remarks>
        [DataMember]
        public double TerritoryMapLayoutGroupItemWidth { get; set; }

        /// <remarks>
        /// First added in 4.16.0 release
        /// </remarks>
        [DataMember]
        public double RouteSummaryLayoutGroupItemWidth { get; set; }

        /// <remarks>
        /// First added in 4.16.0 release
        /// </remarks>
        [DataMember]
        public bool RouteSummaryViewIsVisible { get; set; }

        /// <remarks>
        /// First added in 5.1.2 release.
        /// </remarks>
        [DataMember]
        public double PickListLayoutGroupItemWidth { get; set; }

        /// <remarks>
        /// First added in 5.1.2 release.
        /// </remarks>
        [DataMember]
        public bool PickListViewIsVisible { get; set; }

        /// <remarks>
        /// First added in 5.3.1 release
        /// </remarks>
        [DataMember]
        public string PickListTerritoryGridLayout { get; set; }

        /// <remarks>
        /// First added in 5.3.1 release
        /// </remarks>
        [DataMember]
        public string PickListRecurringOrderGridLayout { get; set; }

        /// <remarks>
        /// First added in 5.3.1 release
        /// </remarks>
        [DataMember]
        public string PickListRouteGridLayout { get; set; }

        /// <remarks>
        /// First added in 5.3.1 release
        /// </remarks>
        [DataMember]
        public string PickListStopGridLayout { get; set; }

        /// <summary>
        /// Grid layout strings and the two enum values are not set here and keep whatever they
        /// already hold.
        /// </summary>
        public override void SetDefaults()
        {
            FitRoutes = false;
            // Widths start at 1, not the double default 0, and are equal across the three layout
            // groups.
            this.TerritoryMapLayoutGroupItemWidth = 1;
            this.RouteSummaryLayoutGroupItemWidth = 1;
            this.PickListLayoutGroupItemWidth = 1;
            this.RouteSummaryViewIsVisible = false;
            this.PickListViewIsVisible = false;
        }

        protected override void Reconcile()
        {
            // Runs before the schema check, so the values set below are the ones that remain.
            base.Reconcile();

            // Copies stored under schema 1 have no pick list width or visibility, so these get the
            // same values SetDefaults uses.
            if (SchemaVersion < 2)
            {
                this.PickListLayoutGroupItemWidth = 1;
                this.PickListViewIsVisible = false;
            }
        }

        /// <summary>
        /// Reconcile checks against this number; raising it again needs a new SchemaVersion branch
        /// there for copies stored under 2.
        /// </summary>
        protected override int CurrentSchemaVersion
        {
            get { return 2; }
        }
    }
}
