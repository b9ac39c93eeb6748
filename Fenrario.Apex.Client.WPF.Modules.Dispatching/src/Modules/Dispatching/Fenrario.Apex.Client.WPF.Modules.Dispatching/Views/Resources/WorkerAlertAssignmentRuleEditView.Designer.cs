namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.Views.Resources
{
    using System.ComponentModel;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to the worker alert assignment rule edit view captions.
    /// </summary>
    internal class WorkerAlertAssignmentRuleEditView
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal WorkerAlertAssignmentRuleEditView()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Fenrario.Apex.Client.WPF.Modules.Dispatching.Views.Resources.WorkerAlertAssignmentRuleEditView", typeof(WorkerAlertAssignmentRuleEditView).Assembly);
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

        internal static string AssignmentCriteriaRequiredError
        {
            get { return ResourceManager.GetString("AssignmentCriteriaRequiredError", resourceCulture); }
        }
    }
}
