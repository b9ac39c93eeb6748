using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Models
{
    /// <summary>
    /// Provides extensions for the <see cref="SendOrdersResult.ResultLevel"/> enumeration.
    /// </summary>
    public static class SendOrderResultExtensions
    {
        /// <summary>
        /// Returns a localized caption for options in the result level combobox.
        /// </summary>
        /// <param name="resultLevel">The result level.</param>
        /// <returns>Returns a localized caption for options in the result level combobox.</returns>
        public static string ToLocalizedString(this SendOrdersResult.ResultLevel resultLevel)
        {
            // Any result level other than Info, Warning or Error falls through the switch and
            // yields an empty caption, never null.
            string caption = string.Empty;

            // Each listed level maps to its own resource string, so a new level added to the
            // enumeration needs its own case here to get a caption.
            switch (resultLevel)
            {
                case SendOrdersResult.ResultLevel.Info:
                    {
                        caption = ProjectResources.SendOrdersInfoLevelCaption;
                        break;
                    }

                case SendOrdersResult.ResultLevel.Warning:
                    {
                        caption = ProjectResources.SendOrdersWarningLevelCaption;
                        break;
                    }

                case SendOrdersResult.ResultLevel.Error:
                    {
                        caption = ProjectResources.SendOrdersErrorLevelCaption;
                        break;
                    }
            }

            return caption;
        }
    }
}
