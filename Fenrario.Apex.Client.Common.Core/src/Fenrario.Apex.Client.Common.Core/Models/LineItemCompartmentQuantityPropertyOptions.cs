namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Specifies the options for including properties when retrieving instances of the LineItemCompartmentQuantity class.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LineItemCompartmentQuantityPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class LineItemCompartmentQuantityPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalField()]
        private bool LineItemField;
        
        [System.Runtime.Serialization.OptionalField()]
        private LineItemPropertyOptions LineItemOptionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool QuantitiesField;
        
        /// <summary>
        /// Gets or sets a value that indicates whether to include the LineItem for instances of the Fenrario.Apex.Client.Common.Core.Models.LineItemCompartmentQuantity class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LineItem {
            get {
                return this.LineItemField;
            }
            set {
                this.LineItemField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether to include the LineItemOptions for instances of the Fenrario.Apex.Client.Common.Core.Models.LineItemCompartmentQuantity class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LineItemPropertyOptions LineItemOptions {
            get {
                return this.LineItemOptionsField;
            }
            set {
                this.LineItemOptionsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value that indicates whether to include the Quantities for instances of the Fenrario.Apex.Client.Common.Core.Models.LineItemCompartmentQuantity class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Quantities {
            get {
                return this.QuantitiesField;
            }
            set {
                this.QuantitiesField = value;
            }
        }
    }
}
