namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.RegionBehaviors
{
    /// <summary>
    /// Options for region behaviors; UserType keeps its type's default until set.
    /// </summary>
    public class RegionBehaviorOptions
    {
        /// <summary>
        /// Gets or sets the type of the user.
        /// </summary>
        /// <value>The type of the user.</value>
        public UserType UserType { get; set; }
    }
}
