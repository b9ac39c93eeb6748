using Fenrario.Apex.Client.Common.Core.Resources;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Tools;


namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region DVIRSubmitOptions

    /// <summary>
    /// Extension methods for DVIRSubmitOptions.
    /// </summary>
    public static class RegionDVIRSubmitOptionsExtensions
    {
        /// <summary>
        /// Returns a localized description of the DVIRSubmitOptions.
        /// </summary>
        public static string ToLocalizedString(this Region.DVIRSubmitOptions self)
        {
            switch (self)
            {

            // Always and WhenDefectExists are the only mapped members. A new member needs a case
            // here or it is shown as unknown.
            case Region.DVIRSubmitOptions.Always:
                return ProjectResources.DVIRSubmitOptionsAlwaysCaption;
            case Region.DVIRSubmitOptions.WhenDefectExists:
                return ProjectResources.DVIRSubmitOptionsWhenDefectExistsCaption;
            // Anything else, including cast integers, returns UnknownCaption instead of null.
            default:
                return ProjectResources.UnknownCaption;
            }
        }

        /// <summary>
        /// Returns a collection of descriptions and values of the DVIRSubmitOptions enumerator.
        /// </summary>
        public static Dictionary<string,Region.DVIRSubmitOptions> DVIRSubmitOptionsCollection => 
            EnumeratorTool.GetEnumeratorDictionary<Region.DVIRSubmitOptions>();

    }
    #endregion
}
