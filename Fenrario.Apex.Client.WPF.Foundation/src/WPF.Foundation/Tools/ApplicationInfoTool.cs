/*
 * Exposes application-wide metadata and service addresses as static read-only properties, so
 * callers need no reference to the application object. Most values are read on each access from
 * the running WPF Application, which is expected to implement IApplicationInfo. The translation
 * version and revision come from a compiled resource class instead. Nothing is cached, so each
 * value reflects the application object at the moment it is read.
 */
using System.Windows;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Base.SystemExtensions;
using Fenrario.Apex.Client.WPF.Foundation.Resources;
using TranslationVersionResources = Fenrario.Apex.Client.Common.Core.Resources.TranslationVersion;

namespace Fenrario.Apex.Client.WPF.Foundation.Tools
{
    public static class ApplicationInfoTool
    {
        public static string ApplicationTitle
        {
            // Evaluates to null when there is no current Application or when it does not implement
            // IApplicationInfo. The other application-backed properties behave the same way.
            get { return (Application.Current as IApplicationInfo)?.Title; }
        }

        public static string Copyright
        {
            get { return (Application.Current as IApplicationInfo)?.Copyright; }
        }

        public static string Version
        {
            get { return (Application.Current as IApplicationInfo)?.Version; }
        }

        public static string BuildType
        {
            get { return (Application.Current as IApplicationInfo)?.BuildType; }
        }

        public static string BuildTypeDescription
        {
            get { return BuildTypeDescriptionFor(BuildType); }
        }

        public static string CultureInstallationUrl
        {
            get { return (Application.Current as IApplicationInfo)?.CultureInstallationUrl; }
        }

        public static string TranslationVersion
        {
            get { return TranslationVersionResources.TranslationVersionValue; }
        }

        public static string TranslationRevision
        {
            get { return TranslationVersionResources.TranslationRevisionValue; }
        }

        public static string BuildTypeDescriptionFor(string buildType)
        {
            // Production builds get an empty description. Any other build type is inserted into
            // the BuildTypeFormat resource, and string.Format renders a null argument as empty
            // text.
            return (buildType != AssemblyBuildTypeAttribute.Production)
                ? string.Format(ProjectResources.BuildTypeFormat, buildType)
                : string.Empty;
        }

        public static string RoutingServiceUrl
        {
            get { return (Application.Current as IApplicationInfo)?.RoutingServiceUrl; }
        }

        public static string QueryServiceUrl
        {
            get { return (Application.Current as IApplicationInfo)?.QueryServiceUrl; }
        }

        public static string MappingServiceUrl
        {
            get { return (Application.Current as IApplicationInfo)?.MappingServiceUrl; }
        }

        public static string AdministrationServiceUrl
        {
            get { return (Application.Current as IApplicationInfo)?.AdministrationServiceUrl; }
        }
        public static string LoginServiceUrl
        {
            get { return (Application.Current as IApplicationInfo)?.LoginServiceUrl; }
        }
    }
}
