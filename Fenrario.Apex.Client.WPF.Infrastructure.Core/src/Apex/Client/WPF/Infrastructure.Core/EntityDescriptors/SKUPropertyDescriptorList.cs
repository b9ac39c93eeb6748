/*
 * Builds the list of property descriptors that the property grids use for SKU entities. It always
 * contains identifier, description, package type, service time details and product type. A hazmat
 * descriptor is appended only when system info enables hazmat grid columns and the business unit
 * uses line items.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
	/// <summary>
	/// Property descriptor list class describes configuration of the
	/// <c>SKU</c>'s property grid control panels.
	/// </summary>
	public class SKUPropertyDescriptorList : VisibleInMultipleRegionsEntityPropertyDescriptorList<SKU>
	{
		#region Constructor

		public SKUPropertyDescriptorList( IUnityContainer container, SingleRegionContext regionContext ) : base(container, regionContext)
		{
			// This must be stored before the hazmat check, because CreateHazmatClassDescriptor
			// reads the field to find the default country.
			this.regionContext = regionContext;

            // SystemInfo is resolved from the container. The line-item check is nested inside, so
            // both conditions must hold for the descriptor to be added.
            if (SystemInfoExtensions.DisplayHazmatColumnInGrids(container.Resolve<SystemInfo>()))
            {
                if (this.regionContext.BusinessUnit.UseLineItems)
                {
                    _propertyDescriptors.Add(CreateHazmatClassDescriptor());
                }
			}

			// Initialize receives the instance list, extended by the optional hazmat entry, and a
			// fresh all-enabled options object.
			Initialize( _propertyDescriptors, _savePropertyOptions ); 
		}

		#endregion

		#region Internal Properties

		/// <summary>
		/// Gets options for save action.
		/// </summary>
		private SKUPropertyOptions _savePropertyOptions {
			// Each read builds a new options object with every property enabled. No options
			// instance is shared between reads.
			get {
				SKUPropertyOptions options = new SKUPropertyOptions();
				options.EnableAllProperties();
				return options;
			}
		}

		#endregion

		#region Private Members

        private EntityPropertyDescriptor CreateHazmatClassDescriptor()
        {
            string title = ProjectResources.HazmatClassificationsTitle;
            Country defaultCountry = this.regionContext.BusinessUnit.DefaultCountry;

            // The hazmat title is the default, and it is kept when the default country is null.
            // Any country whose ISO3Abbr is not exactly "USA" gets the dangerous-goods title
            // instead.
            if (defaultCountry != null && !defaultCountry.ISO3Abbr.Equals("USA"))
            {
                title = ProjectResources.DangerousGoodsClassificationsTitle;
            }

            return new EntityPropertyDescriptor("hazmat_type_flags", "HazmatTypeFlags", typeof(SKU))
            {
                Title = title,
                Type = typeof(NetworkHazmatTypeFlags),
                PlotInfoDisplay = DisplayMode.AddOn,
                AllowMassEdit = false,
                DisplayDataTemplateType = typeof(Interfaces.Controls.IHazmatRenderer)
            };
        }

		#endregion

		#region Private Data Members

        /// <summary>
        /// List of entity properties
        /// </summary>
        List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>()
			{ 
				//Identifier
				CreateIdentifierPropertyDescriptor(),
				//Description
				CreateDescriptionPropertyDescriptor(),
				//PackageType
				new RelatedEntityPropertyDescriptor( "package_type", "PackageType", typeof( SKU ) )
				{
					Title = ProjectResources.PackageTypeTitle,
					Type = typeof( PackageType ),
					DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<PackageType>),
					DescriberProperties = EntityDescriber.GetDescriberProperties<PackageType>( "PackageType" ),
					IsQueryable = false
				},
				//ServiceTimeDetails
				new EntityPropertyDescriptor( "service_time_details", "ServiceTimeDetails", typeof( SKU ) )
				{
					Title = ProjectResources.ServiceTimeDetailsTitle,
					ListViewDisplay = DisplayMode.Normal,
					PlotInfoDisplay = DisplayMode.Normal,
					Type = typeof( IEntityDetails<SKUServiceTimeDetail> ),
					IsQueryable = false
				},
				//ProductType
				new RelatedEntityPropertyDescriptor( "product_type", "ProductType", typeof( SKU ) )
				{
					Title = ProjectResources.ProductTypeTitle,
					Type = typeof( ProductType ),
					DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<ProductType>),
					DescriberProperties = EntityDescriber.GetDescriberProperties<ProductType>( "ProductType" ),
					IsQueryable = false
				},
			};

		/// <summary>
		/// Local data member for injected region context.
		/// </summary>
		private readonly SingleRegionContext regionContext;

		#endregion
	}
}
