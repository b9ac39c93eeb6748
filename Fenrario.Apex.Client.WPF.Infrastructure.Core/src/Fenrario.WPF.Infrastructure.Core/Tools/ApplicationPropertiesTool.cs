/*
 * Keeps two application-wide flags, user login and advanced logging, as booleans in WPF's
 * Application.Current.Properties dictionary, so all code in the process reads and writes the same
 * values. Each access needs a running Application.
 */
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools
{
    public static class ApplicationPropertiesTool
    {
        #region Properties

        public static bool IsUserLoggedIn
        {
            get { return GetBooleanProperty("UserLoggedIn"); }
            set { SetBooleanProperty("UserLoggedIn", value); }
        }

        public static bool IsAdvancedLoggingEnabled
        {
            get { return GetBooleanProperty("EnableAdvancedLogging"); }
            set { SetBooleanProperty("EnableAdvancedLogging", value); }
        }

        #endregion

        #region Methods

        private static bool GetBooleanProperty(string property)
        {
            // A key that was never set reads as false instead of failing on a missing entry.
            if (!Application.Current.Properties.Contains(property))
                return false;
            return (bool)Application.Current.Properties[property];
        }

        private static void SetBooleanProperty(string property, bool value)
        {
            // Adds the key on first write and overwrites the existing entry after that.
            if (!Application.Current.Properties.Contains(property))
                Application.Current.Properties.Add(property, value);
            else
                Application.Current.Properties[property] = value;
        }
        #endregion
    }
}
