/*
 * Describes a column for a single related entity, whose query field is the column's server name
 * with EntityKey appended.
 */
using DevExpress.XtraGrid;
using System;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class RelatedEntityPropertyDescriptor : CompositePropertyDescriptor
    {
        private static readonly string _relatedEntityQueryField = "EntityKey";

        public RelatedEntityPropertyDescriptor(string identifier, string name, Type componentType, string serverQualifiedName = null)
            : base(identifier, name, componentType)
        {
            // The query field is the server name, or the property name when none is given,
            // followed by EntityKey: name "Owner" with no server name gives "OwnerEntityKey".
            QueryField = string.Format("{0}{1}", serverQualifiedName ?? name, _relatedEntityQueryField);
        }

        public override EntityPropertyDescriptor CopyWithPrefix(string prefix, string queryField = null)
        {
            var copy = new RelatedEntityPropertyDescriptor(Identifier, prefix + Name, ComponentType);
            CopyWithPrefix(copy, prefix);

            if (queryField != null)
            {
                copy.QueryField = queryField;
            }
            return copy;
        }
    }
}
