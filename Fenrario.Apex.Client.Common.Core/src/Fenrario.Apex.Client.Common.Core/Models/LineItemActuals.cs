#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models
{

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LineItemActuals", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routi" +
        "ng.DataContracts")]
    [System.SerializableAttribute()]
    public class LineItemActuals : DataTransferObject
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Quantities DamagedQuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double DamagedQuantityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long EntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Quantities OverQuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double OverQuantityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Quantities QuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double QuantityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Quantities ShortQuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ShortQuantityField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Quantities DamagedQuantities {
            get {
                return this.DamagedQuantitiesField;
            }
            set {
                this.DamagedQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double DamagedQuantity {
            get {
                return this.DamagedQuantityField;
            }
            set {
                this.DamagedQuantityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long EntityKey {
            get {
                return this.EntityKeyField;
            }
            set {
                this.EntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Quantities OverQuantities {
            get {
                return this.OverQuantitiesField;
            }
            set {
                this.OverQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double OverQuantity {
            get {
                return this.OverQuantityField;
            }
            set {
                this.OverQuantityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Quantities Quantities {
            get {
                return this.QuantitiesField;
            }
            set {
                this.QuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Quantity {
            get {
                return this.QuantityField;
            }
            set {
                this.QuantityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Quantities ShortQuantities {
            get {
                return this.ShortQuantitiesField;
            }
            set {
                this.ShortQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ShortQuantity {
            get {
                return this.ShortQuantityField;
            }
            set {
                this.ShortQuantityField = value;
            }
        }

        public LineItemActuals(LineItem lineItem)
        {
            EntityKey = lineItem.EntityKey;
            Quantities = lineItem.Quantities;
            OverQuantities = lineItem.OverQuantities;
            ShortQuantities = lineItem.ShortQuantities;
            DamagedQuantities = lineItem.DamagedQuantities;
            Identifier = lineItem.Identifier;
            Type = lineItem.Type;
            if(lineItem.Task != null && lineItem.Task.Order != null)
            {
                OrderIdentifier = lineItem.Task.Order.Identifier;
            }
        }

        public LineItemActuals(string orderIdentifier, LineItem lineItem) : this(lineItem)
        {
            OrderIdentifier = orderIdentifier;
        }

        public override int GetHashCode()
        {
            return EntityKey.GetHashCode() ^ Quantity.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            var actual = obj as LineItemActuals;

            if (actual == null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            if (EntityKey != actual.EntityKey)
            {
                return false;
            }
            if (Quantity != actual.Quantity)
            {
                return false;
            }
            return true;
        }

        public string OrderIdentifier { get; protected set; }
        public string Identifier { get; protected set; }
        public LineItemType Type { get; protected set; }
    }
}
#pragma warning restore 1591
