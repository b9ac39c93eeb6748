/*
 * Builds the descriptor list for order class records, with identifier and description from the
 * base factories plus one equipment type restriction column. The constructor passes that list,
 * together with retrieve options and save options, to the base Initialize. Unlike the equipment
 * type list, it supplies both option objects, each built fresh by a property getter with
 * EnableAllProperties called.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class OrderClassPropertyDescriptorList : VisibleInMultipleRegionsEntityPropertyDescriptorList
        <OrderClass>
    {
        #region Fields

        /// <summary>
        /// The restriction column is not queryable, sortable, filterable or mass-editable. It is
        /// drawn through the equipment type restrictions renderer and tied to both a purchasable
        /// feature and a purchasable module.
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
        {
            CreateIdentifierPropertyDescriptor(),
            CreateDescriptionPropertyDescriptor(),
            new EntityPropertyDescriptor(
                "equipment_type_restriction", "EquipmentTypeRestriction", typeof (OrderClass))
                {
                    AllowMassEdit = false,
                    IsQueryable = false,
                    Title = ProjectResources.OrderClassEquipmentTypeRestrictionsTitle,
                    Type = typeof (EquipmentTypeRestriction),
                    AllowSorting = false,
                    AllowAutoFilter = false,
                    AllowColumnFilter = false,
                    DisplayDataTemplateType = typeof(IEquipmentTypeRestrictionsRenderer),
                    ColumnHeaderTemplateType = typeof (IPurchasableColumnHeaderRenderer),
                    PurchasableFeature = PurchasableFeaturesEx.Orders_EquipmentTypeRestrictions,
                    PurchasableModule = PurchasableModules.BaseClients
                }
        };

        #endregion

        #region Constructors

        public OrderClassPropertyDescriptorList(IUnityContainer container,
            SingleRegionContext regionContext) : base(container, regionContext)
        {
            // This overload takes retrieve options before save options; both have the same type,
            // so swapping them would still compile.
            Initialize(
                _propertyDescriptors, _retrievePropertyOptions, _savePropertyOptions);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Despite the field-style name this is a property, and each read builds a new options
        /// object, so no instance is shared between calls.
        /// </summary>
        private OrderClassPropertyOptions _savePropertyOptions
        {
            get
            {
                var propertyOptions = new OrderClassPropertyOptions();
                propertyOptions.EnableAllProperties();
                return propertyOptions;
            }
        }

        /// <summary>
        /// Builds the same all-enabled options as _savePropertyOptions, as a separate object on
        /// every read.
        /// </summary>
        private OrderClassPropertyOptions _retrievePropertyOptions
        {
            get
            {
                var propertyOptions = new OrderClassPropertyOptions();
                propertyOptions.EnableAllProperties();
                return propertyOptions;
            }
        }
        #endregion
    }
}
