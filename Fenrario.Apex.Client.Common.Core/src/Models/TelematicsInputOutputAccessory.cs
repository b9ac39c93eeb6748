using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using System;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    
    
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TelematicsInputOutputAccessory", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class TelematicsInputOutputAccessory : Fenrario.Apex.Client.Common.Core.Models.BusinessUnitBasedAggregateRootEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware, Fenrario.Apex.Client.Common.Core.Interfaces.IStandardDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IDeletableInUseEntity
    {
        
        [System.Runtime.Serialization.OptionalField()]
        private TelematicsInputOutputAccessory.BinarySensorAccessoryOptions BinarySensorOptionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long DeletedEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IsDeletedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> TelematicsIOTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TelematicsInputOutputAccessoryType_AccessoryTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelematicsInputOutputAccessory.BinarySensorAccessoryOptions BinarySensorOptions
        {
            get
            {
                return this.BinarySensorOptionsField;
            }
            set
            {
                this.BinarySensorOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long DeletedEntityKey
        {
            get
            {
                return this.DeletedEntityKeyField;
            }
            set
            {
                this.DeletedEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identifier
        {
            get
            {
                return this.IdentifierField;
            }
            set
            {
                this.IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted
        {
            get
            {
                return this.IsDeletedField;
            }
            set
            {
                this.IsDeletedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> TelematicsIOType
        {
            get
            {
                return this.TelematicsIOTypeField;
            }
            set
            {
                this.TelematicsIOTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TelematicsInputOutputAccessoryType_AccessoryType
        {
            get
            {
                return this.TelematicsInputOutputAccessoryType_AccessoryTypeField;
            }
            set
            {
                this.TelematicsInputOutputAccessoryType_AccessoryTypeField = value;
            }
        }
        
        /// <summary>
        /// Initializes a new instance of the TelematicsInputOutputAccessory class.
        /// </summary>
        public TelematicsInputOutputAccessory()
        {
        }
        
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes()
        {
            TitlePlural = ProjectResources.TelematicsInputOutputAccessoryEntityTitlePlural,
            TitleSingular = ProjectResources.TelematicsInputOutputAccessoryEntityTitleSingular,
            IconImageSmall = ProjectResources.TelematicsDeviceIconImageSmall,
            FunctionalGroup = EntityFunctionalGroup.Dispatching,
            HasPermissions = true,
            HasImportOptions = false,
            IsCacheable = true,
            HasRelatedEntityDisplaySettings = true,
            HasImportPermission = false,
            IsUndeleteSupported = false 
        };
        
        [System.Serializable()]
        [System.Diagnostics.DebuggerStepThrough()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="TelematicsInputOutputAccessory.BinarySensorAccessoryOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
        public class BinarySensorAccessoryOptions : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject
        {
            
            [System.Runtime.Serialization.OptionalField()]
            private string InputBiasType_InputBiasField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string VoltageHighLabelField;
            
            [System.Runtime.Serialization.OptionalField()]
            private string VoltageLowLabelField;
            
            /// <summary>
            /// Initializes a new instance of the TelematicsInputOutputAccessory.BinarySensorAccessoryOptions class.
            /// </summary>
            public BinarySensorAccessoryOptions()
            {
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string InputBiasType_InputBias
            {
                get
                {
                    return this.InputBiasType_InputBiasField;
                }
                set
                {
                    this.InputBiasType_InputBiasField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string VoltageHighLabel
            {
                get
                {
                    return this.VoltageHighLabelField;
                }
                set
                {
                    this.VoltageHighLabelField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string VoltageLowLabel
            {
                get
                {
                    return this.VoltageLowLabelField;
                }
                set
                {
                    this.VoltageLowLabelField = value;
                }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public InputBiasType InputBias
            {
                get
                {
                    InputBiasType valueToReturn;
                    Enum.TryParse(InputBiasType_InputBias,out valueToReturn);
                    return valueToReturn;
                }
                set
                {
                    InputBiasType_InputBias = value.ToString();
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelematicsInputOutputAccessoryType AccessoryType
        {
            get
            {
                TelematicsInputOutputAccessoryType valueToReturn;
                Enum.TryParse(this.TelematicsInputOutputAccessoryType_AccessoryType, out valueToReturn);
                return valueToReturn;
            }
            set
            {
                this.TelematicsInputOutputAccessoryType_AccessoryType = value.ToString();
            }
        }

        public override string ToString()
        {
            return EntityDescriber.Describe(this, false);
        }
    }
}
