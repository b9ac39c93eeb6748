using System;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// This class must be instantiated if you want to add a localized column to a list. 
    /// For instance: instead of using property 'Description', that is not language specific, use the 'LocalizedDescription'
    /// </summary>
    public class LocalizedPropertyDescriptor : EntityPropertyDescriptor
    {
        private static readonly string _localizedPrefix = "Localized";
        private string _unlocalizedPropertyName;
        private string _objectPrefix;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="identifier">The Identifier for this property</param>
        /// <param name="unlocalizedPropertyName">The property name that is not localized</param>
        /// <param name="componentType">The type of object this property refers to</param>
        /// <param name="columnDataType">Optional Parameter: What data type the column should handle</param>
        /// <param name="objectPrefix">Optional Parameter: Can prefix a value for instances where an element is locally defined in a collection, for example; 'Skill.'</param>
        public LocalizedPropertyDescriptor(string identifier, string unlocalizedPropertyName, Type componentType, Type columnDataType = null, string objectPrefix = "")
            : base(identifier, objectPrefix + _localizedPrefix + unlocalizedPropertyName, componentType)
        {
            _unlocalizedPropertyName = unlocalizedPropertyName;
            _objectPrefix = objectPrefix;
            ColumnDataType = columnDataType;
            // Sorting and querying go through the unlocalized name, while display goes through the
            // Localized one. With objectPrefix "Skill." and name "Description", the path is
            // "Skill.LocalizedDescription" and SortField and QueryField are both
            // "Skill.Description".
            SortField = objectPrefix + _unlocalizedPropertyName;
            QueryField = objectPrefix + _unlocalizedPropertyName;
        }

        public override EntityPropertyDescriptor CopyWithPrefix(string prefix, string queryField = null)
        {
            // The new prefix goes in front of the existing one. Copying the "Skill." example with
            // "Worker." gives "Worker.Skill.LocalizedDescription", and the constructor rebuilds
            // SortField and QueryField to match.
            var copy = new LocalizedPropertyDescriptor(Identifier, _unlocalizedPropertyName, ComponentType, ColumnDataType, prefix + _objectPrefix);
            CopyWithPrefix(copy, prefix);

            // A non-null queryField is applied last, so it overrides whatever QueryField the copy
            // holds at this point.
            if (queryField != null)
            {
                copy.QueryField = queryField;
            }
            return copy;
        }
    }
}
