using System;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models
{
    /// <summary>
    /// Contains arguments for retreiving a <see cref="EntityViewConfiguration"/>.
    /// </summary>
    public class CannedViewConfigurationArgs
    {
        /// <summary>
        /// The key identifier of the configuration.
        /// </summary>
        public Guid Key { get; set; }

        /// <summary>
        /// The name of the configuration.
        /// </summary>
        public string Name { get; set; }
    }
}
