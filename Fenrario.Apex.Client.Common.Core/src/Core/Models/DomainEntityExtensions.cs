using Fenrario.Apex.Client.Common.Core.Tools.Export;
using Fenrario.Apex.Client.Common.Core.Tools.Export.Writers;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Provides methods to cast an instance of <see cref="DomainEntity"/> to
    /// <see cref="Tools.Export.Writers.ExportItem"/>.
    /// </summary>
    public static class DomainEntityExtensions
    {
        /// <summary>
        /// Converts an instance of <see cref="DomainEntity"/> to
        /// <see cref="Tools.Export.Writers.ExportItem"/>.
        /// </summary>
        /// <param name="self">
        /// The domain entity to convert.
        /// </param>
        /// <param name="columnMappings">
        /// A list of key value pairs of export and actual names.
        /// </param>
        /// <returns>
        /// An <see cref="Tools.Export.Writers.ExportItem"/>.
        /// </returns>
        public static ExportItem ToExportItem(this DomainEntity self, List<(string ExportColumnName, string ActualColumnName)> columnMappings)
        {
            ExportItem item = new ExportItem();

            if (self == null)
            {
                throw new ArgumentNullException("self");
            }

            if (columnMappings == null)
            {
                throw new ArgumentNullException("columnMappings");
            }

            // One ExportProperty is appended per mapping, in list order, so the output cells line
            // up with columnMappings; the export name is not used here.
            foreach ((string exportColumnName, string actualColumnName) in columnMappings)
            {
                object value = GetNestedPropertyValue(self, actualColumnName);
                // A null value still adds a cell with a null string, so every item has the same
                // number of cells.
                item.Parents.Add(new ExportProperty(null, value == null ? null : value.ToString()));
            }

            return item;
        }

        /// <summary>
        /// Walks a dot-separated path one property at a time; a null step, an unknown name or an
        /// empty path yields null instead of throwing.
        /// </summary>
        private static object GetNestedPropertyValue(object obj, string propertyName)
        {
            if (obj == null || string.IsNullOrEmpty(propertyName))
            {
                return null;
            }

            foreach (string part in propertyName.Split('.'))
            {
                if (obj == null)
                {
                    return null;
                }

                Type type = obj.GetType();
                // Looked up on the runtime type of each intermediate value, so properties declared
                // only on a subclass are found.
                PropertyInfo info = type.GetProperty(part);
                if (info == null)
                {
                    return null;
                }

                try
                {
                    obj = info.GetValue(obj, null);
                }
                catch (NullReferenceException)
                {
                    return null;
                }
            }

            return obj;
        }
    }
}
