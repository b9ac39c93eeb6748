using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "EquipmentTypeCompartment", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class EquipmentTypeCompartment : DomainEntity
    {
        private CompartmentType _compartmentType;

        [OptionalField]
        private Color ColorField;
        [OptionalField]
        private long CompartmentTypeEntityKeyField;
        [OptionalField]
        private string IdentifierField;
        [OptionalField]
        private double MaximumPercentCapacityField;
        [OptionalField]
        private double MinimumPercentCapacityField;
        [OptionalField]
        private int NumberOfBulkheadsField;

        public CompartmentType CompartmentType
        {
            get
            {
                _compartmentType = EntityLookupTool.LookupEntityByKey<CompartmentType>(CompartmentTypeEntityKey) ?? new CompartmentType();
                return _compartmentType;
            }
            set
            {
                _compartmentType = value;
                CompartmentTypeEntityKey = _compartmentType.EntityKey;
            }
        }

        private Quantities _maxCapacities;
        private Quantities _equipmentTypeCapacities;
		public Quantities EquipmentTypeCapacity
		{
			get
			{
				if (_equipmentTypeCapacities == null)
				{
					_equipmentTypeCapacities = new Quantities();
				}
				return _equipmentTypeCapacities;
			}
			set
			{
			    if (value != null)
			    {
			        _equipmentTypeCapacities = value;
			        _maxCapacities = null;
			    }
			}
		}

	    public Quantities MaxCapacity
	    {
	        get
	        {
	            if (_maxCapacities == null)
                {
                    _maxCapacities = new Quantities
				{
					Size1 = MaximumPercentCapacity * EquipmentTypeCapacity.Size1 / 100,
					Size2 = MaximumPercentCapacity * EquipmentTypeCapacity.Size2 / 100,
					Size3 = MaximumPercentCapacity * EquipmentTypeCapacity.Size3 / 100
				};
                }
	            return _maxCapacities;
	        }
	    }

		public override bool Equals(object obj)
		{
			var comp = obj as EquipmentTypeCompartment;
			if (comp == null)
			{
				return false;
			}
			return EntityKey.Equals(comp.EntityKey);
		}

		public override int GetHashCode()
		{
			return EntityKey.GetHashCode() ^ typeof (EquipmentTypeCompartment).GetHashCode();
		}

        [DataMember]
        public Color Color
        {
            get { return ColorField; }
            set { ColorField = value; }
        }

        [DataMember]
        public long CompartmentTypeEntityKey
        {
            get { return CompartmentTypeEntityKeyField; }
            set { CompartmentTypeEntityKeyField = value; }
        }

        [DataMember]
        public string Identifier
        {
            get { return IdentifierField; }
            set { IdentifierField = value; }
        }

        [DataMember]
        public double MaximumPercentCapacity
        {
            get { return MaximumPercentCapacityField; }
            set { MaximumPercentCapacityField = value; _maxCapacities = null; }
        }

        [DataMember]
        public double MinimumPercentCapacity
        {
            get { return MinimumPercentCapacityField; }
            set { MinimumPercentCapacityField = value; }
        }

        [DataMember]
        public int NumberOfBulkheads
        {
            get { return NumberOfBulkheadsField; }
            set { NumberOfBulkheadsField = value; }
        }

        public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule();
        public static RequiredValidationRule CompartmentTypeValidator = new RequiredValidationRule
        {
            Required = true,
            ValidatedProperty = ProjectResources.CompartmentTypeTitle
        };

        public static DoubleValidationRule MinimumPercentCapacityValidator = new DoubleValidationRule
        {
            MinValue = 0,
            MaxValue = 100,
            Precision = 4,
            ValidatedProperty = ProjectResources.MinimumPercentCapacityTitle
        };

        public static DoubleValidationRule MaximumPercentCapacityValidator = new DoubleValidationRule
        {
            MinValue = 1,
            MaxValue = 100,
            Precision = 4,
            ValidatedProperty = ProjectResources.MaximumPercentCapacityTitle
        };

        public static IntegerValidationRule NumberOfBulkheadsValidator = new IntegerValidationRule
        {
            MinValue = 0,
            MaxValue = 9999,
            ValidatedProperty = ProjectResources.NumberOfBulkheadsTitle
        };
    }
}
