/*
 * Turns an import log type into a display caption from the project resources, so log entries can
 * be shown in the user's language.
 */
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class ImportLogTypeExtensions
    {
        public static string ToLocalizedString(this ImportPropertyResult.ImportLogType self)
        {
            switch (self)
            {
                case ImportPropertyResult.ImportLogType.Warning:
                {
                    return ProjectResources.ImportLogTypeWarningCaption;
                }
                
                // Every value other than Warning, including out-of-range casts, falls back to the
                // error caption.
                default:
                {
                    return ProjectResources.ImportLogTypeErrorCaption;
                }
            }
        }
    }
}
