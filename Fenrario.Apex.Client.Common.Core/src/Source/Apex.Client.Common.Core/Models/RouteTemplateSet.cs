#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Collections.Generic;
    using System.Linq;
    using System;
    using Validation;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RouteTemplateSet", Namespace="http://fenrario.com/apex/DataContracts/")]
    [Serializable()]
    public class RouteTemplateSet : RegionBasedAggregateRootEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IStandardDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware, IComparable<RouteTemplateSet> {

        [System.Runtime.Serialization.OptionalField()]
        private string DescriptionField;

        [System.Runtime.Serialization.OptionalField()]
        private string IdentifierField;

        [System.Runtime.Serialization.OptionalField()]
        private long[] RouteEntityKeysField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                    this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                    this.IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long[] RouteEntityKeys {
            get {
                return this.RouteEntityKeysField;
            }
            set {
                    this.RouteEntityKeysField = value;
            }
        }
        public bool Locked {get; set;}

        /// <summary>
        /// Describes the entity
        /// </summary>
        public override string ToString() {
            return Identifier.Equals(UnassignedRouteTemplateSetIdentifier) ?
                 Description :
                 Tools.EntityDescriber.Describe(this, false);
        }

        public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule();
        public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes {
            TitlePlural = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.RouteTemplateSetTitlePlural, 
            TitleSingular = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.RouteTemplateSetTitleSingular,
            IconImageSmall = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.RouteTemplateSetIconImageSmall,
            FunctionalGroup = EntityFunctionalGroup.Manifests,
            HasPermissions = false, 
            HasImportOptions = false, 
            HasImportPermission = false, 
            IsCacheable = true
        };
        public static string UnassignedRouteTemplateSetIdentifier = " ";

        public List<RouteTemplate> RouteTemplates { 
            get {
                return RouteEntityKeys.Select(k => Tools.EntityLookupTool.LookupEntityByKey<RouteTemplate>(k, false, false))
                                    .Where(e => e != null)
                                    .ToList();
            } 
        }
        
        public int CompareTo(RouteTemplateSet other) {
            return Identifier.CompareTo(other.Identifier);
        }
    }
}

#pragma warning restore 1591
