using System;
using System.Diagnostics;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region Client Primary Types

    /// <summary>
    /// Defines a data container for transferable property information.
    /// </summary>    
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "TransferablePropertyInfo", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Transferable")]
    public class TransferablePropertyInfo : object, System.Runtime.Serialization.IExtensibleDataObject
    {

        [System.NonSerialized()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalField()]
        private string DataContractNameField;

        [System.Runtime.Serialization.OptionalField()]
        private TransferablePropertyDataType DataTypeField;

        [System.Runtime.Serialization.OptionalField()]
        private bool IsDomainSignatureField;

        [System.Runtime.Serialization.OptionalField()]
        private bool IsIdentifierField;

        [System.Runtime.Serialization.OptionalField()]
        private bool IsListField;

        [System.Runtime.Serialization.OptionalField()]
        private bool IsParentDomainSignatureField;

        [System.Runtime.Serialization.OptionalField()]
        private bool IsRequiredField;

        [System.Runtime.Serialization.OptionalField()]
        private string LabelField;

        [System.Runtime.Serialization.OptionalField()]
        private string NameField;

        [System.Runtime.Serialization.OptionalField()]
        private string NonaliasedLabelField;

        [System.Runtime.Serialization.OptionalField()]
        private string ParentDataContractNameField;



        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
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
        /// Gets or sets the name of the data contract that represents the data type of the transferable property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataContractName
        {
            get
            {
                return this.DataContractNameField;
            }
            set
            {
                this.DataContractNameField = value;
            }
        }


        /// <summary>
        /// Gets or sets the type of data (primitive) represented.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TransferablePropertyDataType DataType
        {
            get
            {
                return this.DataTypeField;
            }
            set
            {
                this.DataTypeField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value used to determine whether or not the transferable property represents a domain signature.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDomainSignature
        {
            get
            {
                return this.IsDomainSignatureField;
            }
            set
            {
                this.IsDomainSignatureField = value;
            }
        }

        /// <summary>
        /// Gets or sets the value used to indicate if a property is an identifier or a non-identifier.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsIdentifier
        {
            get
            {
                return this.IsIdentifierField;
            }
            set
            {
                this.IsIdentifierField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value used to determine whether or not the transferable property represents a list/collection.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsList
        {
            get
            {
                return this.IsListField;
            }
            set
            {
                this.IsListField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value used to determine whether or not the transferable property represents a parent's domain signature.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsParentDomainSignature
        {
            get
            {
                return this.IsParentDomainSignatureField;
            }
            set
            {
                this.IsParentDomainSignatureField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value used to determine whether or not the transferable property represents a identifier that must be populated on import and used to match existing records.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRequired
        {
            get
            {
                return this.IsRequiredField;
            }
            set
            {
                this.IsRequiredField = value;
            }
        }

        /// <summary>
        /// Gets or sets the (internationally resource localizable) label to be displayed to the user when exporting data.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Label
        {
            get
            {
                return this.LabelField;
            }
            set
            {
                this.LabelField = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the transferable property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }

        /// <summary>
        /// This is a non-internationally localizable version of the <see cref="Label"/> property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NonaliasedLabel
        {
            get
            {
                return this.NonaliasedLabelField;
            }
            set
            {
                this.NonaliasedLabelField = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the data contract that represents the parent data contract that the transferable property represents.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParentDataContractName
        {
            get
            {
                return this.ParentDataContractNameField;
            }
            set
            {
                this.ParentDataContractNameField = value;
            }
        }
    }

    #endregion
}
