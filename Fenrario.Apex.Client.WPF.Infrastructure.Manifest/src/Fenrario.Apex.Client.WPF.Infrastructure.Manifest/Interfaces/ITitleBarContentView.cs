namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces
{
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

    /// <summary>
    /// Defines what a view may respond to if it plans on laying out its own title bar.
    /// </summary>
    public interface ITitleBarContentView : ICloseableView
    {
        /// <summary>
        /// Gets the view to use for the title bar content.
        /// </summary>
        object TitleBarContent { get; }

        /// <summary>
        /// Gets the view to use for on the right of the title bar.
        /// </summary>
        object TitleBarButtonExtension { get; }
    }
}
