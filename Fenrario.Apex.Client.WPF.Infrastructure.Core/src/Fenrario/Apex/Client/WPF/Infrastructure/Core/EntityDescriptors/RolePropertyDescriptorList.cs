/*
 * Describes a Role's properties (identifier, description and an administrator flag) and, on
 * construction, passes them with save options that enable every property to the base descriptor
 * list's Initialize.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class RolePropertyDescriptorList : EntityPropertyDescriptorList<Role>
    {
        public RolePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext)
        {
            Initialize(_propertyDescriptors, _savePropertyOptions, true, true);
        }

        /// <summary>
        /// C# runs field initializers before the base constructor, so this list is filled by the
        /// time the constructor body calls Initialize; the helpers called here must be static.
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>()
        {
            CreateIdentifierPropertyDescriptor(),
            CreateDescriptionPropertyDescriptor(),
            new EntityPropertyDescriptor("isAdmin", "IsAdmin", typeof(Role))
            {
                Type = typeof(Boolean),
                Title = ProjectResources.Administrator,
                AllowMassEdit = false
            }
        };

        /// <summary>
        /// Each read builds a new options object with every property enabled, so no options
        /// instance is shared between reads.
        /// </summary>
        private RolePropertyOptions _savePropertyOptions
        {
            get
            {
                var options = new RolePropertyOptions();
                options.EnableAllProperties();
                return options;
            }
        }
    }
}
