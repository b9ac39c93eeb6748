using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DebuggerStepThrough]
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    public class DetailItemVerificationAction : StopBasedActionDto
    {
        
        [OptionalField]
        private DetailItem[] DetailItemsField;
        
        [OptionalField]
        private string VerificationLocationType_VerificationLocationTypeField;
        
        [OptionalField]
        private string VerificationType_VerificationTypeField;

        #region Serailzation

        [DataMember(IsRequired = false)]
        public DetailItem[] DetailItems
        {
            get
            {
                return this.DetailItemsField;
            }
            set
            {
                this.DetailItemsField = value;
            }
        }

        [DataMember(IsRequired=false)]
        public string VerificationLocationType_VerificationLocationType
        {
            get
            {
                return this.VerificationLocationType_VerificationLocationTypeField;
            }
            set
            {
                this.VerificationLocationType_VerificationLocationTypeField = value;
            }
        }
        
        [DataMember(IsRequired=false)]
        public string VerificationType_VerificationType
        {
            get
            {
                return this.VerificationType_VerificationTypeField;
            }
            set
            {
                this.VerificationType_VerificationTypeField = value;
            }
        }

        #endregion // Serailzation

        #region Properties

        /// <summary>
        /// Verification Type. Entered as an enum and converted to a string to transmit to the server.
        /// </summary>
        /// <example>Entered as -> Departure, Transmitted as -> "Departure"</example>
        [DataMember(IsRequired=false)]
        public VerificationType VerificationType
        {
            get
            {
                VerificationType returnValue;
                Enum.TryParse( this.VerificationType_VerificationType,
                    out returnValue );
                return( returnValue );
            }
            set 
            { 
                this.VerificationType_VerificationType = value.ToString();
            }
        }

        /// <summary>
        /// Verification location as an enum.
        /// </summary>
        [DataMember( IsRequired = false )]
        public VerificationLocationType VerificationLocationType
        {
            get
            {
                VerificationLocationType returnValue;
                Enum.TryParse( this.VerificationLocationType_VerificationLocationType,
                    out returnValue );
                return ( returnValue );
            }
            set
            {
                this.VerificationLocationType_VerificationLocationType = value.ToString();
            }
        }

        #endregion // Properties
    }
}
