using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// Represents instance of DepotEquipment entity known to the system
	/// </summary>
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "DepotEquipment", Namespace = "http://fenrario.com/apex/DataContracts/")]
	public class DepotEquipment : DataTransferObject
	{
		#region Storage Fields

		private Depot _depot;

		private Equipment _equipment;

		[OptionalField]
		private long DepotEntityKeyField;

		[OptionalField]
		private long EquipmentEntityKeyField;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the depot.
		/// </summary>
		/// <value>
		/// The depot.
		/// </value>
		public Depot Depot
		{
			get
			{
				_depot = EntityLookupTool.LookupEntityByKey<Depot>(this.DepotEntityKey);
				return _depot;
			}
			set
			{
				_depot = value;
				this.DepotEntityKey = _depot.EntityKey;
			}
		}

		/// <summary>
		/// Gets or sets the equipment.
		/// </summary>
		/// <value>
		/// The equipment.
		/// </value>
		public Equipment Equipment
		{
			get
			{
				_equipment = EntityLookupTool.LookupEntityByKey<Equipment>(this.EquipmentEntityKey);
				return _equipment;
			}
			set
			{
				_equipment = value;
				this.EquipmentEntityKey = _equipment.EntityKey;
			}
		}

        public EquipmentType EquipmentType { get { return EntityLookupTool.LookupEntityByKey<EquipmentType>(this.Equipment.EquipmentTypeEntityKey); } }

		[DataMember]
		public long DepotEntityKey
		{
			get { return this.DepotEntityKeyField; }
			set { this.DepotEntityKeyField = value; }
		}

		[DataMember]
		public long EquipmentEntityKey
		{
			get { return this.EquipmentEntityKeyField; }
			set { this.EquipmentEntityKeyField = value; }
		}
        #endregion

        #region Equatable Methods

		public override Boolean Equals(Object obj)
		{
			var self = obj as DepotEquipment;
			if (self == null)
			{
				return false;
			}

			return (self.DepotEntityKey == this.DepotEntityKey)
				&& (self.EquipmentEntityKey == this.EquipmentEntityKey);
		}

		public override Int32 GetHashCode()
		{
			return this.DepotEntityKey.GetHashCode()
				^ this.EquipmentEntityKey.GetHashCode();
		}
		
		#endregion
		
		#region Validators

		public static RequiredValidationRule DepotValidator = new RequiredValidationRule { Required = true, ValidatedProperty = ProjectResources.DepotTitle };		
		
		#endregion
	}
}
