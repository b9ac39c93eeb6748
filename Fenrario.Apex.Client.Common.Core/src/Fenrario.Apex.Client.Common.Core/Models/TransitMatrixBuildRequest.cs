using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "TransitMatrixBuildRequest", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class TransitMatrixBuildRequest : DataTransferObject
    {
        
        [OptionalField()]
        private System.DateTime ActualSendTimeField;
        
        [OptionalField()]
        private string CustomerDescriptionField;
        
        [OptionalField()]
        private long CustomerEntityKeyField;
        
        [OptionalField()]
        private string CustomerIdentifierField;
        
        [OptionalField()]
        private long DefaultMapDatasetPkeyField;
        
        [OptionalField()]
        private bool ForceFullBuildField;
        
        [OptionalField()]
        private Nullable<long> MapDatasetEntityKeyField;
        
        [OptionalField()]
        private string MapPathField;
        
        [OptionalField()]
        private string MapPathOverrideField;
        
        [OptionalField()]
        private string OriginatingServerField;
        
        [OptionalField()]
        private string RegionDescriptionField;
        
        [OptionalField()]
        private long RegionEntityKeyField;
        
        [OptionalField()]
        private string RegionIdentifierField;
        
        [OptionalField()]
        private int RequestNumberField;
        
        [OptionalField()]
        private System.DateTime ScheduledSendTimeField;

        [DataMember()]
        public System.DateTime ActualSendTime {
            get {
                return this.ActualSendTimeField;
            }
            set {
                this.ActualSendTimeField = value;
            }
        }

        [DataMember()]
        public string CustomerDescription {
            get {
                return this.CustomerDescriptionField;
            }
            set {
                this.CustomerDescriptionField = value;
            }
        }

        [DataMember()]
        public long CustomerEntityKey {
            get {
                return this.CustomerEntityKeyField;
            }
            set {
                this.CustomerEntityKeyField = value;
            }
        }

        [DataMember()]
        public string CustomerIdentifier {
            get {
                return this.CustomerIdentifierField;
            }
            set {
                this.CustomerIdentifierField = value;
            }
        }

        [DataMember()]
        public long DefaultMapDatasetPkey {
            get {
                return this.DefaultMapDatasetPkeyField;
            }
            set {
                this.DefaultMapDatasetPkeyField = value;
            }
        }

        [DataMember()]
        public bool ForceFullBuild {
            get {
                return this.ForceFullBuildField;
            }
            set {
                this.ForceFullBuildField = value;
            }
        }

        [DataMember()]
        public Nullable<long> MapDatasetEntityKey {
            get {
                return this.MapDatasetEntityKeyField;
            }
            set {
                this.MapDatasetEntityKeyField = value;
            }
        }

        [DataMember()]
        public string MapPath {
            get {
                return this.MapPathField;
            }
            set {
                this.MapPathField = value;
            }
        }

        [DataMember()]
        public string MapPathOverride {
            get {
                return this.MapPathOverrideField;
            }
            set {
                this.MapPathOverrideField = value;
            }
        }

        [DataMember()]
        public string OriginatingServer {
            get {
                return this.OriginatingServerField;
            }
            set {
                this.OriginatingServerField = value;
            }
        }

        [DataMember()]
        public string RegionDescription {
            get {
                return this.RegionDescriptionField;
            }
            set {
                this.RegionDescriptionField = value;
            }
        }

        [DataMember()]
        public long RegionEntityKey {
            get {
                return this.RegionEntityKeyField;
            }
            set {
                this.RegionEntityKeyField = value;
            }
        }

        [DataMember()]
        public string RegionIdentifier {
            get {
                return this.RegionIdentifierField;
            }
            set {
                this.RegionIdentifierField = value;
            }
        }

        [DataMember()]
        public int RequestNumber {
            get {
                return this.RequestNumberField;
            }
            set {
                this.RequestNumberField = value;
            }
        }

        [DataMember()]
        public System.DateTime ScheduledSendTime {
            get {
                return this.ScheduledSendTimeField;
            }
            set {
                this.ScheduledSendTimeField = value;
            }
        }
    }
}
