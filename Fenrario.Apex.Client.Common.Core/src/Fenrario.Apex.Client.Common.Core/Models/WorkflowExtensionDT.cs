/*
 * Describes one workflow extension entry as a data contract: a label and value, display flags, a
 * sort key, and two enum facts, Permissions and Type, whose nested enums are defined here. Each
 * enum lives only as a string in a backing field. The string-named property exposes it raw, and
 * the typed property parses it on read and writes the member name on write, so both views share
 * one value. A missing or unreadable string reads as ReadOnly or Url, the zero members.
 */
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using global::System.Runtime.Serialization;

    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="WorkflowExtension", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Dat" +
        "aContracts.MilesAhead")]
    [global::System.SerializableAttribute()]
    public class WorkflowExtension : DataTransferObject {
        
        /// <summary>
        /// The booleans and Sort have no null state. When they are absent from a payload they stay
        /// false or 0 and cannot be told apart from values that were explicitly sent.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HiddenField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LabelField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShowInPlannerField;
        
        /// <summary>
        /// This is a plain integer ordering key. Nothing in this type enforces uniqueness or range,
        /// so ties and negative values are left to whoever orders the entries.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SortField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ValueField;
        
        /// <summary>
        /// This is the raw permission name; read it through Permissions to get a typed value.
        /// Mis-cased text such as "readwrite" fails to parse and so reads as ReadOnly.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkflowExtensionPermissions_PermissionsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkflowExtensionType_TypeField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Hidden {
            get {
                return this.HiddenField;
            }
            set {
                this.HiddenField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Label {
            get {
                return this.LabelField;
            }
            set {
                this.LabelField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowInPlanner {
            get {
                return this.ShowInPlannerField;
            }
            set {
                this.ShowInPlannerField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Sort {
            get {
                return this.SortField;
            }
            set {
                this.SortField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkflowExtensionPermissions_Permissions {
            get {
                return this.WorkflowExtensionPermissions_PermissionsField;
            }
            set {
                this.WorkflowExtensionPermissions_PermissionsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkflowExtensionType_Type {
            get {
                return this.WorkflowExtensionType_TypeField;
            }
            set {
                this.WorkflowExtensionType_TypeField = value;
            }
        }

        /// <summary>
        /// Enum.TryParse is case-sensitive but accepts numbers. "ReadWrite" gives ReadWrite (1),
        /// null or "readwrite" gives ReadOnly (0), and "1" also gives ReadWrite. Because a failed
        /// parse lands on ReadOnly, unreadable input falls back to the more restrictive permission.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public WorkflowExtensionPermissions Permissions {
            get {
                WorkflowExtensionPermissions eval;
                System.Enum.TryParse(this.WorkflowExtensionPermissions_Permissions, out eval);
                return eval;
            }
            set {
                this.WorkflowExtensionPermissions_Permissions = value.ToString();
            }
        }

        /// <summary>
        /// Example: "Json" reads as Json (3), "json" or null read as Url (0), and "9" reads as
        /// (WorkflowExtensionType)9, which no member names. Setting Json stores the text "Json" in
        /// WorkflowExtensionType_Type.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public WorkflowExtensionType Type {
            get {
                WorkflowExtensionType eval;
                System.Enum.TryParse(this.WorkflowExtensionType_Type, out eval);
                return eval;
            }
            set {
                this.WorkflowExtensionType_Type = value.ToString();
            }
        }

        /// <summary>
        /// In the contract the nested enum name is qualified as
        /// "WorkflowExtension.WorkflowExtensionPermissions". Each member carries EnumMember, so the
        /// serializer writes member names rather than numbers, and renaming a member changes the
        /// value sent over the wire.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [global::System.Runtime.Serialization.DataContractAttribute(Name="WorkflowExtension.WorkflowExtensionPermissions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Dat" +
            "aContracts.MilesAhead")]
        public enum WorkflowExtensionPermissions {
            
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            ReadOnly = 0,
            
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            ReadWrite = 1,
        }

        /// <summary>
        /// The numbers 0 to 3 are explicit, and numeric strings parse to them directly. Url must
        /// stay 0, because every failed parse of WorkflowExtensionType_Type falls back to the zero
        /// value.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [global::System.Runtime.Serialization.DataContractAttribute(Name="WorkflowExtension.WorkflowExtensionType", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Dat" +
            "aContracts.MilesAhead")]
        public enum WorkflowExtensionType {
            
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            Url = 0,
            
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            Input = 1,
            
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            File = 2,
            
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            Json = 3,
        }
    }
}
#pragma warning restore 1591
