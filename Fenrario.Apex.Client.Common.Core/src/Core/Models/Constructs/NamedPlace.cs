using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "NamedPlace", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class NamedPlace : DataTransferObject
    {
        [OptionalField]
        private Address PlaceAddressField;

        [OptionalField]
        private string PlaceNameField;

        [DataMember]
        public Address PlaceAddress
        {
            get { return PlaceAddressField; }
            set { PlaceAddressField = value; }
        }

        [DataMember]
        public string PlaceName
        {
            get { return PlaceNameField; }
            set { PlaceNameField = value; }
        }
    }
}
