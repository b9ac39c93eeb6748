namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels
{
    /// <summary>
    /// Sizes available in for iteration passes
    /// </summary>
    public enum RouteBalancingSize
    {
        /// <summary>
        /// Implicit values are 0, 1 and 2, so reordering members changes them.
        /// </summary>
        Size1,
        Size2,
        Size3,

    }
}
