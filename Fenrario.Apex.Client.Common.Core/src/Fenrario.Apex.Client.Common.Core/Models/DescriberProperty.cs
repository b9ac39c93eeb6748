using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Describes a single property of an entity
    /// </summary>
    [DataContract]
    public class DescriberProperty
    {
        /// <summary>
        /// The pretty name of the property
        /// </summary>
        [DataMember]
        public String Name { get; set; }

        /// <summary>
        /// The qualified name of the property, used by the server.
        /// </summary>
        [DataMember]
        public String ServerQualifiedName { get; set; }
	}
}
