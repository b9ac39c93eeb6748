using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ClientStatistics", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ClientStatistics : DataTransferObject
    {
        
        [OptionalField()]
        private int NumberOfGooglePageViewsField;


        /// <summary>
        /// Gets or sets the number of google page views.
        /// </summary>
        [DataMember()]
        public int NumberOfGooglePageViews {
            get {
                return this.NumberOfGooglePageViewsField;
            }
            set {
                this.NumberOfGooglePageViewsField = value;
            }
        }

    }
}
