using Fenrario.Base.Measurement;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// A class that defines parameters to use when searching for closest points on the map
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClosestPointCriteria", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataC" +
        "ontracts")]
    public class ClosestPointCriteria : ImmutableObject
    {
        /// <summary>
        /// The start coordinate around which the search will be performed to find the closest valid points on the map. 
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private Coordinate ClosePointField;

        /// <summary>
        /// The largest distance around the start coordinate to search
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private Distance MaxSearchRadiusField;

        /// <summary>
        /// The start coordinate around which the search will be performed to find the closest valid points on the map. 
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Coordinate ClosePoint
        {
            get
            {
                return this.ClosePointField;
            }
            set
            {
                this.ClosePointField = value;
            }
        }

        /// <summary>
        /// The largest distance around the start coordinate to search
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Distance MaxSearchRadius
        {
            get
            {
                return this.MaxSearchRadiusField;
            }
            set
            {
                this.MaxSearchRadiusField = value;
            }
        }

        /// <summary>
        /// A default search radius, used for finding the closest arc when generating a visualization for a routeablestoptask. 
        /// </summary>
        public static Distance ClosestVisualArcSearchRadius = new Distance { Unit = DistanceUnit.Miles, Value = .02 };
    }
}
