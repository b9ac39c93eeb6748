namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.Views.Resources
{
    using System.ComponentModel;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to the resource exception rule general edit view captions.
    /// </summary>
    internal class ResourceExceptionRuleExGeneralEditView
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal ResourceExceptionRuleExGeneralEditView()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Fenrario.Apex.Client.WPF.Modules.Dispatching.Views.Resources.ResourceExceptionRuleExGeneralEditView", typeof(ResourceExceptionRuleExGeneralEditView).Assembly);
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

        internal static string AccessoryStateRequiredCaption
        {
            get { return ResourceManager.GetString("AccessoryStateRequiredCaption", resourceCulture); }
        }

        internal static string MotionStateRequiredCaption
        {
            get { return ResourceManager.GetString("MotionStateRequiredCaption", resourceCulture); }
        }
    }
}
