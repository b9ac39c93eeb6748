/*
 * DevExpress docking-layout serialization controller that, when restoring a layout, creates a
 * LayoutPanelEx for items stored under that type name and leaves every other type name to the base
 * controller.
 */
using DevExpress.Utils.Serializing.Helpers;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Docking.Base;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    public class SerializationControllerEx : SerializationController
    {
        public SerializationControllerEx(DockLayoutManager container) : base(container)
        {
            
        }

        protected override BaseLayoutItem CreateItemByType(XtraPropertyInfo info, string typeStr)
        {
            switch (typeStr)
            {
                case "LayoutPanelEx":
                    return new LayoutPanelEx();
            }

            return base.CreateItemByType(info, typeStr);
        }
    }
}
