/*
 * Builds the column and field descriptors for DepotSKU entities: a related SKU reference, three
 * planned cost sizes, a minimum quantity and two size fields. The fixed descriptors are instance
 * field initializers, so each list gets its own objects, and they already exist when the
 * constructor body runs. The constructor then creates the cost descriptors, merges everything into
 * one list and hands it to Initialize with an options object that has every property enabled.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using static Fenrario.Apex.Client.Common.Core.Models.Quantities;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Base.Persistence;
namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class DepotSKUPropertyDescriptorList : EntityPropertyDescriptorList<DepotSKU>
    {
        /// <summary>
        /// Reference to the owning SKU, drawn through the SKU entity renderer and excluded from
        /// mass edit.
        /// </summary>
        private EntityPropertyDescriptor _sku = new RelatedEntityPropertyDescriptor("sku", "SKU", typeof(DepotSKU))
        {
            Title = ProjectResources.SKUTitle,
            Type = typeof(SKU),
            AllowMassEdit = false,
            DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<SKU>),
            DescriberProperties = EntityDescriber.GetDescriberProperties<LocationCategory>("SKU"),
        };

        /// <summary>
        /// Numeric minimum quantity whose display format is the expression of the DepotSKU minimum
        /// quantity validator, so changing that validator also changes how the value is formatted
        /// here.
        /// </summary>
        private EntityPropertyDescriptor _minimumSkuQuantity = new EntityPropertyDescriptor("minimum_Sku_Quantity", "MinimumSkuQuantity", typeof(DepotSKU))
        {
            AllowGrouping = false,
            AllowMassEdit = false,
            Title = ProjectResources.MinimumSKUQuantityTitle,
            Type = typeof(double),
            FormatExpression = DepotSKU.MinimumSkuQuantityValidator.Expression,
        };

        /// <summary>
        /// String-typed size shown with the minimum quantity; grouping, mass edit and column
        /// filtering are all disabled.
        /// </summary>
        private EntityPropertyDescriptor _MinimumSkuQuantitySize = new ClientPropertyDescriptor("threshold_quantity_size", "DisplayThresholdSize", "", typeof(DepotSKU))
        {
            AllowGrouping = false,
            AllowMassEdit = false,
            AllowColumnFilter = false,
            Title = ProjectResources.SizeTitle,
            Type = typeof(string)
        };

        /// <summary>
        /// The one descriptor in this list with mass edit enabled; it is typed as Field and set to
        /// full edit in list views, with grouping and column filtering off.
        /// </summary>
        private EntityPropertyDescriptor _skuQuantitySize = new EntityPropertyDescriptor("quantity_size", "ThresholdSize", typeof(DepotSKU))
        {
            AllowGrouping = false,
            AllowMassEdit = true,
            AllowColumnFilter = false,
            Title = ProjectResources.SizeTitle,
            Type = typeof(Field),
            ListViewDisplay = DisplayMode.FullEdit
        };

        public DepotSKUPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext)
        {
            // Creates the cost descriptors as a set; only its Size1, Size2 and Size3 members go
            // into the list below.
            QuantityPropertyDescriptorSet quantityPropertyDescriptors = CreateQuantitiesPropertyDescriptors("costs", "Costs", ProjectResources.CostsTitle, isPlanned: true, showSummary: false, serverQualifiedName: "", isQueryable:false, listViewDisplayMode: DisplayMode.NotSpecified, plotInfoDisplayMode: DisplayMode.NotSpecified);
            // Each size's format expression is replaced with the expression of its own DepotSKU
            // cost validator, so Size1 to Size3 are formatted by separate rules.
            quantityPropertyDescriptors.Size1.FormatExpression = DepotSKU.CostsSize1Validator.Expression;
            quantityPropertyDescriptors.Size2.FormatExpression = DepotSKU.CostsSize2Validator.Expression;
            quantityPropertyDescriptors.Size3.FormatExpression = DepotSKU.CostsSize3Validator.Expression;

            // This is the order in which Initialize receives the descriptors: the cost sizes come
            // between the SKU reference and the quantity and size fields.
            List<EntityPropertyDescriptor> entityPropertyDescriptors = new List<EntityPropertyDescriptor>
            {
                _sku,
                quantityPropertyDescriptors.Size1,
                quantityPropertyDescriptors.Size2,
                quantityPropertyDescriptors.Size3,
                _MinimumSkuQuantitySize,
                _minimumSkuQuantity,
                _skuQuantitySize
            };

            DepotSKUPropertyOptions options = new DepotSKUPropertyOptions();
            options.EnableAllProperties();

            // The list, a freshly enabled options object and false are passed as the three
            // arguments.
            Initialize(entityPropertyDescriptors, options, false);
        }
    }
}
