using System.Runtime.InteropServices;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Foundation.Tools
{
    /// <summary>
    /// Centralize logic for changing the Windows theme.
    /// </summary>
    public class AeroThemeTool
    {
        #region fields

        /// <summary>
        /// Values passed as the action argument of DwmEnableComposition: 0 turns desktop
        /// composition off and 1 turns it back on.
        /// </summary>
        private const uint DWM_EC_DISABLECOMPOSITION = 0;
        private const uint DWM_EC_ENABLECOMPOSITION = 1;

        #endregion fields

        #region properties

        /// <summary>
        /// Indicates if the currently configured Windows theme by the user is Aero (true) or not (false)
        /// </summary>
        public static bool CurrentThemeIsAero = LoadCurrentThemeIsAero();

        #endregion properties

        #region static methods

        /// <summary>
        /// Enables or Disables the Windows Aero theme based on the value of the function parameter
        /// </summary>
        /// <param name="enable">Indicates whether the Aero theme should be turned on (true) or off (false).</param>
        /// <param name="logger">Logger to use for any output</param>
        /// <returns>True if the state of the Aero theme was changed based on the parameter value else false.</returns>
        public static bool ToggleWindowsAeroTheme(bool enable, ICustomLogger logger)
        {
            try
            {
                // The requested state is logged before the check below, so it is logged even when
                // nothing is changed.
                logger.LogInfo("Windows Aero theme set to " + enable);
                // If the Aero theme is not currently active, then return with no actions taken
                if (!CurrentThemeIsAero)
                {
                    // This reads the value captured when the type was first used. This method
                    // never updates it, so it still reads true after composition has been disabled
                    // here.
                    return false;
                }

                if (!enable)
                {
                    Win32DwmEnableComposition(DWM_EC_DISABLECOMPOSITION);
                }

                if (enable)
                {
                    Win32DwmEnableComposition(DWM_EC_ENABLECOMPOSITION);
                }

                // True only means the native call returned without an exception. Its result code
                // is not checked.
                return true;
            }
            catch
            {
                // Any failure, including dwmapi.dll not being found, is reported as false rather
                // than thrown.
                return false;
            }
        }

        /// <summary>
        /// Determines if the current Windows Theme is Aero
        /// </summary>
        /// <returns>True if active Windows theme is Aero else false.</returns>
        private static bool LoadCurrentThemeIsAero()
        {
            try
            {
                // With PreserveSig = false, a failing HRESULT becomes an exception and the out
                // value becomes the return value.
                return DwmIsCompositionEnabled();
            }
            catch
            {
                // A failed query counts as not Aero, so ToggleWindowsAeroTheme then does nothing.
                return false;
            }
        }

        #endregion static methods

        #region dll methods

        /// <summary>
        /// dll method to enable/disabled Aero
        /// </summary>
        /// <param name="uCompositionAction">Desired Aero composition action</param>
        /// <returns>Result code of the call.</returns>
        [DllImport("dwmapi.dll", EntryPoint = "DwmEnableComposition")]
        protected static extern uint Win32DwmEnableComposition(uint uCompositionAction);

        /// <summary>
        /// dll call to detect whether or not Aero is active.
        /// </summary>
        /// <returns>True if Aero is active else false.</returns>
        [DllImport("dwmapi.dll", EntryPoint = "DwmIsCompositionEnabled", PreserveSig = false)]
        protected static extern bool DwmIsCompositionEnabled();

        #endregion dll methods
    }
}
