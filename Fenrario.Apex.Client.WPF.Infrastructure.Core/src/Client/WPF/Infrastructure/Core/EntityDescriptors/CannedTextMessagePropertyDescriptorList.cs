/*
 * Describes the single Message column of a canned text message, which is excluded from mass edit,
 * and registers it with save options that enable every property.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Collections.Generic;
using CannedTextMessage = Fenrario.Apex.Client.Common.Core.Models.CannedTextMessage;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class CannedTextMessagePropertyDescriptorList : EntityPropertyDescriptorList<CannedTextMessage>
    {
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
        {
            new EntityPropertyDescriptor("message", nameof(CannedTextMessage.Message), typeof(CannedTextMessage))
            {
                Title = Resources.ProjectResources.MessageTitle,
                Type = typeof(string),
                AllowMassEdit = false
            }
        };
        /// <summary>
        /// C# runs instance field initializers before the base constructor, so _propertyDescriptors
        /// is already built when Initialize is called here.
        /// </summary>
        public CannedTextMessagePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext)
        {
            Initialize(_propertyDescriptors, _savePropertyOptions, true, true);
        }

        //======================================================================
        //  Stock Property Options
        //======================================================================
        CannedTextMessagePropertyOptions _savePropertyOptions
        {
            // Each read builds a new options object with all properties enabled, so no options
            // instance is shared between calls.
            get
            {
                var options = new CannedTextMessagePropertyOptions();
                options.EnableAllProperties(null);
                return options;
            }
        }
    }
}
