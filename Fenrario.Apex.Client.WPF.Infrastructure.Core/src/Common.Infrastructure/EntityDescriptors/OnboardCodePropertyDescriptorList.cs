/*
 * Defines the onboard code columns: identifier, description, the localized code type and the paid
 * flag. It derives from the multi-region descriptor list base. The constructor passes the
 * field-built list and a fully enabled save-options object to Initialize.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// The list of descriptors for Onboard Code entity
    /// </summary>
    public class OnboardCodePropertyDescriptorList : VisibleInMultipleRegionsEntityPropertyDescriptorList<OnboardCode>
    {
        #region descriptors
        /// <summary>
        /// Field initializers run before the base constructor and may call only static members, so
        /// the identifier and description helpers used here are static factories. The type entry is
        /// a LocalizedPropertyDescriptor over Type with string as its value type, while its Type is
        /// OnboardCodeType. Mass edit is off for both the type and paid entries.
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>()
        {
            CreateIdentifierPropertyDescriptor(),
            CreateDescriptionPropertyDescriptor(),
            new LocalizedPropertyDescriptor("localized_type", "Type", typeof(OnboardCode), typeof(string), "")
            {
                Title = Resources.ProjectResources.OnboardCodeTypeTitle,
                Type = typeof(OnboardCodeType),
                AllowMassEdit = false
            },
            new EntityPropertyDescriptor("paid", "Paid", typeof(OnboardCode))
            {
                Title = Resources.ProjectResources.PaidTitle,
                Type = typeof(bool),
                AllowMassEdit = false
            }
        };
        #endregion //descriptors

        /// <summary>
        /// Initializes new instance of OnboardCodePropertyDescriptorList
        /// </summary>
        /// <param name="container">Unity container instance</param>
        /// <param name="regionContext">Region context to get selected unit of measurement</param>
        public OnboardCodePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Both flags are true, matching the other multi-region lists.
            Initialize(_propertyDescriptors, _savePropertyOptions, true, true);
        }

        /// <summary>
        /// Each read returns a new OnboardCodePropertyOptions with every property enabled.
        /// </summary>
        private OnboardCodePropertyOptions _savePropertyOptions
        {
            get
            {
                var modelPropertyOptions = new OnboardCodePropertyOptions();
                modelPropertyOptions.EnableAllProperties();
                return modelPropertyOptions;
            }
        }
    }
}
