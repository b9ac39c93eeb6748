/*
 * Describes, as a WCF data contract, a set of boolean flags named after a role's properties, plus
 * one nested ClientApplicationPermissionPropertyOptions object. Most public properties read and
 * write their own private field. Three of them, OMMCardVisibilityPermissionsList, Permissions and
 * Type, are aliases that forward to another property and so share its field. A new instance, or
 * one read from a payload that omits an element, has every flag false and the nested options null,
 * because no field is given an initial value.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{


    /// <summary>
    /// Name and Namespace here, not the class name, decide the element identity the serializer
    /// reads and writes, so changing either stops exchange with peers built against the current
    /// contract even if every member stays the same.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="RolePropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class RolePropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions
    {

    	/// <summary>
    	/// Each bool field backs one data member and is false until set; OptionalField matters only
    	/// to formatters that honour [Serializable], letting an older stream without the field load
    	/// with it false instead of failing.
    	/// </summary>
    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AggregateRootPermissionsField;

    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ClientApplicationPermissionsField;

    	/// <summary>
    	/// Unlike its neighbours this field holds a nested options object rather than a flag; it is
    	/// null until assigned, setting the ClientApplicationPermissions flag does not create it,
    	/// and a null value is written as a nil element, so readers must allow for it.
    	/// </summary>
    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.ClientApplicationPermissionPropertyOptions ClientApplicationPermissionsOptionsField;

    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CompliancePermissionsField;

    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;

    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;

    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsAdminField;

    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeletedField;

    	/// <summary>
    	/// Sole storage for two public names:
    	/// ListOfOMMCardVisibilityPermissions_OMMCardVisibilityPermissionsList and the
    	/// OMMCardVisibilityPermissionsList alias below both end up reading and writing this field.
    	/// </summary>
    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ListOfOMMCardVisibilityPermissions_OMMCardVisibilityPermissionsListField;

    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ListOfPermission_PermissionsField;

    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OMMCardVisibilityPermissionField;

    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OperationsUnitPermissionsField;

    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RoleType_TypeField;

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool AggregateRootPermissions
    	{
    		get
    		{
    			return this.AggregateRootPermissionsField;
    		}
    		set
    		{
    			this.AggregateRootPermissionsField = value;
    		}
    	}

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool ClientApplicationPermissions
    	{
    		get
    		{
    			return this.ClientApplicationPermissionsField;
    		}
    		set
    		{
    			this.ClientApplicationPermissionsField = value;
    		}
    	}

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public Fenrario.Apex.Client.Common.Core.Models.ClientApplicationPermissionPropertyOptions ClientApplicationPermissionsOptions
    	{
    		get
    		{
    			return this.ClientApplicationPermissionsOptionsField;
    		}
    		set
    		{
    			this.ClientApplicationPermissionsOptionsField = value;
    		}
    	}

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool CompliancePermissions
    	{
    		get
    		{
    			return this.CompliancePermissionsField;
    		}
    		set
    		{
    			this.CompliancePermissionsField = value;
    		}
    	}

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool Description
    	{
    		get
    		{
    			return this.DescriptionField;
    		}
    		set
    		{
    			this.DescriptionField = value;
    		}
    	}

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool Identifier
    	{
    		get
    		{
    			return this.IdentifierField;
    		}
    		set
    		{
    			this.IdentifierField = value;
    		}
    	}

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool IsAdmin
    	{
    		get
    		{
    			return this.IsAdminField;
    		}
    		set
    		{
    			this.IsAdminField = value;
    		}
    	}

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool IsDeleted
    	{
    		get
    		{
    			return this.IsDeletedField;
    		}
    		set
    		{
    			this.IsDeletedField = value;
    		}
    	}

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool ListOfOMMCardVisibilityPermissions_OMMCardVisibilityPermissionsList
    	{
    		get
    		{
    			return this.ListOfOMMCardVisibilityPermissions_OMMCardVisibilityPermissionsListField;
    		}
    		set
    		{
    			this.ListOfOMMCardVisibilityPermissions_OMMCardVisibilityPermissionsListField = value;
    		}
    	}

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool ListOfPermission_Permissions
    	{
    		get
    		{
    			return this.ListOfPermission_PermissionsField;
    		}
    		set
    		{
    			this.ListOfPermission_PermissionsField = value;
    		}
    	}

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool OMMCardVisibilityPermission
    	{
    		get
    		{
    			return this.OMMCardVisibilityPermissionField;
    		}
    		set
    		{
    			this.OMMCardVisibilityPermissionField = value;
    		}
    	}

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool OperationsUnitPermissions
    	{
    		get
    		{
    			return this.OperationsUnitPermissionsField;
    		}
    		set
    		{
    			this.OperationsUnitPermissionsField = value;
    		}
    	}

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool RoleType_Type
    	{
    		get
    		{
    			return this.RoleType_TypeField;
    		}
    		set
    		{
    			this.RoleType_TypeField = value;
    		}
    	}

    	/// <summary>
    	/// Forwards through the ListOf... property to its field, so setting either name to true
    	/// makes both read true. Both are data members, so the value is written twice under two
    	/// element names; in the default ordinal member order this name sorts after the ListOf...
    	/// name, so on reading its value is applied last if the two disagree.
    	/// </summary>
    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool OMMCardVisibilityPermissionsList
    	{
    		get
    		{
    			return this.ListOfOMMCardVisibilityPermissions_OMMCardVisibilityPermissionsList;
    		}
    		set
    		{
    			this.ListOfOMMCardVisibilityPermissions_OMMCardVisibilityPermissionsList = value;
    		}
    	}

    	/// <summary>
    	/// Same forwarding for ListOfPermission_Permissions: after Permissions = true,
    	/// ListOfPermission_Permissions also returns true. Because Permissions sorts after the
    	/// longer name, a payload carrying both applies Permissions last.
    	/// </summary>
    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool Permissions
    	{
    		get
    		{
    			return this.ListOfPermission_Permissions;
    		}
    		set
    		{
    			this.ListOfPermission_Permissions = value;
    		}
    	}

    	/// <summary>
    	/// Forwards to RoleType_Type, which reads RoleType_TypeField. Type sorts after
    	/// RoleType_Type, so a payload with RoleType_Type true and Type false leaves the shared
    	/// field false.
    	/// </summary>
    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool Type
    	{
    		get
    		{
    			return this.RoleType_Type;
    		}
    		set
    		{
    			this.RoleType_Type = value;
    		}
    	}
    }
}
