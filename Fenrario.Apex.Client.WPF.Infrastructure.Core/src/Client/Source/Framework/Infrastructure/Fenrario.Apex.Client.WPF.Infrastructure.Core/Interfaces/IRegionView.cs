namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    using Microsoft.Practices.Unity;

    /// <summary>
    /// Base marker for all regions views, should be implemented by all Views to support common fucntionality across all regions.
    /// </summary>
    public interface IRegionView
    {
        /// <summary>
        /// Must implement a method that describes the view - this is used in debugging situations where we need to know the Views and ViewModels that are open at a given point in
        /// time.
        /// Specific objectives for this seem to indentify when Views are getting injected into an application twice in the case of tabbed workspaces, where that operation was not intended.
        /// </summary>
        /// <returns>The string describing the view.</returns>
        string DescribeViewForDiagnostics();
    }
}
