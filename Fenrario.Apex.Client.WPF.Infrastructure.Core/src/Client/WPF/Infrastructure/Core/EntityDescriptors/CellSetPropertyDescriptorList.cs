/*
 * Describes a cell set as an identifier, a description and a non-queryable list of related cells.
 * It registers these with save options that enable all properties.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class CellSetPropertyDescriptorList : EntityPropertyDescriptorList<Common.Core.Models.CellSet>
    {
        /// <summary>
        /// The cells collection names Cell as its related type and takes its title from the Cell
        /// type's plural title.
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
        {
            CreateIdentifierPropertyDescriptor(),
            CreateDescriptionPropertyDescriptor(),
            new RelatedEntityListPropertyDescriptor("cells_collection", nameof(Common.Core.Models.CellSet.CellsCollection), typeof(Common.Core.Models.CellSet), typeof(Common.Core.Models.Cell), null)
            {
                Title = Common.Core.Models.Cell.EntityTypeAttributes.TitlePlural,
                IsQueryable = false
            }
        };
        public CellSetPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext)
        {
            Initialize(_propertyDescriptors, _savePropertyOptions, true, true);
        }

        /// <summary>
        /// Each read creates new options with all properties enabled.
        /// </summary>
        private CellSetPropertyOptions _savePropertyOptions
        {
            get
            {
                var options = new CellSetPropertyOptions();
                options.EnableAllProperties(null);
                return options;
            }
        }
    }
}
