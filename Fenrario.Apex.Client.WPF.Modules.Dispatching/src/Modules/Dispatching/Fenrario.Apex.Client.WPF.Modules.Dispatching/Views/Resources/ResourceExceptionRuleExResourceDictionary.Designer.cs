namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.Views.Resources
{
    using System.ComponentModel;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to the captions of the resource exception rule function templates.
    /// </summary>
    internal class ResourceExceptionRuleExResourceDictionary
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal ResourceExceptionRuleExResourceDictionary()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Fenrario.Apex.Client.WPF.Modules.Dispatching.Views.Resources.ResourceExceptionRuleExResourceDictionary", typeof(ResourceExceptionRuleExResourceDictionary).Assembly);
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

        internal static string DtcAdvancedValidationError
        {
            get { return ResourceManager.GetString("DtcAdvancedValidationError", resourceCulture); }
        }

        internal static string DtcAllFailureModeIdentifierCaption
        {
            get { return ResourceManager.GetString("DtcAllFailureModeIdentifierCaption", resourceCulture); }
        }

        internal static string DtcAllOBD2Caption
        {
            get { return ResourceManager.GetString("DtcAllOBD2Caption", resourceCulture); }
        }

        internal static string DtcAllParameterSubsystemIdentifiersCaption
        {
            get { return ResourceManager.GetString("DtcAllParameterSubsystemIdentifiersCaption", resourceCulture); }
        }

        internal static string DtcAllSuspectParameterNumbersCaption
        {
            get { return ResourceManager.GetString("DtcAllSuspectParameterNumbersCaption", resourceCulture); }
        }

        internal static string DtcCustomCodeCaption
        {
            get { return ResourceManager.GetString("DtcCustomCodeCaption", resourceCulture); }
        }

        internal static string DtcFailureModeIdentifierCaption
        {
            get { return ResourceManager.GetString("DtcFailureModeIdentifierCaption", resourceCulture); }
        }

        internal static string DtcJ1587CriteriaTypeCaption
        {
            get { return ResourceManager.GetString("DtcJ1587CriteriaTypeCaption", resourceCulture); }
        }

        internal static string DtcJ1939CriteriaTypeCaption
        {
            get { return ResourceManager.GetString("DtcJ1939CriteriaTypeCaption", resourceCulture); }
        }

        internal static string DtcMessageIdentifierCaption
        {
            get { return ResourceManager.GetString("DtcMessageIdentifierCaption", resourceCulture); }
        }

        internal static string DtcOBD2CriteriaTypeCaption
        {
            get { return ResourceManager.GetString("DtcOBD2CriteriaTypeCaption", resourceCulture); }
        }

        internal static string DtcParameterIdentifierCaption
        {
            get { return ResourceManager.GetString("DtcParameterIdentifierCaption", resourceCulture); }
        }

        internal static string DtcSourceAddressCaption
        {
            get { return ResourceManager.GetString("DtcSourceAddressCaption", resourceCulture); }
        }

        internal static string DtcSubsystemIdentifierCaption
        {
            get { return ResourceManager.GetString("DtcSubsystemIdentifierCaption", resourceCulture); }
        }

        internal static string DtcSuspectParameterNumberCaption
        {
            get { return ResourceManager.GetString("DtcSuspectParameterNumberCaption", resourceCulture); }
        }
    }
}
