using System;
using System.Collections.Generic;
using System.Reflection;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Represents a functional group that locally provides some variance for the abstractly-described
    /// client-agnostic entity sets on the server.  Functional groups are constants that are only 
    /// ever encountered locally and have no server-side dependency.
    /// </summary>
    /// <remarks>Added 31-Oct-2012</remarks>
    public class EntityFunctionalGroup
    {
        /// <summary>
        /// Filled on the first EntityTypes read and kept from then on.
        /// </summary>
        private Type[] _entityTypes;

        /// <summary>
        /// The functional group that represents all base entity types.<br/>
        /// (Does not include variant groups!)
        /// </summary>
        public static EntityFunctionalGroup AllGroups
        {
            // A new group is built on every read, from the current UserPermissions, so two reads
            // never return the same instance. The fixed groups come first in this order, followed
            // by the permitted ones. Because InitializeEntityTypes matches by reference, this
            // fresh instance matches no type attributes, and the entity types are reached through
            // SubGroups.
            get
            {
                // Dev note: I would have prefered to have initialized this member-wise as a constant, but all the
                // other functional groups and their entity relations switch off public static achieving some duplication on this.
                var subGroups = new List<EntityFunctionalGroup>(
                    new[]
                        {
                            Administration,
                            ServiceRules,
                            Resources,
                            Orders,
                            Accounts,
                            Manifests,
                            Import,
                            Reporting
                        } );

                // include permission-restricted groups if permissions checked and issued
                if( UserPermissions.HasRouting )
                {
                    // Each optional group is added only if its permission flag is set at the time
                    // of this read.
                    subGroups.Add( Routing );
                }

                if( UserPermissions.HasDispatch )
                {
                    subGroups.Add( Dispatching );
                }

                if( UserPermissions.HasActiveAlert )
                {
                    subGroups.Add( ActiveAlert );
                }

                if( UserPermissions.HasPlanning )
                {
                    subGroups.Add( Planning );
                }

                return new EntityFunctionalGroup( ProjectResources.EntityFunctionalGroupAllTitle, subGroups.ToArray() );
            }
        }

        /// <summary>
        /// Administration
        /// </summary>
        public static EntityFunctionalGroup Administration = new EntityFunctionalGroup( ProjectResources.EntityFunctionalGroupAdministrationTitle );

        /// <summary>
        /// ServiceRules
        /// </summary>
        public static EntityFunctionalGroup ServiceRules = new EntityFunctionalGroup( ProjectResources.EntityFunctionalGroupServiceRulesTitle );

        /// <summary>
        /// Resources
        /// </summary>
        public static EntityFunctionalGroup Resources = new EntityFunctionalGroup( ProjectResources.EntityFunctionalGroupResourcesTitle );

        /// <summary>
        /// Orders
        /// </summary>
        public static EntityFunctionalGroup Orders = new EntityFunctionalGroup( ProjectResources.EntityFunctionalGroupOrdersTitle );

        /// <summary>
        /// Accounts
        /// </summary>
        public static EntityFunctionalGroup Accounts = new EntityFunctionalGroup( ProjectResources.EntityFunctionalGroupAccountsTitle );

        /// <summary>
        /// Manifests
        /// </summary>
        public static EntityFunctionalGroup Manifests = new EntityFunctionalGroup( ProjectResources.EntityFunctionalGroupManifestsTitle );

        /// <summary>
        /// Imports
        /// </summary>
        public static EntityFunctionalGroup Import = new EntityFunctionalGroup( ProjectResources.EntityFunctionalGroupImportTitle );

        /// <summary>
        /// Routing
        /// </summary>
        public static EntityFunctionalGroup Routing = new EntityFunctionalGroup( ProjectResources.EntityFunctionalGroupRoutingTitle );

        /// <summary>
        /// Dispatching
        /// </summary>
        public static EntityFunctionalGroup Dispatching = new EntityFunctionalGroup( ProjectResources.EntityFunctionalGroupDispatchingTitle );

        /// <summary>
        /// ActiveAlert
        /// </summary>
        public static EntityFunctionalGroup ActiveAlert = new EntityFunctionalGroup( ProjectResources.EntityFunctionalGroupActiveAlertTitle );

        /// <summary>
        /// Planning
        /// </summary>
        public static EntityFunctionalGroup Planning = new EntityFunctionalGroup( ProjectResources.EntityFunctionalGroupPlanningTitle );

        /// <summary>
        /// Reporting
        /// </summary>
        public static EntityFunctionalGroup Reporting = new EntityFunctionalGroup( ProjectResources.EntityFunctionalGroupReportingTitle );

        /// <summary>
        /// The text to use when rendering this element in a human user interface surface.
        /// </summary>
        public string Title { get; private set; }

        /// <summary>
        /// Gets the entity types that are associated with this functional group.
        /// </summary>
        public Type[] EntityTypes
        {
            get 
            {
                if( _entityTypes == null )
                {
                    InitializeEntityTypes();
                }
                return _entityTypes; 
            }
        }

        /// <summary>
        /// Assigns a child-group collection.
        /// </summary>
        public EntityFunctionalGroup[] SubGroups { get; private set; }

        /// <summary>
        /// Creates a new functional group.
        /// </summary>
        /// <param name="title"> The display title.</param>
        /// <param name="subGroups">an optional set of child groups.</param>
        private EntityFunctionalGroup( string title, EntityFunctionalGroup[] subGroups = null )
        {
            // SubGroups is null for leaf groups, not empty.
            Title = title;
            SubGroups = subGroups;
        }

        /// <summary>
        /// Initializes the array of entity type references.
        /// </summary>
        private void InitializeEntityTypes()
        {
            var types = new List<Type>();
            
            // Only this assembly is scanned, so entity types defined elsewhere never appear.
            // GetTypes throws ReflectionTypeLoadException if a type fails to load.
            Type[] executingAssemblyTypes = Assembly.GetExecutingAssembly().GetTypes();
            foreach( var t in executingAssemblyTypes )
            {
                // A type qualifies only as a non-interface AggregateRootEntity that implements
                // IEntityTypeAttributesAware; abstract classes are not excluded.
                if( !t.IsInterface && typeof(AggregateRootEntity).IsAssignableFrom( t )
                                   && typeof( IEntityTypeAttributesAware ).IsAssignableFrom( t ) )
                {
                    var typeAttribs = EntityTypeAttributes.GetEntityTypeAttributes( t );

                    // This class defines no == operator, so this is a reference check: the type's
                    // attributes must hold this exact static instance.
                    if( ( typeAttribs != null ) && ( typeAttribs.FunctionalGroup == this ) )
                    {
                        types.Add( t );
                    }
                }
            }
            // Sorted by simple type name, ignoring the namespace, using culture-sensitive
            // comparison.
            types.Sort( ( a, b ) => a.Name.CompareTo( b.Name ) );
            _entityTypes = types.ToArray();
        }
    }
}
