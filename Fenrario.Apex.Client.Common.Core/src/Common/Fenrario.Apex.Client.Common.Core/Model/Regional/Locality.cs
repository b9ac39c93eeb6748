using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "Locality", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class Locality : ImmutableObject
    {
        /// <summary>
        /// Admin Division1 validator
        /// </summary>
        public static AdminDivisionValidationRule AdminDivision1Validator = new AdminDivisionValidationRule();
        /// <summary>
        /// Admin Division2 validator
        /// </summary>
        public static AdminDivisionValidationRule AdminDivision2Validator = new AdminDivisionValidationRule();
        /// <summary>
        /// Admin Division3 validator
        /// </summary>
        public static AdminDivisionValidationRule AdminDivision3Validator = new AdminDivisionValidationRule();
        /// <summary>
        /// Admin Division4 validator
        /// </summary>
        public static AdminDivisionValidationRule AdminDivision4Validator = new AdminDivisionValidationRule();
        /// <summary>
        /// Admin Division5 validator
        /// </summary>
        public static AdminDivisionValidationRule AdminDivision5Validator = new AdminDivisionValidationRule();
        /// <summary>
        /// Postal code validator
        /// </summary>
        public static StringValidationRule PostalCodeValidator = new StringValidationRule() { MaxLength = 15 };

        [OptionalField]
        private string AdminDivision1Field;
        [OptionalField]
        private string AdminDivision2Field;
        [OptionalField]
        private string AdminDivision3Field;
        [OptionalField]
        private string AdminDivision4Field;
        [OptionalField]
        private string AdminDivision5Field;
        [OptionalField]
        private string AdminDivisionCityField;
        [OptionalField]
        private string CountryISO3AbbrField;
        [OptionalField]
        private string PostalCodeField;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public Locality()
        {
            //set the defaults
            CountryISO3Abbr = SingleRegionContext.Current.BusinessUnit.Defaults.CountryISO3Abbr;
        }

        [DataMember]
        public string AdminDivision1
        {
            get { return AdminDivision1Field; }
            set { AdminDivision1Field = value; }
        }

        [DataMember]
        public string AdminDivision2
        {
            get { return AdminDivision2Field; }
            set { AdminDivision2Field = value; }
        }

        [DataMember]
        public string AdminDivision3
        {
            get { return AdminDivision3Field; }
            set { AdminDivision3Field = value; }
        }

        [DataMember]
        public string AdminDivision4
        {
            get { return AdminDivision4Field; }
            set { AdminDivision4Field = value; }
        }

        [DataMember]
        public string AdminDivision5
        {
            get { return AdminDivision5Field; }
            set { AdminDivision5Field = value; }
        }

        [DataMember]
        public string AdminDivisionCity
        {
            get { return AdminDivisionCityField; }
            set { AdminDivisionCityField = value; }
        }

        [DataMember]
        public string CountryISO3Abbr
        {
            get { return CountryISO3AbbrField; }
            set { CountryISO3AbbrField = value; }
        }

        [DataMember]
        public string PostalCode
        {
            get { return PostalCodeField; }
            set { PostalCodeField = value; }
        }

        /// <summary>
        /// Format the entire locality object
        /// </summary>
        /// <returns></returns>
        public string Format()
        {
            return new Fenrario.Base.Regional.Locality(
                    CountryISO3Abbr,
                    new List<string>() { AdminDivision1, AdminDivision2, AdminDivision3, AdminDivision4, AdminDivision5 },
                    PostalCode).Format();
        }
    }
}
