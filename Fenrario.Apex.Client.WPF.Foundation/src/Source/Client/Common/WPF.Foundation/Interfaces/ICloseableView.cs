namespace Fenrario.Apex.Client.WPF.Foundation.Interfaces
{
    /// <summary>
    /// Represents a view that can be closed
    /// </summary>
    public interface ICloseableView
    {
        /// <summary>
        /// Closes the view
        /// </summary>
        void Close();
    }
}
