/*
 * Carries a log file's bytes, its file name and a user name as a data contract, which
 * DataContractSerializer maps to XML using the Name and Namespace given below. Renaming a
 * property, or changing that Name or Namespace, stops the XML matching what the other side
 * expects. The class only holds values: each public property reads and writes one private backing
 * field. ExtensionData keeps members the serializer did not recognise so they can be written back
 * out.
 */
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LogFile", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.RemoteDiagnost" +
        "ics")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class LogFile : object, global::System.Runtime.Serialization.IExtensibleDataObject
    {
        
        /// <summary>
        /// Binary serialization of this [Serializable] class skips this field; only the data
        /// contract path fills it, through the ExtensionData property.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        /// <summary>
        /// OptionalField lets binary deserialization succeed when the stream lacks this field,
        /// leaving it null; the same holds for the fields below.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] FileDataField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileNameField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UsernameField;
        
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        /// <summary>
        /// The getter hands back the stored array itself, not a copy, so changing its elements
        /// changes this object's data.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] FileData
        {
            get
            {
                return this.FileDataField;
            }
            set
            {
                this.FileDataField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FileName
        {
            get
            {
                return this.FileNameField;
            }
            set
            {
                this.FileNameField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Username
        {
            get
            {
                return this.UsernameField;
            }
            set
            {
                this.UsernameField = value;
            }
        }
    }
}
