/*
 * Describes a grid column built from several describer properties, sorted by the text the grid
 * displays rather than by the underlying value. The CopyWithPrefix override builds a fresh
 * instance and then runs the protected copy step, which duplicates the describer list before the
 * shared member copy.
 */
using DevExpress.XtraGrid;
using Fenrario.Apex.Client.Common.Core.Models;
using System;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Translators that are used to formatting strings to be displayed in the describers in the list views.
    /// </summary>
    public class CompositePropertyDescriptor : EntityPropertyDescriptor
    {
        public CompositePropertyDescriptor(string identifier, string name, Type componentType) : base(identifier, name, componentType)
        {
            SortMode = ColumnSortMode.DisplayText;
        }

        public override EntityPropertyDescriptor CopyWithPrefix(string prefix, string queryField = null)
        {
            var copy = new CompositePropertyDescriptor(Identifier, prefix + Name, ComponentType);
            CopyWithPrefix(copy, prefix);

            if (queryField != null)
            {
                copy.QueryField = queryField;
            }
            return copy;
        }

        public List<DescriberProperty> DescriberProperties { get; set; }

        /// <summary>
        /// Gives the copy its own list, so later additions to or removals from either descriptor's
        /// list do not affect the other; a null list stays null on the copy.
        /// </summary>
        protected void CopyWithPrefix(CompositePropertyDescriptor other, string prefix)
        {
            if (DescriberProperties != null)
            {
                other.DescriberProperties = new List<DescriberProperty>(DescriberProperties);
            }

            base.CopyWithPrefix(other, prefix);
        }
    }
}
