using System;
using System.Drawing;
using System.Reflection;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Represents the set of consistent client-agnostic attributes associated with an entity type.
    /// </summary>
    /// <remarks>Added 30-Oct-2012</remarks>
    public class EntityTypeAttributes
    {
        /// <summary>
        /// Initializes the entity type attribute object to reasonable defaults.
        /// </summary>
        public EntityTypeAttributes()
        {
            // The delete, import, related-display and undelete flags default to true. The nullable
            // flags stay null and IsSmartSearchable stays false until set.
            HasDeletePermission = true;
            HasImportPermission = true;
            HasRelatedEntityDisplaySettings = true;
            IsUndeleteSupported = true;
        }

        /// <summary>
        /// Retrieves an entity type attribute of a given type by reflecting its attributes.
        /// </summary>
        /// <param name="entityType">The type that will be returned with reflected attributes.</param>
        public static EntityTypeAttributes GetEntityTypeAttributes( Type entityType )
        {
            // Types that do not implement IEntityTypeAttributesAware return null without any
            // reflection.
            var isEntityTypeAttributeAware = typeof( IEntityTypeAttributesAware ).IsAssignableFrom( entityType );

            EntityTypeAttributes result = null;
            if( isEntityTypeAttributeAware )
            {
                // Looks for a public static field named exactly EntityTypeAttributes.
                // FlattenHierarchy lets a subclass without its own field inherit its base's field.
                // A property or a renamed field is not found.
                var staticEntityTypeAttribsMember = entityType.GetField( "EntityTypeAttributes", 
                                                                         BindingFlags.Public | BindingFlags.Static | 
                                                                         BindingFlags.FlattenHierarchy );

                if( staticEntityTypeAttribsMember == null )
                {
                    // The fallback name is tried only when the first field is missing.
                    staticEntityTypeAttribsMember = entityType.GetField( "BaseEntityTypeAttributes",
                                                                         BindingFlags.Public | BindingFlags.Static |
                                                                         BindingFlags.FlattenHierarchy );
                }

                if( staticEntityTypeAttribsMember != null )
                {
                    // GetValue(null) reads the static value; a field of another type yields null
                    // through the as cast.
                    result = staticEntityTypeAttribsMember.GetValue( null ) as EntityTypeAttributes;                
                }
            }
            return result;
        }

        /// <summary>
        /// The text to use when identifying an instance of the given type.
        /// </summary>
        public String TitleSingular { get; set; }

        /// <summary>
        /// The text to use when identifying many instances of the given type.
        /// </summary>
        public String TitlePlural { get; set; }

        /// <summary>
        /// The image to use when identifying an instance of the given type.
        /// </summary>
        public Bitmap IconImageSmall { get; set; }

        /// <summary>
        /// The image to use when identifying an instance of the given type in import-related visualizations.
        /// </summary>
        public Bitmap ImportIconImage { get; set; }

        /// <summary>
        /// The functional group that the entity type should be grouped with.
        /// </summary>
        public EntityFunctionalGroup FunctionalGroup { get; set; }

        /// <summary>
        /// Indicates whether the type supports import operations.
        /// </summary>
        public bool? HasImportOptions { get; set; }

        /// <summary>
        /// Indicates whether the type supports cache operations.
        /// </summary>
        /// <remarks>
        /// See <see cref="DataCache"/> for the implications of this.
        /// </remarks>
        public bool? IsCacheable { get; set; }

        /// <summary>
        /// Indicates whether the type supports soft-delete/undelete operations.
        /// </summary>
        public bool IsUndeleteSupported { get; set; }

        /// <summary>
        /// Indicates whether the entity type supports permissions stuff
        /// </summary>
        public bool? HasPermissions { get; set; }

        /// <summary>
        /// Indicates whether the given entity is permissioned for deletion.
        /// </summary>
        public bool HasDeletePermission { get; set; }

        /// <summary>
        /// Indicates whether the given entity is permissioned for import.
        /// </summary>
        public bool HasImportPermission { get; set; }

        /// <summary>
        /// Flags the given entity type as having or not having related entity display settings of which
        /// by default every entity will be asserted that it requires them unless otherwise instrumented.
        /// </summary>
        public bool HasRelatedEntityDisplaySettings { get; set; }

        /// <summary>
        /// Indicates whether the entity is searchable by SmartSearch
        /// </summary>
        public bool IsSmartSearchable { get; set; }

        /// <summary>
        /// Checks if the given EntityTypeAttributes is valid
        /// </summary>
        private static bool IsValid( EntityTypeAttributes typeAttribs )
        {
            // Valid means both titles, the small icon and the three nullable flags are set.
            // ImportIconImage is never required.
            var result = false;
            if( typeAttribs.TitleSingular != null &&
                typeAttribs.TitlePlural != null &&
                typeAttribs.IconImageSmall != null &&
                typeAttribs.HasImportOptions != null &&
                typeAttribs.IsCacheable != null &&
                typeAttribs.HasPermissions != null )
            {
                result = true;
            }

            if( result )
            {
                // HasPermissions is non-null here because result is true only after the checks
                // above; when it is true, a FunctionalGroup is also required.
                if( (bool)typeAttribs.HasPermissions )
                {
                    result = ( typeAttribs.FunctionalGroup != null );
                }
            }
            return result;
        }
    }
}
