using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions
{
    /// <summary>
    ///     DropCommandParameter
    /// </summary>
    /// <typeparam name="T">The target / source entity type</typeparam>
    public class DropCommandParameter<T> where T : DomainEntity
    {
        /// <summary>
        ///     Gets or sets target entities
        /// </summary>
        public List<T> TargetEntities { get; set; }

        /// <summary>
        ///     Gets or sets source entities
        /// </summary>
        public System.Collections.IList SourceEntities { get; set; }

        /// <summary>
        ///     Gets or sets position
        /// </summary>
        public DropPosition Position { get; set; }
    }
}
