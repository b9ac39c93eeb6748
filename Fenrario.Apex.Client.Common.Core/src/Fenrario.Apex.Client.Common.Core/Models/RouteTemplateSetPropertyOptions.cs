namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region

    using System.Runtime.Serialization;
    using Fenrario.Apex.Client.Common.Foundation;
    using Fenrario.Base.SystemExtensions;

    #endregion

    /// <summary>Defines various properties on <see cref="RouteTemplateSet" />.</summary>
    [DataContract( Namespace = ContractNamespace.Uri )]
    public class RouteTemplateSetPropertyOptions : RegionBasedAggregateRootEntityPropertyOptions
    {
        /// <summary>Route Template Set Description</summary>
        [DataMember]
        public bool Description { get; set; }

        /// <summary>Route Template Set Identifier</summary>
        [DataMember]
        public bool Identifier { get; set; }

        /// <summary>
        /// The unique identifier for the route template entities in the route template
        /// set entity in the original vendor system.
        /// </summary>
        /// <value>The route entity keys.</value>
        [DataMember]
        public bool RouteEntityKeys { get; set; }
    }
}
