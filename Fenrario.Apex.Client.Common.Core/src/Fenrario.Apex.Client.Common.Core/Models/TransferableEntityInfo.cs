using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Defines a data container for transferable entity information.
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), Serializable, DataContract(Name = "TransferableEntityInfo", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Transferable")]
    public class TransferableEntityInfo : IExtensibleDataObject, IComparable<TransferableEntityInfo>
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;
        [OptionalField]
        private Boolean IsImportableField;
        [OptionalField]
        private String LabelField;
        [OptionalField]
        private String NameField;
        [OptionalField]
        private TransferablePropertyInfo[] PropertiesField;
        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }
        [DataMember]
        public Boolean IsImportable
        {
            get { return IsImportableField; }
            set { IsImportableField = value; }
        }
        [DataMember]
        public String Label
        {
            get { return LabelField; }
            set { LabelField = value; }
        }
        [DataMember]
        public String Name
        {
            get { return NameField; }
            set { NameField = value; }
        }
        [DataMember]
        public TransferablePropertyInfo[] Properties
        {
            get { return PropertiesField; }
            set { PropertiesField = value; }
        }

        public bool IsExportTemplate
        {
            get { return !IsImportTemplate; }
        }

        public bool IsImportTemplate
        {
            get { return IsImportable; }
        }

        public bool IsSendOrderTemplate
        {
            get { return Name == "SendOrder"; }
        }

        /// <summary>
        /// Gets the label to display for the template, preferring a localized entity title for import templates.
        /// </summary>
        public string ClientLabel
        {
            get
            {
                if (Name.Contains("PlanningSolution"))
                {
                    var format = IsImportTemplate
                        ? ProjectResources.TransferableEntityInfoClientLabelFormat
                        : ProjectResources.TransferableEntityInfoExportClientLabelFormat;
                    return string.Format(format, Label);
                }

                if (!IsImportTemplate)
                    return Label;

                var resources = ProjectResources.ResourceManager;
                return resources.GetString(Name + "EntityTitlePlural")
                    ?? resources.GetString(Name + "TitlePlural")
                    ?? resources.GetString(Name + "EntityTitleSingular")
                    ?? resources.GetString(Name + "TitleSingular")
                    ?? resources.GetString(Name)
                    ?? Label;
            }
        }

        public int CompareTo(TransferableEntityInfo other)
        {
            if (other == null)
                return 0;
            return Name.CompareTo(other.Name);
        }
    }
}
