using System;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// This class is a EntityPropertyDescriptor that is specifically to be used for properties that are not accessible on the server but must have a Queryable column for example: TransferableEntityInfo.EntityType
    /// </summary>
    public class ClientPropertyDescriptor : EntityPropertyDescriptor
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="identifier">The identifier</param>
        /// <param name="name">The name of the property</param>
        /// <param name="serverQualifiedName">The client qualified field name that refers to actual column on the server</param>
        /// <param name="componentType">The type of object this property refers to</param>
        /// <param name="columnDataType">Optional Parameter: What data type the column should handle</param>
        public ClientPropertyDescriptor(string identifier, string name, string serverQualifiedName, Type componentType, Type columnDataType = null)
            : base(identifier, name, componentType)
        {
            ColumnDataType = columnDataType;
            // Sorting and querying both address the server column, while Name stays the
            // client-side property that is not available on the server.
            SortField = QueryField = serverQualifiedName;
        }

        public override EntityPropertyDescriptor CopyWithPrefix(string prefix, string queryField)
        {
            // The prefix goes on both the name and the query field, so prefix "Owner." gives Name
            // "Owner.TransferableEntityInfo.ClientLabel".
            var copy = new ClientPropertyDescriptor(Identifier, prefix + Name, prefix + _queryField, ComponentType, ColumnDataType);
            CopyWithPrefix(copy, prefix);

            // Only a non-null queryField replaces the prefixed one. An empty string still replaces
            // it.
            if (queryField != null)
            {
                copy.QueryField = queryField;
            }
            return copy;
        }
    }
}
