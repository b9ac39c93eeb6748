namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.Views.Resources
{
    using System.ComponentModel;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to the resource exception rule edit view captions.
    /// </summary>
    internal class ResourceExceptionRuleExEditView
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal ResourceExceptionRuleExEditView()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Fenrario.Apex.Client.WPF.Modules.Dispatching.Views.Resources.ResourceExceptionRuleExEditView", typeof(ResourceExceptionRuleExEditView).Assembly);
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

        internal static string DeleteCaption
        {
            get { return ResourceManager.GetString("DeleteCaption", resourceCulture); }
        }

        internal static string EditCaption
        {
            get { return ResourceManager.GetString("EditCaption", resourceCulture); }
        }

        internal static string NextPageCaption
        {
            get { return ResourceManager.GetString("NextPageCaption", resourceCulture); }
        }

        internal static string PreviousPageCaption
        {
            get { return ResourceManager.GetString("PreviousPageCaption", resourceCulture); }
        }
    }
}
