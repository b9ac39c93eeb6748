using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	using Resources = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;
	public partial class DepotEquipmentTypeQuantity
	{
		private Depot _depot;
		private EquipmentType _equipmentType;

		/// <summary>
		/// Depot this equipment type quantity belongs to.
		/// </summary>
		public Depot Depot
		{
			get
			{
				// Looked up by key on every read, so the cached field is overwritten each time. An
				// unknown key yields a new empty Depot, never null.
				_depot = EntityLookupTool.LookupEntityByKey<Depot>(DepotEntityKey) ?? new Depot();
				return _depot;
			}
			set
			{
				// The value must not be null, since its EntityKey is read next. Later reads still
				// go through the key lookup, not this instance.
				_depot = value;
				// Update the DepotEntityKey to point to the depot being passed in.
				// This ensures that code which only reads DepotEntityKeys is in sync
				// with the code reading the Depot property.
				DepotEntityKey = _depot.EntityKey;
			}
		}

		/// <summary>
		/// Equipment type this quantity refers to.
		/// </summary>
		public EquipmentType EquipmentType
		{
			get
			{
				_equipmentType = EntityLookupTool.LookupEntityByKey<EquipmentType>(EquipmentTypeEntityKey) ?? new EquipmentType();
				return _equipmentType;
			}
			set
			{
				_equipmentType = value;
				// Update the EquipmentTypeEntityKey to point to the equipment type being passed in.
				// This ensures that code which only reads EquipmentTypeEntityKeys is in sync
				// with the code reading the EquipmentType property.
				EquipmentTypeEntityKey = _equipmentType.EntityKey;
			}
		}

		public override bool Equals(object obj)
		{
			DepotEquipmentTypeQuantity other = obj as DepotEquipmentTypeQuantity;
			if (other == null)
			{
				return false;
			}

			// Only the two keys count; the quantity itself is ignored.
			return ((other.DepotEntityKey == DepotEntityKey) && (other.EquipmentTypeEntityKey == EquipmentTypeEntityKey));
		}

		public override int GetHashCode()
		{
			// XOR matches Equals but is symmetric: keys (1, 2) and (2, 1) both hash to 3.
			return DepotEntityKey.GetHashCode() ^ EquipmentTypeEntityKey.GetHashCode();
		}

		#region Validators

		/// <summary>
		/// Validator for depot.
		/// </summary>
		public static RequiredValidationRule DepotValidator = new RequiredValidationRule { Required = true, ValidatedProperty = Resources.DepotTitle };

		/// <summary>
		/// Validator for quantity.
		/// </summary>
		public static IntegerValidationRule QuantityValidator = new IntegerValidationRule
		{
			MinValue = 0,
			MaxValue = 9999,
			ValidatedProperty = Resources.QuantityCaption
		};

		#endregion
	}
}
