/*
 * Declares a WCF data contract of nineteen boolean flags, each named after a route cost figure:
 * averages per distance, per numbered quantity size and per stop, toll costs, an overall total,
 * and equipment and worker totals with their breakdowns. Every public property reads and writes
 * only its own private field, so no flag depends on another and nothing sums, validates or
 * combines them. All flags start false and stay false for any element a payload leaves out.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{


    /// <summary>
    /// The Name and Namespace set here are what peers match on, so they must stay as they are for
    /// existing payloads to keep deserializing into this type.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="RouteCostsPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class RouteCostsPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.PropertyOptions
    {

    	/// <summary>
    	/// Fields start false and change only through their setter or deserialization; formatters
    	/// that honour OptionalField leave a field false when an older stream lacks it rather than
    	/// rejecting the stream.
    	/// </summary>
    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AverageCostPerDistanceField;

    	/// <summary>
    	/// The three numbered quantity-size flags each have their own field, so enabling Size1
    	/// leaves Size2 and Size3 unchanged.
    	/// </summary>
    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AverageCostPerQuantitySize1Field;

    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AverageCostPerQuantitySize2Field;

    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AverageCostPerQuantitySize3Field;

    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AverageCostPerStopField;

    	/// <summary>
    	/// TollCost and TotalTollCost are backed by distinct fields, unlike the aliased pairs in
    	/// RolePropertyOptions, so setting one never changes the other.
    	/// </summary>
    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TollCostField;

    	/// <summary>
    	/// TotalCost is a flag of its own, not derived from the equipment or worker flags; turning
    	/// every other Total flag on still leaves it false unless it is set.
    	/// </summary>
    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalCostField;

    	/// <summary>
    	/// TotalEquipmentCost and the three equipment breakdown flags below it are independent; no
    	/// setter passes a value from one to another.
    	/// </summary>
    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalEquipmentCostField;

    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalEquipmentDistanceCostField;

    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalEquipmentFixedCostField;

    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalEquipmentTimeCostField;

    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalTollCostField;

    	/// <summary>
    	/// The same holds for TotalWorkerCost and its six worker breakdown flags: each one is set
    	/// on its own.
    	/// </summary>
    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalWorkerCostField;

    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalWorkerDistanceCostField;

    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalWorkerFixedCostField;

    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalWorkerHourlyCostField;

    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalWorkerOvertimeCostField;

    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalWorkerPerQuantityCostField;

    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TotalWorkerStopCostField;

    	/// <summary>
    	/// Each DataMember property is written under its own name, so renaming a property renames
    	/// its XML element, and a value sent under the old name would be ignored, leaving this flag
    	/// false.
    	/// </summary>
    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool AverageCostPerDistance
    	{
    		get
    		{
    			return this.AverageCostPerDistanceField;
    		}
    		set
    		{
    			this.AverageCostPerDistanceField = value;
    		}
    	}

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool AverageCostPerQuantitySize1
    	{
    		get
    		{
    			return this.AverageCostPerQuantitySize1Field;
    		}
    		set
    		{
    			this.AverageCostPerQuantitySize1Field = value;
    		}
    	}

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool AverageCostPerQuantitySize2
    	{
    		get
    		{
    			return this.AverageCostPerQuantitySize2Field;
    		}
    		set
    		{
    			this.AverageCostPerQuantitySize2Field = value;
    		}
    	}

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool AverageCostPerQuantitySize3
    	{
    		get
    		{
    			return this.AverageCostPerQuantitySize3Field;
    		}
    		set
    		{
    			this.AverageCostPerQuantitySize3Field = value;
    		}
    	}

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool AverageCostPerStop
    	{
    		get
    		{
    			return this.AverageCostPerStopField;
    		}
    		set
    		{
    			this.AverageCostPerStopField = value;
    		}
    	}

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool TollCost
    	{
    		get
    		{
    			return this.TollCostField;
    		}
    		set
    		{
    			this.TollCostField = value;
    		}
    	}

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool TotalCost
    	{
    		get
    		{
    			return this.TotalCostField;
    		}
    		set
    		{
    			this.TotalCostField = value;
    		}
    	}

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool TotalEquipmentCost
    	{
    		get
    		{
    			return this.TotalEquipmentCostField;
    		}
    		set
    		{
    			this.TotalEquipmentCostField = value;
    		}
    	}

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool TotalEquipmentDistanceCost
    	{
    		get
    		{
    			return this.TotalEquipmentDistanceCostField;
    		}
    		set
    		{
    			this.TotalEquipmentDistanceCostField = value;
    		}
    	}

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool TotalEquipmentFixedCost
    	{
    		get
    		{
    			return this.TotalEquipmentFixedCostField;
    		}
    		set
    		{
    			this.TotalEquipmentFixedCostField = value;
    		}
    	}

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool TotalEquipmentTimeCost
    	{
    		get
    		{
    			return this.TotalEquipmentTimeCostField;
    		}
    		set
    		{
    			this.TotalEquipmentTimeCostField = value;
    		}
    	}

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool TotalTollCost
    	{
    		get
    		{
    			return this.TotalTollCostField;
    		}
    		set
    		{
    			this.TotalTollCostField = value;
    		}
    	}

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool TotalWorkerCost
    	{
    		get
    		{
    			return this.TotalWorkerCostField;
    		}
    		set
    		{
    			this.TotalWorkerCostField = value;
    		}
    	}

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool TotalWorkerDistanceCost
    	{
    		get
    		{
    			return this.TotalWorkerDistanceCostField;
    		}
    		set
    		{
    			this.TotalWorkerDistanceCostField = value;
    		}
    	}

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool TotalWorkerFixedCost
    	{
    		get
    		{
    			return this.TotalWorkerFixedCostField;
    		}
    		set
    		{
    			this.TotalWorkerFixedCostField = value;
    		}
    	}

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool TotalWorkerHourlyCost
    	{
    		get
    		{
    			return this.TotalWorkerHourlyCostField;
    		}
    		set
    		{
    			this.TotalWorkerHourlyCostField = value;
    		}
    	}

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool TotalWorkerOvertimeCost
    	{
    		get
    		{
    			return this.TotalWorkerOvertimeCostField;
    		}
    		set
    		{
    			this.TotalWorkerOvertimeCostField = value;
    		}
    	}

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool TotalWorkerPerQuantityCost
    	{
    		get
    		{
    			return this.TotalWorkerPerQuantityCostField;
    		}
    		set
    		{
    			this.TotalWorkerPerQuantityCostField = value;
    		}
    	}

    	/// <summary>
    	/// In ordinal name order this class's members sort exactly as declared, from
    	/// AverageCostPerDistance to this one, so TotalWorkerStopCost is the last element written.
    	/// </summary>
    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool TotalWorkerStopCost
    	{
    		get
    		{
    			return this.TotalWorkerStopCostField;
    		}
    		set
    		{
    			this.TotalWorkerStopCostField = value;
    		}
    	}
    }
}
