namespace Fenrario.Apex.Client.Common.Foundation.Interfaces
{
    public interface IApplicationInfo
    {
        string Title { get; }

        string Version { get; }

        string Copyright { get; }

        string BuildType { get; }

        /// <summary>
        /// Unlike the read-only descriptive properties above, every service URL has a setter, so
        /// consumers can reassign it.
        /// </summary>
        string CultureInstallationUrl { get; set; }

        string RoutingServiceUrl { get; set; }

        string QueryServiceUrl { get; set; }

        string MappingServiceUrl { get; set; }

        string AdministrationServiceUrl { get; set; }

        string LoginServiceUrl { get; set; }
    }
}
