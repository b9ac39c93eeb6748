using System;
using System.Diagnostics;
using System.CodeDom.Compiler;
using System.Runtime;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Fenrario.Apex.Client.Common.Core.Models;
namespace Fenrario.Apex.Client.Common.Core.Models {
	/// <summary>
	/// Holds a shareable entity's key, its type and its accessors. The contract name, not the class
	/// name, names the wire element.
	/// </summary>
	[Serializable, DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name = "ShareEntity", Namespace = "http://fenrario.com/apex/")]
	public class ShareEntity : IExtensibleDataObject {
		/// <summary>
		/// NonSerialized keeps runtime formatters from writing this field; only the data contract
		/// serializer fills it.
		/// </summary>
		[NonSerialized]
		private ExtensionDataObject extensionDataField;
		/// <summary>
		/// OptionalField lets a runtime formatter read a stream that lacks this field, which then
		/// stays at its default of 0.
		/// </summary>
		[OptionalField]
		private long shareableEntityKeyField;
		[OptionalField]
		private EntityType shareableTypeField;
		[OptionalField]
		private ShareableEntityAccessor[] shareableEntityAccessorsField;
		/// <summary>
		/// On read, the serializer stores elements that match no DataMember here and writes them
		/// back on serialization. Copying values into a new instance without this one drops them.
		/// </summary>
		public ExtensionDataObject ExtensionData {
			get {
				return extensionDataField;
			}
			set {
				extensionDataField = value;
			}
		}
		/// <summary>
		/// With no Name given, the element takes the property name. IsRequired defaults to false,
		/// so a missing element leaves 0.
		/// </summary>
		[DataMember()]
		public long shareableEntityKey {
			get {
				return shareableEntityKeyField;
			}
			set {
				shareableEntityKeyField = value;
			}
		}
		[DataMember()]
		public EntityType shareableType {
			get {
				return shareableTypeField;
			}
			set {
				shareableTypeField = value;
			}
		}
		/// <summary>
		/// Order 2 puts this after both unordered members, which sort ordinally: shareableEntityKey
		/// ('E') before shareableType ('T'). Without Order it would land between them, since 'A'
		/// precedes 'K'. The getter returns the stored array itself.
		/// </summary>
		[DataMember(Order = 2)]
		public ShareableEntityAccessor[] shareableEntityAccessors {
			get {
				return shareableEntityAccessorsField;
			}
			set {
				shareableEntityAccessorsField = value;
			}
		}
	}
}
namespace Fenrario.Apex.Client.Common.Core.Models {
	/// <summary>
	/// Has the same members and order as ShareEntity but a different contract name, so equal values
	/// serialize under different root elements.
	/// </summary>
	[Serializable, DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name = "CreateAndUpdateSharedEntityAccess", Namespace = "http://fenrario.com/apex/")]
	public class CreateAndUpdateSharedEntityAccess : IExtensibleDataObject {
		[NonSerialized]
		private ExtensionDataObject extensionDataField;
		[OptionalField]
		private long shareableEntityKeyField;
		[OptionalField]
		private EntityType shareableTypeField;
		[OptionalField]
		private ShareableEntityAccessor[] shareableEntityAccessorsField;
		public ExtensionDataObject ExtensionData {
			get {
				return extensionDataField;
			}
			set {
				extensionDataField = value;
			}
		}
		[DataMember()]
		public long shareableEntityKey {
			get {
				return shareableEntityKeyField;
			}
			set {
				shareableEntityKeyField = value;
			}
		}
		[DataMember()]
		public EntityType shareableType {
			get {
				return shareableTypeField;
			}
			set {
				shareableTypeField = value;
			}
		}
		[DataMember(Order = 2)]
		public ShareableEntityAccessor[] shareableEntityAccessors {
			get {
				return shareableEntityAccessorsField;
			}
			set {
				shareableEntityAccessorsField = value;
			}
		}
	}
}
namespace Fenrario.Apex.Client.Common.Core.Models {
	/// <summary>
	/// Members come out as regionContext, then recurringOrders, then options. The unordered member
	/// goes before Orders 1 and 2.
	/// </summary>
	[Serializable, DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name = "CreateTerritories", Namespace = "http://fenrario.com/apex/")]
	public class CreateTerritories : IExtensibleDataObject {
		[NonSerialized]
		private ExtensionDataObject extensionDataField;
		[OptionalField]
		private RegionContext regionContextField;
		[OptionalField]
		private DomainInstance[] recurringOrdersField;
		[OptionalField]
		private CreateTerritoriesParameters optionsField;
		public ExtensionDataObject ExtensionData {
			get {
				return extensionDataField;
			}
			set {
				extensionDataField = value;
			}
		}
		[DataMember()]
		public RegionContext regionContext {
			get {
				return regionContextField;
			}
			set {
				regionContextField = value;
			}
		}
		/// <summary>
		/// Because EmitDefaultValue stays true, a null array is written as a nil element rather
		/// than left out.
		/// </summary>
		[DataMember(Order = 1)]
		public DomainInstance[] recurringOrders {
			get {
				return recurringOrdersField;
			}
			set {
				recurringOrdersField = value;
			}
		}
		[DataMember(Order = 2)]
		public CreateTerritoriesParameters options {
			get {
				return optionsField;
			}
			set {
				optionsField = value;
			}
		}
	}
}
namespace Fenrario.Apex.Client.Common.Core.Models {
	/// <summary>
	/// Has the same shape as CreateTerritories, but with territories as the array and
	/// StrategicRoutingParameters as the options type.
	/// </summary>
	[Serializable, DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name = "CreateStrategicRoutes", Namespace = "http://fenrario.com/apex/")]
	public class CreateStrategicRoutes : IExtensibleDataObject {
		[NonSerialized]
		private ExtensionDataObject extensionDataField;
		[OptionalField]
		private RegionContext regionContextField;
		[OptionalField]
		private DomainInstance[] territoriesField;
		[OptionalField]
		private StrategicRoutingParameters optionsField;
		public ExtensionDataObject ExtensionData {
			get {
				return extensionDataField;
			}
			set {
				extensionDataField = value;
			}
		}
		[DataMember()]
		public RegionContext regionContext {
			get {
				return regionContextField;
			}
			set {
				regionContextField = value;
			}
		}
		/// <summary>
		/// This shares the default order with regionContext, so name decides: 'r' precedes 't'.
		/// </summary>
		[DataMember()]
		public DomainInstance[] territories {
			get {
				return territoriesField;
			}
			set {
				territoriesField = value;
			}
		}
		[DataMember(Order = 2)]
		public StrategicRoutingParameters options {
			get {
				return optionsField;
			}
			set {
				optionsField = value;
			}
		}
	}
}
namespace Fenrario.Apex.Client.Common.Core.Models {
	/// <summary>
	/// The third member is named parameters, not options, so its element name differs from the one
	/// in CreateTerritories.
	/// </summary>
	[Serializable, DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name = "CalculateCreateTerritoriesTargets", Namespace = "http://fenrario.com/apex/")]
	public class CalculateCreateTerritoriesTargets : IExtensibleDataObject {
		[NonSerialized]
		private ExtensionDataObject extensionDataField;
		[OptionalField]
		private RegionContext regionContextField;
		[OptionalField]
		private DomainInstance[] recurringOrdersField;
		[OptionalField]
		private CalculateCreateTerritoriesTargetsParameters parametersField;
		public ExtensionDataObject ExtensionData {
			get {
				return extensionDataField;
			}
			set {
				extensionDataField = value;
			}
		}
		[DataMember()]
		public RegionContext regionContext {
			get {
				return regionContextField;
			}
			set {
				regionContextField = value;
			}
		}
		[DataMember(Order = 1)]
		public DomainInstance[] recurringOrders {
			get {
				return recurringOrdersField;
			}
			set {
				recurringOrdersField = value;
			}
		}
		[DataMember(Order = 2)]
		public CalculateCreateTerritoriesTargetsParameters parameters {
			get {
				return parametersField;
			}
			set {
				parametersField = value;
			}
		}
	}
}
namespace Fenrario.Apex.Client.Common.Core.Models {
	/// <summary>
	/// Uses the same member names and order as CalculateCreateTerritoriesTargets, under its own
	/// contract name.
	/// </summary>
	[Serializable, DebuggerStepThrough, GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name = "CalculateCreateTerritoriesTargetsForPass", Namespace = "http://fenrario.com/apex/")]
	public class CalculateCreateTerritoriesTargetsForPass : IExtensibleDataObject {
		[NonSerialized]
		private ExtensionDataObject extensionDataField;
		[OptionalField]
		private RegionContext regionContextField;
		[OptionalField]
		private DomainInstance[] recurringOrdersField;
		/// <summary>
		/// Typed CreateTerritoriesParameters, the options type of CreateTerritories, rather than
		/// CalculateCreateTerritoriesTargetsParameters.
		/// </summary>
		[OptionalField]
		private CreateTerritoriesParameters parametersField;
		public ExtensionDataObject ExtensionData {
			get {
				return extensionDataField;
			}
			set {
				extensionDataField = value;
			}
		}
		[DataMember()]
		public RegionContext regionContext {
			get {
				return regionContextField;
			}
			set {
				regionContextField = value;
			}
		}
		[DataMember(Order = 1)]
		public DomainInstance[] recurringOrders {
			get {
				return recurringOrdersField;
			}
			set {
				recurringOrdersField = value;
			}
		}
		[DataMember(Order = 2)]
		public CreateTerritoriesParameters parameters {
			get {
				return parametersField;
			}
			set {
				parametersField = value;
			}
		}
	}
}
