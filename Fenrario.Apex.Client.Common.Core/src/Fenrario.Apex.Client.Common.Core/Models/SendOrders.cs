using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Base.SystemExtensions;
using System.Runtime.Serialization;
using System.Windows;


namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <summary>
    /// Send orders to a particular map layer.
    /// </summary>
    public partial class SendOrders : IExtensibleDataObject {

        /// <summary>
        /// Validator for lat/long precision property.
        /// </summary>
        public static IntegerValidationRule LatLongPrecisionValidator = new IntegerValidationRule {
            MinValue = 0,
            MaxValue = 6,
            ValidatedProperty = Resources.ProjectResources.LatLongPrecisionTitle
        };

    }
}
