#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System.Threading;
    using CommonServiceLocator;
    using Fenrario.Apex.Client.Common.Core.Interfaces;
    
    
    /// <summary>
    /// An entity of the Apex domain, known to the server by its entity key.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DomainEntity", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.AggregateRootEntity))]
    public class DomainEntity : DataTransferObject, System.IComparable {
        
        /// <summary>
        /// The entity key of an entity the server has not stored yet.
        /// </summary>
        public const long NewEntityKey = 0;
        
        private static long _lastClientKey;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ActionType ActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<string, object> CustomPropertiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<string, long[]> CustomRelatedEntitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long EntityKeyField;
        
        [System.NonSerializedAttribute()]
        private System.Linq.Dynamic.DynamicDictionary DynamicCustomPropertiesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ActionType Action {
            get {
                return this.ActionField;
            }
            set {
                this.ActionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, object> CustomProperties {
            get {
                return this.CustomPropertiesField;
            }
            set {
                this.CustomPropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, long[]> CustomRelatedEntities {
            get {
                return this.CustomRelatedEntitiesField;
            }
            set {
                this.CustomRelatedEntitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long EntityKey {
            get {
                return this.EntityKeyField;
            }
            set {
                this.EntityKeyField = value;
            }
        }
        
        /// <summary>
        /// The custom properties as the client's filters read them (DynamicCustomProperties.GetStringValue("…") and the like, see QueryBuilderTool); set by PopulateCustomProperties.
        /// </summary>
        public System.Linq.Dynamic.DynamicDictionary DynamicCustomProperties {
            get {
                return this.DynamicCustomPropertiesField;
            }
        }
        
        /// <summary>
        /// Hands the custom properties the entity holds (as the server sent them, or as edited) to DynamicCustomProperties.
        /// </summary>
        public void PopulateCustomProperties() {
            this.DynamicCustomPropertiesField = new System.Linq.Dynamic.DynamicDictionary { Values = this.CustomProperties };
        }
        
        /// <summary>
        /// Orders entities by their description, as lists show them.
        /// </summary>
        public virtual int CompareTo(object obj) {
            if ((obj == null)) {
                return 1;
            }
            return string.Compare(this.ToString(), obj.ToString(), System.StringComparison.CurrentCulture);
        }
        
        /// <summary>
        /// The description of the entity where little room is left.
        /// </summary>
        public virtual string ToShortString() {
            return this.ToString();
        }
        
        /// <summary>
        /// Returns a key, unique in this client, for an entity created here: negative, so that it never meets a key of the server.
        /// </summary>
        public static long GetUniqueClientKey() {
            return Interlocked.Decrement(ref _lastClientKey);
        }
        
        /// <summary>
        /// Determines whether the entity holds a key given by this client (<see cref="GetUniqueClientKey"/>): it is not yet on the server.
        /// </summary>
        public bool HasClientEntityKey() {
            return EntityKey < 0;
        }
        
        /// <summary>
        /// Empties the entity cache of the given type, so that it is read again from the server (called by reflection).
        /// </summary>
        protected static void ResetEntityCacheForType<T>() where T : DomainEntity {
            ServiceLocator.Current.GetInstance<IEntityCache<T>>().ResetCache();
        }
    }
}

#pragma warning restore 1591
