/*
 * Four property inclusion modes, 0 to 3, sent as a data contract enum in which only the four
 * marked members are on the wire. The long run of unmarked names after them are aliases of those
 * same four numbers.
 */
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    /// <summary>
    /// There are no comments for PropertyInclusionMode in the schema.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="PropertyInclusionMode", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Data" +
        "TransferObjectMapping")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum PropertyInclusionMode {
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AllWithoutChildren = 1,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        All = 2,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AccordingToPropertyOptions = 3,
        
        // Other names the client code gives these modes.
        ExcludeAll = None,
        ExcludeDescendants = AllWithoutChildren,
        ExcludeComplexProperties = AllWithoutChildren,
        IncludeNonListAndSubSetListProperties = AllWithoutChildren,
        AllProperties = All,
        AllCurrent = All,
        FullInstance = All,
        IncludeAll = All,
        /// <summary>
        /// Default is an alias of All, 2, but default(PropertyInclusionMode) is 0, which is None
        /// and ExcludeAll. A field that is never set therefore means None rather than All.
        /// </summary>
        Default = All,
        Automatic = All,
        Client = All,
        Specified = AccordingToPropertyOptions,
        SpecifiedProperties = AccordingToPropertyOptions,
        SpecifiedInclusive = AccordingToPropertyOptions,
        Include = AccordingToPropertyOptions,
        IncludeOnly = AccordingToPropertyOptions,
        IncludeSpecifiedProperties = AccordingToPropertyOptions,
        IncludeRoutingProperties = AccordingToPropertyOptions,
        IncludeGridVisible = AccordingToPropertyOptions,
        IncludeExclude = AccordingToPropertyOptions,
        IncludeExcludeUnspecified = AccordingToPropertyOptions,
        InclusionList = AccordingToPropertyOptions,
        Inclusive = AccordingToPropertyOptions,
        Explicit = AccordingToPropertyOptions,
        ExplicitInclusive = AccordingToPropertyOptions,
        /// <summary>
        /// Exclude, Exclusive, ExclusionList and Blacklist equal AccordingToPropertyOptions, 3,
        /// exactly as Include and IncludeOnly do. At runtime these names cannot be told apart.
        /// </summary>
        Exclude = AccordingToPropertyOptions,
        ExcludeByDefault = AccordingToPropertyOptions,
        ExcludeDefaults = AccordingToPropertyOptions,
        Exclusive = AccordingToPropertyOptions,
        ExclusionList = AccordingToPropertyOptions,
        Blacklist = AccordingToPropertyOptions,
        NoneByDefault = AccordingToPropertyOptions,
        OnlyRequestedProperties = AccordingToPropertyOptions,
        Options = AccordingToPropertyOptions,
        PropertyOptions = AccordingToPropertyOptions,
        UseOptions = AccordingToPropertyOptions,
        SetInclusionByName = AccordingToPropertyOptions,
        Custom = AccordingToPropertyOptions,
        /// <summary>
        /// Because aliases share values, ToString and serialization may give a different name than
        /// the one written in code; for example TracDas may come back as
        /// AccordingToPropertyOptions.
        /// </summary>
        TracDas = AccordingToPropertyOptions,
    }
}

#pragma warning restore 1591
