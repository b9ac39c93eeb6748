using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models
{
    /// <summary>
    /// Scoreboard configuration values
    /// </summary>
    [DataContract]
    public class ScoreboardConfiguration
    {
        /// <summary>
        /// DataContractSerializer does not run constructors when deserializing, so these defaults
        /// apply only to new configurations. Title has no DataMember and comes back null after a
        /// round trip. Identifier and the four depot planning factors are not set here, so they
        /// start at null and 0.
        /// </summary>
        public ScoreboardConfiguration()
        {
            // If stored data lacks these members, the collections come back null, because the
            // constructor is skipped on deserialization.
            ItemsToDisplay = new ObservableCollection<ColumnAttributes>();
            ItemsToHide = new ObservableCollection<ColumnAttributes>();
            EnableWrapping = true;
            SelectedRoutesOnly = false;
            SelectedTerritoriesOnly = false;
        }

        /// <summary>
        /// The scoreboards identifier. Controls whether the user configurations are "linked" (changes to one change all registers with the same identifier). 
        /// </summary>
        [DataMember]
        public string Identifier { get; set; }

        /// <summary>
        /// User specified items to display on the score element
        /// </summary>
        [DataMember]
        public ObservableCollection<ColumnAttributes> ItemsToDisplay { get; set; }

        /// <summary>
        /// User specified items to hide on the score element
        /// </summary>
        [DataMember]
        public ObservableCollection<ColumnAttributes> ItemsToHide { get; set; }

        /// <summary>
        /// Determines whether the text will wrap
        /// </summary>
        [DataMember]
        public bool EnableWrapping { get; set; }

        /// <summary>
        /// Directs scoreboard to display only selected routes.
        /// </summary>
        [DataMember]
        public bool SelectedRoutesOnly { get; set; }

        /// <summary>
        /// Directs scoreboard to display only selected territories on a depot scoreboard.
        /// </summary>
        [DataMember]
        public bool SelectedTerritoriesOnly { get; set; }

        /// <summary>
        /// Title of the scoreboard. Will override the default if set.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Depot planning scorboard factor for balance recurring orders.
        /// </summary>
        [DataMember]
        public double DepotPlanningBalanceRecurringOrdersFactor { get; set; }

        /// <summary>
        /// Depot planning scorboard factor for territory overlap.
        /// </summary>
        [DataMember]
        public double DepotPlanningTerritoryOverlapFactor { get; set; }

        /// <summary>
        /// Depot planning scorboard factor for balance centroid distance.
        /// </summary>
        [DataMember]
        public double DepotPlanningBalanceDistanceFromCentroidFactor { get; set; }

        /// <summary>
        /// Depot planning scorboard factor for balance stem distance. 
        /// </summary>
        [DataMember]
        public double DepotPlanningBalanceStemDistanceFactor { get; set; }
    }
}
