using ProjectResources = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;


namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extensions for translating the order type represented 
    /// in the database to the qualified client-side enumeration.
    /// </summary>
    public static class ClientOrderTypeExtensions
    {
        /// <summary>
        /// Returns a localized string representation of the given
        /// <paramref name="self"/> <see cref="ClientOrderType"/>
        /// considering the current culture info.
        /// </summary>
        /// <param name="self">The <see cref="ClientOrderType"/> to be
        /// converted to string.</param>
        /// <returns>A localized string representation of the 
        /// <see cref="ClientOrderType"/>, considering the current culture.</returns>
        public static string ToLocalizedString(this ClientOrderType self)
        {
            // Any value without its own case, such as an unmapped database integer cast to the
            // enum, falls back to the None caption rather than throwing, so callers always get a
            // caption.
            switch (self)
            {
                case ClientOrderType.None:
                    return ProjectResources.ClientOrderTypeNoneCaption;
                case ClientOrderType.Simple:
                    return ProjectResources.ClientOrderTypeSimpleCaption;
                case ClientOrderType.Transfer:
                    return ProjectResources.ClientOrderTypeTransferCaption;
                default:
                    return ProjectResources.ClientOrderTypeNoneCaption;
            }
        }
    }
}
