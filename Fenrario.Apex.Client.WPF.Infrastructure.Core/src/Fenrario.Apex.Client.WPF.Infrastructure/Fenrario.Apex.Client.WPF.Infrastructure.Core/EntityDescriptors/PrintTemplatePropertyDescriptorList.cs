/*
 * Describes PrintTemplate entities with an identifier descriptor and a description descriptor. It
 * hands the base class two option sets: save options with every property enabled, and list options
 * built the same way except that Contents is then set to false. Both sets are created in the
 * constructor before Initialize receives them.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Property descriptor list for the PrintTemplate model.
    /// </summary>
    public class PrintTemplatePropertyDescriptorList : VisibleInMultipleRegionsEntityPropertyDescriptorList<PrintTemplate>
    {
		private readonly PrintTemplatePropertyOptions _savePropertyOptions;
		private readonly PrintTemplatePropertyOptions _listPropertyOptions;
		
        private readonly List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>()
        {
            CreateIdentifierPropertyDescriptor(),
            CreateDescriptionPropertyDescriptor()
        };

        public PrintTemplatePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
			_savePropertyOptions = new PrintTemplatePropertyOptions();
			_savePropertyOptions.EnableAllProperties();
			_listPropertyOptions = new PrintTemplatePropertyOptions();
			_listPropertyOptions.EnableAllProperties();
			// This runs after EnableAllProperties, so the list options end with Contents off. The
			// separate save options object keeps its fully enabled state.
			_listPropertyOptions.Contents = false;
			
            Initialize(_propertyDescriptors, _listPropertyOptions, _savePropertyOptions);
        }
    }
}
