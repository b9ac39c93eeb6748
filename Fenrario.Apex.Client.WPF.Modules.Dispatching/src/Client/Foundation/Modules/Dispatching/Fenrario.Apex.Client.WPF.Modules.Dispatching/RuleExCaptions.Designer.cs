namespace Fenrario.Apex.Client.WPF.Modules.Dispatching
{
    using System.ComponentModel;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to the captions of the resource exception rule general edit view.
    /// </summary>
    internal class RuleExCaptions
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal RuleExCaptions()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Fenrario.Apex.Client.WPF.Modules.Dispatching.RuleExCaptions", typeof(RuleExCaptions).Assembly);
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

        internal static string Text_BackgroundColor
        {
            get { return ResourceManager.GetString("Text_BackgroundColor", resourceCulture); }
        }

        internal static string Text_Description
        {
            get { return ResourceManager.GetString("Text_Description", resourceCulture); }
        }

        internal static string Text_FontColor
        {
            get { return ResourceManager.GetString("Text_FontColor", resourceCulture); }
        }

        internal static string Text_Name
        {
            get { return ResourceManager.GetString("Text_Name", resourceCulture); }
        }

        internal static string Text_Severity
        {
            get { return ResourceManager.GetString("Text_Severity", resourceCulture); }
        }
    }
}
