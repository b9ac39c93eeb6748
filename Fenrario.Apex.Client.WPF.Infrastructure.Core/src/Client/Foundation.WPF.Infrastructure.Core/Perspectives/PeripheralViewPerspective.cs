/*
 * Extends the dock-aware perspective with two flags: whether the view is fixed, and whether its
 * item was auto-hidden when captured.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives
{
    using System;
    using System.Runtime.Serialization;

    using DevExpress.Xpf.Docking;

    [DataContract]
    public class PeripheralViewPerspective : DockManagerAwareViewPerspective
    {
        public PeripheralViewPerspective(int index, string identifier, string regionName, Type viewType, bool isFixed, BaseLayoutItem item)
            : base(index, identifier, regionName, viewType, item)
        {
            this.IsFixed = isFixed;
            // Read straight from the item, so an item that is both floating and auto-hidden has
            // PerspectiveType Float but this flag true.
            this.IsAutoHidden = item.IsAutoHidden;
        }

        [DataMember]
        public bool IsFixed { get; private set; }

        [DataMember]
        public bool IsAutoHidden { get; private set; }

    }
}
