/*
 * Turns a Region.DVIRInspectionOptions value into its localized caption from ProjectResources, so
 * the region's inspection setting can be displayed.
 */
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;


namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region DVIRInspectionOptions

    /// <summary>
    /// Extension methods for DVIRInspectionOptions.
    /// </summary>
    public static class RegionDVIRInspectionOptionsExtensions
    {
        /// <summary>
        /// Returns a localized description of the DVIRInspectionOptions.
        /// </summary>
        public static string ToLocalizedString(this Region.DVIRInspectionOptions self)
        {
            // Off, FullInspectionRequired, SafeToOperate and On are the only members with captions
            // of their own.
            switch (self)
            {

            // Each case returns its own DVIRInspectionOptions caption resource, keyed by the
            // member name.
            case Region.DVIRInspectionOptions.Off:
                return ProjectResources.DVIRInspectionOptionsOffCaption;
            case Region.DVIRInspectionOptions.FullInspectionRequired:
                return ProjectResources.DVIRInspectionOptionsFullInspectionRequiredCaption;
            case Region.DVIRInspectionOptions.SafeToOperate:
                return ProjectResources.DVIRInspectionOptionsSafeToOperateCaption;
            case Region.DVIRInspectionOptions.On:
                return ProjectResources.DVIRInspectionOptionsOnCaption;
            default:
                // Unlike the Brimeto routing option extensions, an unmatched value falls back to
                // ProjectResources.UnknownCaption instead of null, so callers always get a caption
                // resource.
                return ProjectResources.UnknownCaption;
            }
        }

    }
    #endregion
}
