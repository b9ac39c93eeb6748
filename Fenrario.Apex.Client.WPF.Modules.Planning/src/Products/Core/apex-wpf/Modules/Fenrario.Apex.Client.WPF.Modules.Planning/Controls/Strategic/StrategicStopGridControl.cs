using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Modules.Planning.EntityDescriptors;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Controls
{
    /// <summary>
    /// The grid of the stops of strategic routes: its columns are those of the strategic stop property descriptors.
    /// </summary>
    public class StrategicStopGridControl : EntityGridControl<Stop>
    {
        /// <summary>
        /// The base builds the columns from the strategic stop descriptor list; this type adds no
        /// behaviour of its own.
        /// </summary>
        public StrategicStopGridControl(IUnityContainer container, StrategicStopPropertyDescriptorList entityPropertyDescriptorList, ICustomLogger customLogger)
            : base(container, entityPropertyDescriptorList, customLogger)
        {
        }
    }
}
