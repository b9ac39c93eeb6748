

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models
{
    /// <summary>
    /// This class is used to asynchronously query results for canned views.
    /// </summary>
    public class ExpressionInfo
    {
        /// <summary>
        /// Gets or sets the information about the property the query pertains to.
        /// </summary>
        public string PropertyInfo { get; set; }

        /// <summary>
        /// Gets or sets the information about the query.
        /// </summary>
        public string ExpressionTypeInfo { get; set; }

        /// <summary>
        /// Gets or sets the information about the property the query general was invoked upon.
        /// </summary>
        public string ParentTypeInfo { get; set; }

        /// <summary>
        /// Gets or sets the information about the user specified query value.
        /// </summary>
        public string ValueInfo { get; set; }

        /// <summary>
        /// Gets or sets a value where if set to true, the parent's label will not be displayed.
        /// </summary>
        public bool HideParentLabel { get; set; }
    }
}
