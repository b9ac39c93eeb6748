namespace Fenrario.Apex.Client.Common.Foundation
{
    /// <summary>
    /// Servers the client uses when the configuration file names none (settings LoginServerName,
    /// AdministrationServerName, FenrarioAnywhereLatitudeServerName, BelbemexWebPage): this machine.
    /// </summary>
    public static class ServerHostNames
    {
        public const string FenrarioAnywhereLoginServerName = "localhost";

        public const string FenrarioAnywhereAdministrationServerName = "localhost";

        /// <summary>
        /// These two carry the https scheme, while the login and administration defaults are bare
        /// host names.
        /// </summary>
        public const string FenrarioAnywhereLatitudeServerName = "https://localhost";

        public const string BelbemexWebPage = "https://localhost";
    }
}
