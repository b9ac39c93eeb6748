using System;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Class object to describe a toll cost calculation.
    /// </summary>
    public class Toll
    {
        public NetworkVehicleConstraintType VehicleConstraintType;

        /// <summary>
        /// Default ctor - Initializes member vars
        /// </summary>
        public Toll()
        {
            // Strings start empty, not null. VehicleConstraintType keeps its default value.
            TollCost = 0.00;
            NumberOfAxles = string.Empty;
            ArcFromTo = string.Empty;
        }

        /// <summary>
        /// Double amount toll costs.
        /// </summary>
        public double TollCost { get; set; }

        /// <summary>
        /// Number of axles the toll applies to.
        /// </summary>
        public string NumberOfAxles { get; set; }

        /// <summary>
        /// Description of the toll that is defined in arc attributes.
        /// </summary>
        public string ArcFromTo { get; set; }

        /// <summary>
        /// Toll cost validation rule
        /// </summary>
        public static DoubleValidationRule TollCostValidator = new DoubleValidationRule
        {
            ValidatedProperty = ProjectResources.TollCostCaption,
            AllowNullValue = false,
            Precision = 2,
            MinValue = 0.00,
            MaxValue = 999999.99
        };
    }
}
