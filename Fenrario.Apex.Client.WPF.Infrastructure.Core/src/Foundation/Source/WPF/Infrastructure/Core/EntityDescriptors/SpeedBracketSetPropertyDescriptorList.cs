/*
 * Describes a SpeedBracketSet's properties: identifier, description, the speed bracket array, its
 * string form and a display name. The list is built in a field initializer and passed to
 * Initialize with save options that enable every property.
 */
using System.Collections.Generic;

using Microsoft.Practices.Unity;

using Fenrario.Base.SystemExtensions;

using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class SpeedBracketSetPropertyDescriptorList : EntityPropertyDescriptorList<SpeedBracketSet>
    {
        /// <summary>
        /// The last three keys come from calling GetProperty on a null SpeedBracketSet. The null
        /// only gives the lambda its type, and the selected member's name becomes the key, so the
        /// keys follow the property names in code. These entries pass a value type to the
        /// constructor instead of a binding path. SpeedBrackets and SpeedBracketValues share one
        /// title, while DisplayName sets none.
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
        {
            CreateIdentifierPropertyDescriptor(),
            CreateDescriptionPropertyDescriptor(),
            new EntityPropertyDescriptor((null as SpeedBracketSet).GetProperty(p => p.SpeedBrackets).Name, typeof(SpeedBracket[]), typeof(SpeedBracketSet))
            {
                Title = ProjectResources.SpeedBracketTitle,
                PlotInfoDisplay = DisplayMode.Optional,
                ListViewDisplay = DisplayMode.Optional,
                Type = typeof(SpeedBracket[]),
                AllowSorting = true,
                AllowMassEdit = false
            },
            new EntityPropertyDescriptor((null as SpeedBracketSet).GetProperty(p => p.SpeedBracketValues).Name, typeof(string), typeof(SpeedBracketSet))
            {
                Title = ProjectResources.SpeedBracketTitle,
                Type = typeof(string),
                AllowSorting = true,
                AllowMassEdit = false
            },
            new EntityPropertyDescriptor((null as SpeedBracketSet).GetProperty(p => p.DisplayName).Name, typeof(string), typeof(SpeedBracketSet))
            {
                Type = typeof(string),
                PlotInfoDisplay = DisplayMode.Optional,
                ListViewDisplay = DisplayMode.Optional,
                AllowSorting = false,
                AllowMassEdit = false
            }
        };

        public SpeedBracketSetPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            Initialize(_propertyDescriptors, _savePropertyOptions, true, true);
        }

        /// <summary>
        /// Returns a new options object with every property enabled on each read.
        /// </summary>
        private SpeedBracketSetPropertyOptions _savePropertyOptions
        {
            get
            {
                var savePropertyOptions = new SpeedBracketSetPropertyOptions();

                savePropertyOptions.EnableAllProperties();
                return savePropertyOptions;
            }
        }
    }
}
