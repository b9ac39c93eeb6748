/*
 * Defines the list columns for entity transfer templates: a label column plus default file name,
 * default file path and preprocessor columns, all non-queryable text. The constructor builds the
 * descriptors, keeps them in a field and passes them to Initialize together with property options
 * that have every property enabled.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using System;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class EntityTransferTemplatePropertyDescriptorList : EntityPropertyDescriptorList<EntityTransferTemplate>
    {
        private List<EntityPropertyDescriptor> _propertyDescriptors;

        /// <summary>
        /// Each read returns a new options object with all properties enabled, so no instance is
        /// shared between reads.
        /// </summary>
        private EntityTransferTemplatePropertyOptions _savePropertyOptions
        {
            get
            {
                EntityTransferTemplatePropertyOptions options = new EntityTransferTemplatePropertyOptions();
                options.EnableAllProperties();
                return options;
            }
        }

        public EntityTransferTemplatePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {

            List<EntityPropertyDescriptor> properties = new List<EntityPropertyDescriptor>();

            // The label column displays TransferableEntityInfo.ClientLabel, while its sort and
            // query fields point to the server column TransferableEntityInfo.Label;
            // ClientPropertyDescriptor is what separates the shown property from the queried one.
            properties.Add(new ClientPropertyDescriptor("label", "TransferableEntityInfo.ClientLabel", "TransferableEntityInfo.Label", typeof(EntityTransferTemplate), typeof(string))
            {
                IsQueryable = false,
                Title = ProjectResources.EntityImportTemplateLableTitle,
                Type = typeof(string)
            });

            properties.Add(new EntityPropertyDescriptor("default_file_name", "DefaultFileName", typeof(EntityTransferTemplate))
            {
                IsQueryable = false,
                Title = ProjectResources.DefaultFileNameTitle,
                Type = typeof(string)
            });

            properties.Add(new EntityPropertyDescriptor("default_file_path", "DefaultFilePath", typeof(EntityTransferTemplate))
            {
                IsQueryable = false,
                Title = ProjectResources.DefaultFilePathTitle,
                Type = typeof(string)
            });

            properties.Add(new EntityPropertyDescriptor("preprocessor", "Preprocessor", typeof(EntityTransferTemplate))
            {
                IsQueryable = false,
                Title = ProjectResources.PrePostProcessorTitle,
                Type = typeof(string)
            });

            _propertyDescriptors = properties;

            // Initialize receives the descriptors in the order they were added, with the label
            // column first.
            Initialize(_propertyDescriptors, _savePropertyOptions);
        }
    }
}
