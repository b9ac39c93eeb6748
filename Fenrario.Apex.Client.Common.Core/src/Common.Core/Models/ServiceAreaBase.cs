using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// The area around a location in which a worker counts as being at it, where the location overrides its region's service radius.
    /// </summary>
    [Serializable]
    [DataContract(Name = "ServiceAreaBase", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [KnownType(typeof(ServiceRadius))]
    [KnownType(typeof(ServicePolygon))]
    public class ServiceAreaBase : DataTransferObject
    {
    }

    /// <summary>
    /// A service area that is a circle of the given radius around the location.
    /// </summary>
    [Serializable]
    [DataContract(Name = "ServiceRadius", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class ServiceRadius : ServiceAreaBase
    {
        /// <summary>
        /// OptionalField lets payloads written before this field existed deserialize, leaving
        /// Radius null.
        /// </summary>
        [OptionalField]
        private Distance RadiusField;

        /// <summary>
        /// Data contract serialization goes through this property, while the [Serializable] path
        /// reads the backing field directly.
        /// </summary>
        [DataMember]
        public Distance Radius
        {
            get { return RadiusField; }
            set { RadiusField = value; }
        }
    }

    /// <summary>
    /// A service area drawn as a polygon.
    /// </summary>
    [Serializable]
    [DataContract(Name = "ServicePolygon", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class ServicePolygon : ServiceAreaBase
    {
        /// <summary>
        /// OptionalField lets payloads without this field deserialize, leaving Area null.
        /// </summary>
        [OptionalField]
        private Polygon AreaField;

        [DataMember]
        public Polygon Area
        {
            get { return AreaField; }
            set { AreaField = value; }
        }
    }
}
