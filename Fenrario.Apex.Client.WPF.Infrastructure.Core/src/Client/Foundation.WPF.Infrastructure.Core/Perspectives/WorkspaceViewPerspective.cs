/*
 * Adds to the dock-aware perspective the view's configuration string, the MDI state read from the
 * item's DocumentPanel.MDIState attached property, and an optional lock flag.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives
{
    using System;
    using System.Runtime.Serialization;

    using DevExpress.Xpf.Docking;

    [DataContract]
    public class WorkspaceViewPerspective : DockManagerAwareViewPerspective
    {
        public WorkspaceViewPerspective(int index, string identifier, string regionName, Type viewType, string configurationData, BaseLayoutItem item, bool? isLocked = null)
            : base(index, identifier, regionName, viewType, item)
        {
            ConfigurationData = configurationData;
            MDIState = (MDIState)item.GetValue(DocumentPanel.MDIStateProperty);
            // IsLocked stays null unless a value is passed in. SetIsLocked is the only later way
            // to change it, and it always stores a non-null value.
            IsLocked = isLocked;
        }

        [DataMember]
        public string ConfigurationData { get; private set; }

        [DataMember]
        public MDIState MDIState { get; private set; }

        [DataMember]
        public bool? IsLocked { get; private set; }

        public void SetIsLocked(bool value)
        {
            IsLocked = value;
        }

    }
}
