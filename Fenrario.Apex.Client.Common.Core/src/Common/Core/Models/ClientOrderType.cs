namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Indicates the type of OrderView
    /// </summary>
    public enum ClientOrderType
    {
        /// <summary>
        /// First member, so it is the default value of an unassigned field.
        /// </summary>
        None,
        Simple,
        Transfer
    }
}
