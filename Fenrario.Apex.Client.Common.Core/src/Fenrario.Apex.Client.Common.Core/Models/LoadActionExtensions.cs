using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class LoadActionExtensions
    {
        /// <summary>
        /// Returns selected <see cref="LoadAction"/> in localized string representation.
        /// </summary>
        /// <param name="self">The self.</param>
        /// <returns><see cref="LoadAction"/> string representation based on default clients culture.</returns>
        public static string ToLocalizedString(this LoadAction self)
        {
            // None has a caption of its own. It is separate from the UnknownCaption fallback.
            switch (self)
            {
                case LoadAction.AsNeeded:
                    return ProjectResources.LoadActionAsNeededCaption;
                case LoadAction.Empty:
                    return ProjectResources.LoadActionEmptyCaption;
                case LoadAction.Full:
                    return ProjectResources.LoadActionFullCaption;
                case LoadAction.None:
                    return ProjectResources.LoadActionNoneCaption;
                // Reached only by values outside the four listed, such as an integer cast to
                // LoadAction.
                default:
                    return ProjectResources.UnknownCaption;
            }
        }
    }
}
