namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.Views.Resources
{
    using System.ComponentModel;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to the route jurisdiction edit view captions.
    /// </summary>
    internal class RouteJurisdictionEditView
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal RouteJurisdictionEditView()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Fenrario.Apex.Client.WPF.Modules.Dispatching.Views.Resources.RouteJurisdictionEditView", typeof(RouteJurisdictionEditView).Assembly);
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

        internal static string DuplicateJurisdictionError
        {
            get { return ResourceManager.GetString("DuplicateJurisdictionError", resourceCulture); }
        }
    }
}
