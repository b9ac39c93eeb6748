using Fenrario.Apex.Client.Common.Core.EntityDescriptors;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// The container to group DateTime property descriptors
    /// </summary>
    public class DateTimeDisplayGroupPropertyDescriptorSet
    {
        /// <summary>
        /// Gets or sets RegionDateTime property descriptor
        /// </summary>
        public EntityPropertyDescriptor RegionDateTime { get; set; }

        /// <summary>
        /// Gets or sets LocalDateTime property descriptor
        /// </summary>
        public EntityPropertyDescriptor LocalDateTime { get; set; }

        /// <summary>
        /// Gets or sets RegionTime property descriptor
        /// </summary>
        public EntityPropertyDescriptor RegionTime { get; set; }

        /// <summary>
        /// Gets or sets LocalTime property descriptor
        /// </summary>
        public EntityPropertyDescriptor LocalTime { get; set; }
    }
}
