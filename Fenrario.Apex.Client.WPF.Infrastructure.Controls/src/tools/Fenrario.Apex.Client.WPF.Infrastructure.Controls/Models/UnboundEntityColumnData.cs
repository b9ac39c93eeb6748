/*
 * Wraps the domain entity shown in an unbound grid column, giving it display text and a sort
 * order, and adds a holder pairing a value with its format string.
 */
#region

using System;
using Fenrario.Apex.Client.Common.Core.Models;

#endregion

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls.Models
{
    /// <summary>
    ///     Class contains data for unbound grid column
    /// </summary>
    public class UnboundEntityColumnData : IComparable
    {
        public DomainEntity Entity { get; set; }

        public override string ToString()
        {
            return Entity != null ? Entity.ToString() : string.Empty;
        }

        public virtual int CompareTo(object obj)
        {
            var item = obj as UnboundEntityColumnData;
            if (item != null)
            {
                // Entities are compared first; on a tie the full type names decide, so instances
                // of different subclasses holding equal entities do not compare as equal.
                var result = Entity.CompareTo(item.Entity);
                if (result == 0)
                {
                    result = GetType().FullName.CompareTo(item.GetType().FullName);
                }

                return result;
            }

            // Any other object, including null, raises ArgumentException.
            throw new ArgumentException("Object is not an UnboundEntityColumnData");
        }
    }

    public class RendererData
    {
        #region Public Properties

        public string Identifier { get; set; }

        /// <summary>
        ///     value to be formatted
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        ///     format string describing how to interpret Value
        /// </summary>
        public string FormatString { get; set; }

        #endregion
    }
}
