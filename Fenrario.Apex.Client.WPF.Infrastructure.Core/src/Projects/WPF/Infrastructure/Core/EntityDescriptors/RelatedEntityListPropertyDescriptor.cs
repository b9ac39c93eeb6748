/*
 * Sets up a column that holds a list of related domain entities, choosing its value type, renderer
 * and custom sort mode from the related entity type at run time.
 */
using DevExpress.XtraGrid;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using System;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class RelatedEntityListPropertyDescriptor : RelatedEntityPropertyDescriptor
    {
        public RelatedEntityListPropertyDescriptor(string identifier, string name, Type componentType, Type relatedEntityType, string serverQualifiedName = null)
            : base(identifier, name, componentType, serverQualifiedName)
        {
            // Invokes InitializeForEntityType by name with relatedEntityType as its type argument,
            // so renaming that method breaks this call.
            GenericsHelper.InvokeGenericMethod(GetType(), "InitializeForEntityType", this, relatedEntityType);
            // A non-empty serverQualifiedName becomes both the query and the sort field; otherwise
            // both take the current SortField, replacing the EntityKey query field set by the base
            // constructor.
            QueryField = SortField = !string.IsNullOrEmpty(serverQualifiedName) ? serverQualifiedName : SortField;
            SortMode = ColumnSortMode.Custom;
        }

        public Type RelatedEntityType { get; private set; }

        private void InitializeForEntityType<T>() where T : DomainEntity
        {
            Type = typeof(EntityComparableList<T>);
            DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<T>);
            RelatedEntityType = typeof(T);
        }
    }
}
