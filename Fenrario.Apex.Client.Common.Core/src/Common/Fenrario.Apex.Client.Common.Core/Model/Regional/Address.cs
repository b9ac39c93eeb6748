using Fenrario.Apex.Client.Common.Core.Validation;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "Address", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class Address : ImmutableObject
    {
        /// <summary>
        /// Address Line 1 Validator
        /// </summary>
        public static StringValidationRule AddressLine1Validator = new StringValidationRule() { MaxLength = 255 };
        /// <summary>
        /// Address Line 2 Validator
        /// </summary>
        public static StringValidationRule AddressLine2Validator = new StringValidationRule() { MaxLength = 255 };
        /// <summary>
        /// Cross Street Validator
        /// </summary>
        public static StringValidationRule CrossStreetValidator = new StringValidationRule() { MaxLength = 255 };

        [OptionalField]
        private string AddressLine1Field;
        [OptionalField]
        private string AddressLine2Field;
        [OptionalField]
        private string CrossStreetField;
        [OptionalField]
        private Locality LocalityField;

        /// <summary>
        /// default constructors
        /// </summary>
        public Address()
        {
            Locality = new Locality();
        }

        [DataMember]
        public string AddressLine1
        {
            get { return AddressLine1Field; }
            set { AddressLine1Field = value; }
        }

        [DataMember]
        public string AddressLine2
        {
            get { return AddressLine2Field; }
            set { AddressLine2Field = value; }
        }

        [DataMember]
        public string CrossStreet
        {
            get { return CrossStreetField; }
            set { CrossStreetField = value; }
        }

        [DataMember]
        public Locality Locality
        {
            get { return LocalityField; }
            set { LocalityField = value; }
        }

        /// <summary>
        /// Formatted address string
        /// </summary>
        public string AddressString
        {
            get { return ToString(); }
        }
        
        /// <summary>
        /// Override to string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            Locality source = this.Locality ?? new Locality();
            Fenrario.Base.Regional.Locality locality = new Fenrario.Base.Regional.Locality(
                source.CountryISO3Abbr, 
                new List<string>() { source.AdminDivision1, source.AdminDivision2, source.AdminDivision3, source.AdminDivision4, source.AdminDivision5 },
                source.PostalCode);

            Fenrario.Base.Regional.Address address = new Fenrario.Base.Regional.Address(locality, this.AddressLine1, this.AddressLine2);
            return address.Format(true);
        }
    }
}
