using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Modules.Planning.EntityDescriptors;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Controls
{
    /// <summary>
    /// The grid of strategic routes: its columns are those of the strategic route property descriptors.
    /// </summary>
    public class StrategicRouteGridControl : EntityGridControl<Route>
    {
        /// <summary>
        /// The base builds the columns from the strategic route descriptor list; this type adds no
        /// behaviour of its own.
        /// </summary>
        public StrategicRouteGridControl(IUnityContainer container, StrategicRoutePropertyDescriptorList entityPropertyDescriptorList, ICustomLogger customLogger)
            : base(container, entityPropertyDescriptorList, customLogger)
        {
        }
    }
}
