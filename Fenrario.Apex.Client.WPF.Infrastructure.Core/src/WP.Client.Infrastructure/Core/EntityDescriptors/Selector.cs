using System;
using System.Linq.Expressions;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Names the property that a selector reads, so that the property descriptors name their properties in a checked way.
    /// </summary>
    public static class Selector
    {
        /// <summary>
        /// Gets the name of the property that the selector reads, e.g. <c>Selector.GetName((Stop x) => x.State)</c> is "State".
        /// </summary>
        public static string GetName<T, TProperty>(Expression<Func<T, TProperty>> selector)
        {
            // For a reference T, default(T) is null. The call binds on T's type, and the name
            // comes from the selector expression.
            return default(T).GetProperty(selector).Name;
        }
    }
}
