using System;

namespace Fenrario.Apex.Client.WPF.Foundation.Interfaces
{
    /// <summary>
    /// Defines a breadcrumb in a location path.
    /// </summary>
    public interface IBreadcrumbNode
    {
        /// <summary>
        /// Provides the parent breadcrumb node
        /// </summary>
        IBreadcrumbNode ParentBreadcrumbNode { get; }

        /// <summary>
        /// Type of item
        /// </summary>
        Type ItemType { get; }
    }
}
