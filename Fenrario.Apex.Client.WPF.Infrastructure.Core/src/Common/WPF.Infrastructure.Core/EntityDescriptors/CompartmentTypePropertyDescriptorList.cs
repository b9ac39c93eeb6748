/*
 * Describes the CompartmentType columns: identifier and description descriptors from shared
 * factory methods, a mass-editable boolean for mixability, and a product-type restriction column.
 * That last column is rendered through IProductTypeRestrictionsRenderer, with sorting and both
 * filter kinds turned off. The constructor hands the list to the inherited Initialize with
 * separate retrieve and save options, each a new object with every property enabled.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class CompartmentTypePropertyDescriptorList : VisibleInMultipleRegionsEntityPropertyDescriptorList<CompartmentType>
    {
        /// <summary>
        /// Instance field initializer; C# forbids it from calling instance methods, so
        /// CreateIdentifierPropertyDescriptor and CreateDescriptionPropertyDescriptor are static
        /// members reachable from this class.
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
                                                                        {
                                                                            CreateIdentifierPropertyDescriptor(),
                                                                            CreateDescriptionPropertyDescriptor(),
                                                                            new EntityPropertyDescriptor("ismixable", "IsMixable",
                                                                                typeof (CompartmentType))
                                                                            {
                                                                                AllowMassEdit = true,
                                                                                IsQueryable = true,
                                                                                Title =
                                                                                    ProjectResources.
                                                                                    CompartmentTypeMixableTitle,
                                                                                Type = typeof (bool)
                                                                            },
                                                                            new EntityPropertyDescriptor("product_type_restriction", "ProductTypeRestriction",
                                                                                typeof (CompartmentType))
                                                                            {
                                                                                AllowMassEdit = false,
                                                                                IsQueryable = false,
                                                                                Title =
                                                                                    ProjectResources.
                                                                                    CompartmentTypeProductTypeRestrictionsTitle,
                                                                                Type = typeof (ProductTypeRestriction),
                                                                                AllowSorting = false,
                                                                                AllowAutoFilter = false,
                                                                                AllowColumnFilter = false,
                                                                                DisplayDataTemplateType = typeof (IProductTypeRestrictionsRenderer)
                                                                            },
                                                                        };

        /// <summary>
        /// Unlike the carrier list, this constructor removes nothing after Initialize.
        /// </summary>
        public CompartmentTypePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Three-argument overload with retrieve options before save options. Both getters run
            // here and yield two distinct objects, even though their contents are identical.
            Initialize(_propertyDescriptors, _retrievePropertyOptions, _savePropertyOptions);
        }

        private CompartmentTypePropertyOptions _savePropertyOptions
        {
            get
            {
                var options = new CompartmentTypePropertyOptions();
                options.EnableAllProperties();

                return options;
            }
        }

        /// <summary>
        /// Built the same way as _savePropertyOptions, but as a separate property, so retrieve and
        /// save never share one options object.
        /// </summary>
        private CompartmentTypePropertyOptions _retrievePropertyOptions
        {
            get
            {
                var options = new CompartmentTypePropertyOptions();
                options.EnableAllProperties();

                return options;
            }
        }
    }
}
