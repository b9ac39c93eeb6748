/*
 * Describes six PropertyExportTemplate columns: color, length, mask, name, start offset and
 * right-justified. Each is held in its own readonly field, and they are handed in that order, with
 * fresh options and both flags true, to the inherited Initialize. Only color has a renderer and
 * turns off querying and auto filtering; the other five set just a title and a type.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Collections.Generic;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class PropertyExportTemplatePropertyDescriptorList : EntityPropertyDescriptorList<PropertyExportTemplate>
    {
        public PropertyExportTemplatePropertyDescriptorList(IUnityContainer unityContainer, SingleRegionContext singleRegionContext) : base(unityContainer, singleRegionContext)
        {
            // The fields read here are declared below the constructor, but C# runs instance field
            // initializers before the base constructor and before this body, so all six are
            // already built. A new descriptor field must also be added to this list, because
            // Initialize only receives what is listed here.
            var propertyDescriptors = new List<EntityPropertyDescriptor>
            {
               _color,
               _length,
               _mask,
               _name,
               _startOffset,
               _rightJustified
            };

            Initialize(propertyDescriptors, _propertyOptions, true, true);
        }

        /// <summary>
        /// This is rebuilt on every read. The constructor reads it once, so Initialize gets a
        /// single new instance on which EnableAllProperties has already been called.
        /// </summary>
        private PropertyExportTemplatePropertyOptions _propertyOptions => new PropertyExportTemplatePropertyOptions().EnableAllProperties();

        /// <summary>
        /// Unlike ProductTypePropertyDescriptorList's color column, this one leaves AllowMassEdit
        /// at its default.
        /// </summary>
        private readonly EntityPropertyDescriptor _color = new EntityPropertyDescriptor("color", "Color", typeof(PropertyExportTemplate))
        {
            DisplayDataTemplateType = typeof(IColorSwatchRenderer),
            IsQueryable = false,
            AllowAutoFilter = false,
            Title = ProjectResources.ColorTitle,
            Type = typeof(Color)
        };

        private readonly EntityPropertyDescriptor _length = new EntityPropertyDescriptor("length", "Length", typeof (PropertyExportTemplate))
        {
            Title = ProjectResources.LengthCaption,
            Type = typeof (int)
        };

        private readonly EntityPropertyDescriptor _mask = new EntityPropertyDescriptor("mask", "Mask", typeof(PropertyExportTemplate))
        {
            Title = ProjectResources.MaskTitle, Type = typeof (string),
        };

        private readonly EntityPropertyDescriptor _name = new EntityPropertyDescriptor("name", "Name", typeof(PropertyExportTemplate))
        {
            Title = ProjectResources.NameTitle, Type = typeof (string),
        };

        private readonly EntityPropertyDescriptor _startOffset = new EntityPropertyDescriptor("start_offset", "StartOffset", typeof (PropertyExportTemplate))
        {
            Title = ProjectResources.StartOffSetCaption,
            Type = typeof (int)
        };

        private readonly EntityPropertyDescriptor _rightJustified = new EntityPropertyDescriptor("right_justified", "RightJustified", typeof (PropertyExportTemplate))
        {
            Title = ProjectResources.RightJustifiedCaption,
            Type = typeof (bool)
        };        
    }
}
