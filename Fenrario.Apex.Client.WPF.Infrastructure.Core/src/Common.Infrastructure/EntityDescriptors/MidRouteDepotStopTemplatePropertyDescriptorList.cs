/*
 * Reuses the mid-route depot stop columns for stop templates and adds one extra boolean column,
 * always_create, which is read from AlwaysCreate.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// The list of descriptors for MidRouteDepotStopTemplate entity
    /// </summary>
    public class MidRouteDepotStopTemplatePropertyDescriptorList : EntityPropertyDescriptorList<MidRouteDepotStopTemplate>
    {
        /// <summary>
        /// Initializes new instance of <see cref="MidRouteDepotStopTemplatePropertyDescriptorList"/>
        /// </summary>
        /// <param name="container">Unity container instance</param>
        /// <param name="regionContext">Region context to get selected unit of measurement</param>
        public MidRouteDepotStopTemplatePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // The depot stop list is constructed directly with the same container and region
            // context rather than resolved from the container, and its descriptors seed this list
            // through Initialize.
            var midrouteDepotStopDescriptors = new MidRouteDepotStopPropertyDescriptorList(container, regionContext);
            Initialize(midrouteDepotStopDescriptors, _savePropertyOptions, false, true);

            // Added only after Initialize has run over the depot stop descriptors. This is the one
            // entry specific to templates.
            Add(new EntityPropertyDescriptor("always_create", "AlwaysCreate", typeof(MidRouteDepotStopTemplate))
            {
                Title = Resources.ProjectResources.AlwaysCreateTitle,
                Type = typeof(bool)
            });
        }

        /// <summary>
        /// Each read builds new StopTemplatePropertyOptions with all properties enabled.
        /// </summary>
        public StopTemplatePropertyOptions _savePropertyOptions
        {
            get
            {
                var modelPropertyOptions = new StopTemplatePropertyOptions();
                modelPropertyOptions.EnableAllProperties();
                return modelPropertyOptions;
            }
        }
    }
}
