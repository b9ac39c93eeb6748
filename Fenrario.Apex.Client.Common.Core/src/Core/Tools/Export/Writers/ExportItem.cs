using System.Collections.Generic;

namespace Fenrario.Apex.Client.Common.Core.Tools.Export.Writers
{
    /// <summary>
    /// Representation of a Transfer Type as a template for export.  This type contains one set of
    /// properties associated with the root entity (e.g. Measurements, Orders, Stops) (<see ref="Parents"/>)
    /// and one associated with the child entity (e.g. Measurements, Order Details, Additional Detail) (<see ref="Children"/>).
    /// </summary>
    public class ExportItem
    {
        /// <summary>
        /// Initializes a new instance of ExportItem
        /// </summary>
        public ExportItem()
        {
            // Both lists start empty and never null, so writers can union and enumerate them
            // without checks. The setters are protected, so outside code adds to these lists
            // rather than replacing them.
            Parents = new List<ExportProperty>();
            Children = new List<ExportProperty>();
        }

        /// <summary>
        /// A list of properties relative to the root entity
        /// </summary>
        public IList<ExportProperty> Parents { get; protected set; }

        /// <summary>
        /// A list of properities relative to the child entity
        /// </summary>
        public IList<ExportProperty> Children { get; protected set; }

        /// <summary>
        /// The raw string representation of the order export item.  Will only be populated
        /// for order exports.
        /// </summary>
        public string RawOrderImportRecord { get; set; }
    }
}
