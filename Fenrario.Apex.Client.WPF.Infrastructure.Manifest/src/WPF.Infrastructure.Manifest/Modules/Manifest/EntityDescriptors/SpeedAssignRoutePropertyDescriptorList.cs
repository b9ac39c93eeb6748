using System;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityDescriptors
{
    /// <summary>
    /// The route columns of the speed assign view, under the key of its canned view configuration.
    /// </summary>
    public class SpeedAssignRoutePropertyDescriptorList : RoutePropertyDescriptorList
    {
        public static readonly Guid SpeedAssignKey = new Guid("535d7579-d327-46c2-8dbc-cacde689340e");

        public SpeedAssignRoutePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext)
        {
        }
    }
}
