/*
 * Describes each PropertyImportTemplate property as an EntityPropertyDescriptor, for nine
 * properties in all. Each descriptor is a field that pairs a lower-case key and a PascalCase name
 * with a resource title and a value type. The constructor gathers the nine fields into one list
 * and passes it to the base Initialize with save options on which EnableAllProperties has been
 * called. The fields are protected, so subclasses can reuse or adjust them. Because they are
 * initialized before the base constructor runs, they are ready when the constructor body builds
 * the list.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{

    public class PropertyImportTemplatePropertyDescriptorList : EntityPropertyDescriptorList<PropertyImportTemplate>
    {
        /// <summary>
        /// The color column is shown through the IColorSwatchRenderer template type and has
        /// querying and auto-filter turned off, unlike the other descriptors here, which keep the
        /// defaults.
        /// </summary>
        protected readonly EntityPropertyDescriptor _color = new EntityPropertyDescriptor("color", "Color", typeof(PropertyImportTemplate)) { DisplayDataTemplateType = typeof(IColorSwatchRenderer), IsQueryable = false, AllowAutoFilter = false, Title = ProjectResources.ColorTitle, Type = typeof(Color) };
        /// <summary>
        /// Length, start offset and sequence are typed as int, while mask, name and constant text
        /// are typed as string.
        /// </summary>
        protected readonly EntityPropertyDescriptor _length = new EntityPropertyDescriptor("length", "Length", typeof(PropertyImportTemplate)) { Title = ProjectResources.LengthCaption, Type = typeof(int) };
        protected readonly EntityPropertyDescriptor _mask = new EntityPropertyDescriptor("mask", "Mask", typeof(PropertyImportTemplate)) { Title = ProjectResources.MaskTitle, Type = typeof(string) };
        protected readonly EntityPropertyDescriptor _name = new EntityPropertyDescriptor("name", "Name", typeof(PropertyImportTemplate)) { Title = ProjectResources.NameTitle, Type = typeof(string) };
        protected readonly EntityPropertyDescriptor _startOffset = new EntityPropertyDescriptor("start_offset", "StartOffset", typeof(PropertyImportTemplate)) { Title = ProjectResources.StartOffSetCaption, Type = typeof(int) };
        protected readonly EntityPropertyDescriptor _constantText = new EntityPropertyDescriptor("constant_text", "ConstantText", typeof(PropertyImportTemplate)) { Title = ProjectResources.ConstantTextTitle, Type = typeof(string) };
        protected readonly EntityPropertyDescriptor _sequence = new EntityPropertyDescriptor("sequence", "Sequence", typeof(PropertyImportTemplate)) { Title = ProjectResources.SequenceTitle, Type = typeof(int) };
        /// <summary>
        /// The two operation descriptors use the ImportCaseOperation and ImportConstantOperation
        /// model types as their value types.
        /// </summary>
        protected readonly EntityPropertyDescriptor _caseOperation = new EntityPropertyDescriptor("case_operation", "CaseOperation", typeof(PropertyImportTemplate)) { Title = ProjectResources.CaseOperationTitle, Type = typeof(ImportCaseOperation) };
        protected readonly EntityPropertyDescriptor _constantOperation = new EntityPropertyDescriptor("constant_operation", "ConstantOperation", typeof(PropertyImportTemplate)) { Title = ProjectResources.ConstantOperationTitle, Type = typeof(ImportConstantOperation) };
        

        public PropertyImportTemplatePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // The list is ordered alphabetically by field name, not in the order the fields are
            // declared. Any descriptor added above has to be added here as well, or Initialize
            // never receives it.
            List<EntityPropertyDescriptor> entityPropertyDescriptors = new List<EntityPropertyDescriptor>
                                                                       {
                                                                           _caseOperation,
                                                                           _color,
                                                                           _constantOperation,
                                                                           _constantText,
                                                                           _length,
                                                                           _mask,
                                                                           _name,
                                                                           _sequence,
                                                                           _startOffset
                                                                       };

            // The property below builds a new options object for this call.
            Initialize(entityPropertyDescriptors, _savePropertyOptions);
        }

        /// <summary>
        /// Each read creates and enables a new options object instead of keeping a cached one.
        /// </summary>
        private PropertyImportTemplatePropertyOptions _savePropertyOptions
        {
            get
            {
                PropertyImportTemplatePropertyOptions options = new PropertyImportTemplatePropertyOptions();
                options.EnableAllProperties();
                return options;
            }
        }
    }
}
