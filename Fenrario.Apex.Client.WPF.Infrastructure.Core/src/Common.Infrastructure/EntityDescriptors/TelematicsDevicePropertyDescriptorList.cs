/*
 * Defines the telematics device columns: identifier, description, localized provider type, the
 * active flag and the device hardware. As in the other multi-region lists, the descriptor list is
 * built in a field initializer before the base constructor runs. The constructor then passes it to
 * Initialize with fully enabled save options.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{

    /// <summary>
    /// The list of descriptors for Telematics Device entity
    /// </summary>
    public class TelematicsDevicePropertyDescriptorList : VisibleInMultipleRegionsEntityPropertyDescriptorList<TelematicsDevice>
    {
        #region descriptors
        /// <summary>
        /// The provider type entry reads ProviderType through a LocalizedPropertyDescriptor with
        /// string as its value type and TelematicsProviderType as its Type. The hardware entry uses
        /// the nested TelematicsDeviceHardware type, is optional in list view, and has sorting and
        /// queries off. Only static helpers can be called here, since this is a field initializer.
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>()
        {
            CreateIdentifierPropertyDescriptor(),
            CreateDescriptionPropertyDescriptor(),
            new LocalizedPropertyDescriptor("localized_provider_type", "ProviderType", typeof(TelematicsDevice), typeof(string), "")
            {
                Title = Resources.ProjectResources.TelematicsProviderTypeTitle,
                Type = typeof(TelematicsProviderType)
            },
            new EntityPropertyDescriptor("active", "Active", typeof(TelematicsDevice))
            {
                Title = Resources.ProjectResources.DeviceActiveTitle,
                Type = typeof(bool)
            },
            new EntityPropertyDescriptor("Telematics_device_hardware", "TelematicsDeviceHardware", typeof(TelematicsDevice))
            {
                Type = typeof(TelematicsDevice.TelematicsDeviceHardware),
                ListViewDisplay = DisplayMode.Optional,
                IsQueryable = false,
                AllowSorting = false
            }
        };
        #endregion //descriptors

        /// <summary>
        /// Initializes new instance of TelematicsDevicePropertyDescriptorList
        /// </summary>
        /// <param name="container">Unity container instance</param>
        /// <param name="regionContext">Region context to get selected unit of measurement</param>
        public TelematicsDevicePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Both flags are true, as in the onboard code and package type lists.
            Initialize(_propertyDescriptors, _savePropertyOptions , true, true);
        }

        /// <summary>
        /// Every read constructs new TelematicsDevicePropertyOptions and enables all properties on
        /// it, so the object handed to Initialize is never shared with another caller.
        /// </summary>
        private TelematicsDevicePropertyOptions _savePropertyOptions
        {
            get
            {
                var modelPropertyOptions = new TelematicsDevicePropertyOptions();
                modelPropertyOptions.EnableAllProperties();
                return modelPropertyOptions;
            }
        }
    }
}
