namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.Views.Resources
{
    using System.ComponentModel;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to the worker alert edit view captions.
    /// </summary>
    internal class WorkerAlertEditView
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal WorkerAlertEditView()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Fenrario.Apex.Client.WPF.Modules.Dispatching.Views.Resources.WorkerAlertEditView", typeof(WorkerAlertEditView).Assembly);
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
    }
}
