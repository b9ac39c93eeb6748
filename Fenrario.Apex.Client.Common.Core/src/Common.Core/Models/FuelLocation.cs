using System;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "FuelLocation", Namespace = "http://datacontracts.example/apex/DataContracts/")]
    public class FuelLocation : Location
    {
        #region Data Members

        [OptionalField]
        private TimeSpan _additionalFixedTravelTime;
        [OptionalField]
        private double? _fuelPrice;
        [OptionalField]
        private string _fuelPriceEffectiveDate;
        [OptionalField]
        private double? _unleadedFuelPrice;
        [OptionalField]
        private string _unleadedFuelPriceEffectiveDate;

        [DataMember()]
        public TimeSpan AdditionalFixedTravelTime
        {
            get { return _additionalFixedTravelTime; }
            set { _additionalFixedTravelTime = value; }
        }

        [DataMember()]
        public double? FuelPrice
        {
            get { return _fuelPrice; }
            set { _fuelPrice = value; }
        }

        [DataMember()]
        public string FuelPriceEffectiveDate
        {
            get { return _fuelPriceEffectiveDate; }
            set { _fuelPriceEffectiveDate = value; }
        }

        [DataMember()]
        public double? UnleadedFuelPrice
        {
            get { return _unleadedFuelPrice; }
            set { _unleadedFuelPrice = value; }
        }

        [DataMember()]
        public string UnleadedFuelPriceEffectiveDate
        {
            get { return _unleadedFuelPriceEffectiveDate; }
            set { _unleadedFuelPriceEffectiveDate = value; }
        }

        #endregion

        #region Ctor
        public FuelLocation() : base()
        {
        }
        #endregion
    }
}
