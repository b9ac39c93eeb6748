/*
 * Supplies localized captions for mobile platforms and two permission-aware lists of them. Both
 * lists are computed on each call and check UserPermissions.HasNavigation at that moment, removing
 * Belbemex when navigation is not permitted. They differ in one further step: only the list method
 * also removes WindowsMobile.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class MobilePlatformExtensions
    {
        public static string ToLocalizedString(this MobilePlatform self)
        {
            switch (self)
            {
                case MobilePlatform.Java:
                    return ProjectResources.MobilePlatformJavaCaption;
                case MobilePlatform.Android:
                    return ProjectResources.MobilePlatformAndroidCaption;
                case MobilePlatform.iOS:
                    return ProjectResources.MobilePlatformIosCaption;
                case MobilePlatform.WindowsMobile:
                    return ProjectResources.MobilePlatformWindowsMobileCaption;
                case MobilePlatform.Belbemex:
                    return ProjectResources.MobilePlatformBelbemexCaption;
                default:
                    return ProjectResources.UnknownCaption;
            }
        }

        public static Dictionary<string, MobilePlatform> MobilePlatformCollection
        {
            get
            {
                var collection = EnumeratorTool.GetEnumeratorDictionary<MobilePlatform>(false, true);

                // Entries are removed by key, and the key used is Belbemex's localized caption.
                // The removal therefore only takes effect if the helper keys its dictionary by
                // those same captions.
                if (!UserPermissions.HasNavigation)
                {
                    collection.Remove(ToLocalizedString(MobilePlatform.Belbemex));
                }

                return collection;
            }
        }

        /// <summary>
        /// Enum.GetValues returns the values sorted by their underlying numeric value, so the list
        /// comes back in that order minus the removed members.
        /// </summary>
        public static List<MobilePlatform> GetEnumeratorCollection()
        {
            var enumeratorArray = System.Enum.GetValues(typeof(MobilePlatform));
            var collection = new List<MobilePlatform>();

            foreach (MobilePlatform item in enumeratorArray)
            {
                collection.Add(item);
            }

            if (!UserPermissions.HasNavigation)
            {
                collection.Remove(MobilePlatform.Belbemex);
            }

            // WindowsMobile is dropped regardless of permissions; List.Remove does nothing when
            // the value is absent.
            collection.Remove(MobilePlatform.WindowsMobile);

            return collection;
        }
    }
}
