namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.Views.Resources
{
    using System.ComponentModel;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to the distance by jurisdiction view captions and messages.
    /// </summary>
    internal class DistanceByJurisdictionView
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal DistanceByJurisdictionView()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Fenrario.Apex.Client.WPF.Modules.Dispatching.Views.Resources.DistanceByJurisdictionView", typeof(DistanceByJurisdictionView).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string CompleteDateFromMustBePriorToCompleteDateTo
        {
            get { return ResourceManager.GetString("CompleteDateFromMustBePriorToCompleteDateTo", resourceCulture); }
        }

        internal static string ExecuteQueryMessage
        {
            get { return ResourceManager.GetString("ExecuteQueryMessage", resourceCulture); }
        }

        internal static string NoItemsFoundTitle
        {
            get { return ResourceManager.GetString("NoItemsFoundTitle", resourceCulture); }
        }

        internal static string NoRoutesFoundMessage
        {
            get { return ResourceManager.GetString("NoRoutesFoundMessage", resourceCulture); }
        }

        internal static string NumberOfRoutesRetrievedGreaterThanLimitMessage
        {
            get { return ResourceManager.GetString("NumberOfRoutesRetrievedGreaterThanLimitMessage", resourceCulture); }
        }

        internal static string StartDateFromMustBePriorToCompleteDateFrom
        {
            get { return ResourceManager.GetString("StartDateFromMustBePriorToCompleteDateFrom", resourceCulture); }
        }

        internal static string StartDateFromMustBePriorToCompleteDateTo
        {
            get { return ResourceManager.GetString("StartDateFromMustBePriorToCompleteDateTo", resourceCulture); }
        }

        internal static string StartDateFromMustBePriorToStartDateTo
        {
            get { return ResourceManager.GetString("StartDateFromMustBePriorToStartDateTo", resourceCulture); }
        }
    }
}
