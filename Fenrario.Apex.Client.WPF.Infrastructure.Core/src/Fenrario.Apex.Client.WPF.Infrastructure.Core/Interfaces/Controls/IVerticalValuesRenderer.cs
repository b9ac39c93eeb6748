namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls
{
    /// <summary>
    /// Interface for Vertical Values Renderer.
    /// </summary>
    /// <typeparam name="T">The type you are converting to.</typeparam>
    public interface IVerticalValuesRenderer<T>
    {
        /// <summary>
        /// Typed as object, so callers must cast; T does not constrain it.
        /// </summary>
        object Values { get; set; }
    }
}
