namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.Views.Resources
{
    using System.ComponentModel;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to the reason code edit view captions.
    /// </summary>
    internal class ReasonCodeEditView
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal ReasonCodeEditView()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Fenrario.Apex.Client.WPF.Modules.Dispatching.Views.Resources.ReasonCodeEditView", typeof(ReasonCodeEditView).Assembly);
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

        internal static string CodeCaption
        {
            get { return ResourceManager.GetString("CodeCaption", resourceCulture); }
        }

        internal static string DescriptionCaption
        {
            get { return ResourceManager.GetString("DescriptionCaption", resourceCulture); }
        }
    }
}
