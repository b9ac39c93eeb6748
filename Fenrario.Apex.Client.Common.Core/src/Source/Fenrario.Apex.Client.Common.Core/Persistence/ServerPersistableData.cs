/*
 * Declares the serialized members that server-stored, shareable objects have in common. These are
 * an identifier, the owning domain instance, sharing and enterprise-default flags, and a list of
 * long keys. The class has no logic of its own, and subclasses add the rest.
 */
using System.Runtime.Serialization;
using Fenrario.Base.Persistence;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.Common.Core.Persistence
{
    /// <summary>
    /// A shell for persistable objects used for sharing Enterprise Templates and Configurations
    /// </summary>
    [DataContract]
    public abstract class ServerPersistableData: SerializableObject
    {
        [DataMember]
        public string Identifier { get; set; }
        [DataMember]
        public DomainInstance DomainInstance { get; set; }
        [DataMember]
        public bool IsShared { get; set; }
        [DataMember]
        public bool IsEnterpriseDefault { get; set; }
        [DataMember]
        public List<long> PrimaryEnterpriseViewConfigurationViewEntityKeys { get; set; }
    }
}
