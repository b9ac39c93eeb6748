/*
 * Describes the six PropertySendOrderTemplate properties as EntityPropertyDescriptor fields. Each
 * field pairs a lower-case key and a PascalCase name with a resource title and a value type. The
 * constructor gathers the six fields in declaration order and passes them to the base Initialize
 * with save options on which EnableAllProperties has been called. The set matches the import
 * template's color, length, mask, name and start offset fields, and adds a bool right_justified
 * field.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{

    public class PropertySendOrderTemplatePropertyDescriptorList : EntityPropertyDescriptorList<PropertySendOrderTemplate>
    {
        /// <summary>
        /// The color descriptor is drawn by the IColorSwatchRenderer template type and is excluded
        /// from queries and auto-filtering.
        /// </summary>
        protected readonly EntityPropertyDescriptor _color = new EntityPropertyDescriptor("color", "Color", typeof(PropertySendOrderTemplate)) { DisplayDataTemplateType = typeof(IColorSwatchRenderer), IsQueryable = false, AllowAutoFilter = false, Title = ProjectResources.ColorTitle, Type = typeof(Color) };
        protected readonly EntityPropertyDescriptor _length = new EntityPropertyDescriptor("length", "Length", typeof(PropertySendOrderTemplate)) { Title = ProjectResources.LengthCaption, Type = typeof(int) };
        protected readonly EntityPropertyDescriptor _mask = new EntityPropertyDescriptor("mask", "Mask", typeof(PropertySendOrderTemplate)) { Title = ProjectResources.MaskTitle, Type = typeof(string) };
        protected readonly EntityPropertyDescriptor _name = new EntityPropertyDescriptor("name", "Name", typeof(PropertySendOrderTemplate)) { Title = ProjectResources.NameTitle, Type = typeof(string) };
        protected readonly EntityPropertyDescriptor _startOffset = new EntityPropertyDescriptor("start_offset", "StartOffset", typeof(PropertySendOrderTemplate)) { Title = ProjectResources.StartOffSetCaption, Type = typeof(int) };
        /// <summary>
        /// This is the only bool-typed descriptor in the list.
        /// </summary>
        protected readonly EntityPropertyDescriptor _rightJustified = new EntityPropertyDescriptor("right_justified", "RightJustified", typeof(PropertySendOrderTemplate)) { Title = ProjectResources.RightJustifiedCaption, Type = typeof(bool) };


        public PropertySendOrderTemplatePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // A field missing from this list is never passed to Initialize, even though it is
            // declared above.
            List<EntityPropertyDescriptor> entityPropertyDescriptors = new List<EntityPropertyDescriptor>
                                                                       {
                                                                           _color,
                                                                           _length,
                                                                           _mask,
                                                                           _name,
                                                                           _startOffset,
                                                                           _rightJustified
                                                                       };

            Initialize(entityPropertyDescriptors, _savePropertyOptions);
        }

        /// <summary>
        /// Each read builds and enables a new options object.
        /// </summary>
        private PropertySendOrderTemplatePropertyOptions _savePropertyOptions
        {
            get
            {
                PropertySendOrderTemplatePropertyOptions options = new PropertySendOrderTemplatePropertyOptions();
                options.EnableAllProperties();
                return options;
            }
        }
    }
}
