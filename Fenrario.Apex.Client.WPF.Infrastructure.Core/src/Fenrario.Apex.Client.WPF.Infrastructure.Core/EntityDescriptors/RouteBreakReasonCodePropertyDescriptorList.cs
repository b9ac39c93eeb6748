/*
 * Describes a RouteBreakReasonCode by its identifier and description, both built by helpers of the
 * base list. The constructor registers them through Initialize with both flags true. It also
 * passes a RouteBreakReasonCodePropertyOptions with every property enabled.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    using Microsoft.Practices.Unity;
    using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
    using Fenrario.Apex.Client.Common.Core.Models;
    using System.Collections.Generic;

    public class RouteBreakReasonCodePropertyDescriptorList : EntityPropertyDescriptorList<RouteBreakReasonCode>
    {
        /// <summary>
        /// C# forbids instance members in field initializers, so both Create helpers used here must
        /// be static.
        /// </summary>
        private readonly List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
        {
            CreateIdentifierPropertyDescriptor(),
            CreateDescriptionPropertyDescriptor()
        };

        /// <summary>
        /// Each read yields a new options object with all properties enabled.
        /// </summary>
        private RouteBreakReasonCodePropertyOptions _savePropertyOptions
        {
            get
            {
                var propertyOptions = new RouteBreakReasonCodePropertyOptions();
                propertyOptions.EnableAllProperties();
                return propertyOptions;
            }
        }

        public RouteBreakReasonCodePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            Initialize(_propertyDescriptors, _savePropertyOptions, true, true);
        }
    }
}
