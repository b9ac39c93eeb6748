/*
 * Builds the list of property descriptors that the property grids use for Depot entities. Each
 * field initializer creates one descriptor: a snake-case key, a property path on Depot (dotted
 * paths such as "Address.AddressLine1" reach nested values), a resource title, a value type, and
 * display, edit and query flags. Field initializers run before the base constructor, so every
 * field is already set when the constructor body runs. The constructor then asks base-class
 * helpers for the address admin-division and postal-code descriptors and assembles everything into
 * one ordered list. It adds a SKU threshold descriptor only when the business unit uses line
 * items, and hands the list, with an all-enabled options object, to Initialize.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
	/// <summary>
	/// Property descriptor list class describes configuration of the
	/// <c>Depot</c>'s property grid control panels.
	/// </summary>
	public class DepotPropertyDescriptorList : VisibleInMultipleRegionsEntityPropertyDescriptorList<Depot>
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="DepotPropertyDescriptorList"/> class.
		/// </summary>
		/// <param name="container">The container.</param>
		/// <param name="regionContext">The <c>Region</c> context.</param>
		public DepotPropertyDescriptorList( IUnityContainer container, SingleRegionContext regionContext ) : base(container, regionContext)
		{
			// Get property descriptors for the Admin Div Names and Postal Code
			EntityPropertyDescriptor[] adminDivYyPropertyDescriptors = new EntityPropertyDescriptor[5];
			CreateAddressAdminDivisionDescriptors("Address.Locality", isQueryable: true,adminDivisions: ref adminDivYyPropertyDescriptors);
			// The business unit's default country comes from the injected regionContext parameter,
			// not from SingleRegionContext.Current, which the line-item check below reads. The two
			// trailing true arguments are passed positionally. Their meaning is defined by
			// CreatePostalCodeDescriptor, not here.
			EntityPropertyDescriptor postalCodeDescriptor = CreatePostalCodeDescriptor(regionContext.BusinessUnit.DefaultCountry, "Address.Locality", true, true);

			// The order of this initializer is the order Initialize receives. Identifier,
			// description, colour, the first address fields, coordinate, times, geocode details,
			// contact numbers, fees and bulk thresholds come first. The remaining address parts,
			// combined address, bulk threshold, service radius, geofence, travel time, category
			// and the yard-move flag follow. Each entry is a field of this instance, created fresh
			// per DepotPropertyDescriptorList. Changing one descriptor's flags therefore does not
			// affect other instances. Moving an entry changes only its position in the list handed
			// to Initialize.
			List< EntityPropertyDescriptor > propertyDescriptors 
				= new List< EntityPropertyDescriptor >()
				{ 
                  _identifier,
                  _description,
                  _color,
                  _addressLine1,
                  adminDivYyPropertyDescriptors[2],
                  adminDivYyPropertyDescriptors[0],
                  postalCodeDescriptor,
                  _coordinate,
                  _openCloseTimes,
                  _serviceTimes,
                  _localizedGeocodeAccuracy,
                  _localizedGeocodeMethod,
                  _localizedGeocodeAttentionReason,
                  _phoneNumber, 
                  _alternatePhoneNumber,
                  _faxNumber,
                  _fixedFee,
                  _variableFee,
                  _bulkThresholdSize1,
                  _bulkThresholdSize2,
                  _bulkThresholdSize3,
                  _localizedTimeZone,
                  _addressLine2,
                  _country,
                  adminDivYyPropertyDescriptors[1],
                  adminDivYyPropertyDescriptors[3],
                  adminDivYyPropertyDescriptors[4],
                  _addressCrossStreet,
                  _address,
                  _bulkThreshold,
                  _serviceRadius,
                  _geofenceType,
                  _additionalFixedTravelTime,
                  _locationCategory,
                  _hosEnableYardMoveIsGeoFence
                };

			// This reads the static SingleRegionContext.Current rather than the regionContext
			// argument used for the postal code. The SKU column therefore follows the current
			// region's business unit. It appears only when UseLineItems is true there.
			if( SingleRegionContext.Current.BusinessUnit.UseLineItems )
			{
				// The SKU threshold descriptor is appended after every other entry, so when
				// present it is always last. Its path "DepotSkus[].ThresholdSize" reaches the
				// ThresholdSize of items in the DepotSkus collection. It must be added before
				// Initialize runs, because Initialize receives the list as it stands at that call.
				propertyDescriptors.Add(_depotSKU);
			}


			//get options and filter properties
			DepotPropertyOptions propertyOptions = new DepotPropertyOptions();
			// A new options object is created per constructor call, and every property is switched
			// on. This means no descriptor in the list is filtered out by these options.
			propertyOptions.EnableAllProperties();
			// Initialize is called last, after the list is complete, including the optional SKU
			// entry. Any descriptor added to propertyDescriptors after this call is not part of
			// what Initialize received.
			Initialize( propertyDescriptors, propertyOptions );
		}

		#endregion

		#region Private Data Members

		/// <summary>
		/// Gets the <c>Identifier</c> property descriptor.
		/// </summary>
		private EntityPropertyDescriptor _identifier = CreateIdentifierPropertyDescriptor();

		/// <summary> 
		/// Gets the <c>Description</c> property descriptor.
		/// </summary>
		private EntityPropertyDescriptor _description = CreateDescriptionPropertyDescriptor();

		/// <summary>
		/// Gets the <c>Color</c> property descriptor.
		/// </summary>
		private EntityPropertyDescriptor _color = new EntityPropertyDescriptor( "color", "Color", typeof( Depot ) )
		{
			DisplayDataTemplateType = typeof(IColorSwatchRenderer),
			AllowAutoFilter = false,
			IsQueryable = false,
			Title = ProjectResources.ColorTitle,
			Type = typeof(Color)
		};

		/// <summary>
		/// Gets the <c>Address</c> property descriptor.
		/// </summary>
		private EntityPropertyDescriptor _address = new EntityPropertyDescriptor( "address", "Address", typeof( Depot ) )
		{
			Title = ProjectResources.AddressTitle,
			Type = typeof( string ),
			AllowMassEdit = false,
			ListViewDisplay = DisplayMode.Normal,
			IsQueryable = false
		};

		/// <summary>
		/// Gets the <c>Address.AddressLine1</c> property descriptor.
		/// </summary>
		private EntityPropertyDescriptor _addressLine1 = new EntityPropertyDescriptor( "address_line_1", "Address.AddressLine1", typeof( Depot ) )
		{
			Title = ProjectResources.AddressLine1Title,
			Type = typeof( string ),
			AllowMassEdit = false,
			PlotInfoDisplay = DisplayMode.Normal
		};

		/// <summary>
		/// Gets the <c>Address.AddressLine2</c> property descriptor.
		/// </summary>
		private EntityPropertyDescriptor _addressLine2 = new EntityPropertyDescriptor( "address_line_2", "Address.AddressLine2", typeof( Depot ) )
		{
			Title = ProjectResources.AddressLine2Title,
			Type = typeof( string ),
			AllowMassEdit = false,
			PlotInfoDisplay = DisplayMode.Normal
		};

		/// <summary>
		/// Gets the <c>Address.CrossStreet</c> property descriptor.
		/// </summary>
		private EntityPropertyDescriptor _addressCrossStreet = new EntityPropertyDescriptor( "address_cross_street", "Address.CrossStreet", typeof( Depot ) )
		{
			Title = ProjectResources.CrossStreetTitle,
			Type = typeof( string ),
			AllowMassEdit = false,
			PlotInfoDisplay = DisplayMode.Normal
		};

		/// <summary>
		/// Gets the <c>Country</c> property descriptor.
		/// </summary>
		private EntityPropertyDescriptor _country = new ClientPropertyDescriptor( "country", "Country", "Address.Locality.CountryISO3Abbr", typeof( Depot ) )
		{
			Title = ProjectResources.CountryTitle,
			Type = typeof( Country ),
			AllowMassEdit = false,
			PlotInfoDisplay = DisplayMode.Normal
		};

		/// <summary>
		/// Gets the <c>Coordinate</c> property descriptor.
		/// </summary>
		private EntityPropertyDescriptor _coordinate = new EntityPropertyDescriptor( "coordinate", "Coordinate", typeof( Depot ) )
		{
			AllowGrouping = true,
			Title = ProjectResources.CoordinateTitle,
			Type = typeof( Coordinate ),
			AllowMassEdit = false,
			IsQueryable = false,
			AllowSorting = false
		};

		/// <summary>
		/// Gets the <c>ServiceRadius | Radius</c> property descriptor.
		/// </summary>
		private EntityPropertyDescriptor _serviceRadius = new ClientPropertyDescriptor( "service_radius", "ServiceRadius.Value", "ServiceRadius", typeof( Depot ) )
		{
			Title = ProjectResources.ServiceRadiusOverrideTitle,
			Type = typeof( Distance ),
			FormatExpression = Location.ServiceRadiusValueValidator.Expression
		};

		/// <summary>
		/// Gets the <c>GeofenceType</c> property descriptor.
		/// </summary>
		private LocalizedPropertyDescriptor _geofenceType = new LocalizedPropertyDescriptor( "localized_geofence_type", "GeofenceType", typeof( Depot ), typeof(string) )
		{
			Title = ProjectResources.GeofenceTypeTitle,
			Type = typeof( GeofenceType ),
			AllowSorting = false,
			IsQueryable = false,
			AllowColumnFilter = true,
			AllowMassEdit = false
		};

		/// <summary>
		/// Gets the <c>LocationCategory</c> property descriptor.
		/// </summary>
		private EntityPropertyDescriptor _locationCategory = new RelatedEntityPropertyDescriptor( "location_category", "LocationCategory", typeof( Depot ) )
		{
			Title = ProjectResources.LocationCategoryTitle,
			Type = typeof( LocationCategory ),
			DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<LocationCategory>),
			DescriberProperties = EntityDescriber.GetDescriberProperties<LocationCategory>( "LocationCategory" )
		};

		/// <summary>
		/// Gets the <c>HosEnableYardMoveIsGeoFence</c> property descriptor.
		/// </summary>
		private EntityPropertyDescriptor _hosEnableYardMoveIsGeoFence = new EntityPropertyDescriptor("HosEnableYardMoveIsGeoFence", "HosEnableYardMoveIsGeoFence", typeof(Depot))
		{
			Title = ProjectResources.HosEnableYardMoveIsGeoFenceCaption,
			Type = typeof(bool),
			AllowMassEdit = true
		};

		/// <summary>
		/// GeocodeAccuracy.
		/// </summary>
		private EntityPropertyDescriptor _localizedGeocodeAccuracy = new LocalizedPropertyDescriptor( "localized_geocode_accuracy", "GeocodeAccuracy", typeof( Depot ), typeof( string ) )
		{
			Title = ProjectResources.GeocodeAccuracyTitle,
			Type = typeof( GeocodeAccuracy ),
			AllowMassEdit = false,
			PlotInfoDisplay = DisplayMode.AddOn
		};

		/// <summary>
		/// GeocodeMethod
		/// </summary>
		private EntityPropertyDescriptor _localizedGeocodeMethod = new LocalizedPropertyDescriptor("localized_geocode_method", "GeocodeMethod", typeof(Depot), typeof(string))
		{
			Title = ProjectResources.GeocodeMethodTitle,
			Type = typeof(GeocodeMethod),
			AllowMassEdit = false,
			PlotInfoDisplay = DisplayMode.AddOn
		};

		/// <summary>
		/// GeocodeAttentionReason
		/// </summary>
		private EntityPropertyDescriptor _localizedGeocodeAttentionReason = new LocalizedPropertyDescriptor("localized_geocode_attention_reason", "GeocodeAttentionReason", typeof(Depot), typeof(string))
		{
			Title = ProjectResources.GeocodeAttentionReasonTitle,
			Type = typeof(GeocodeAttentionReason),
			AllowMassEdit = false,
			PlotInfoDisplay = DisplayMode.AddOn
		};

		/// <summary>
		/// Gets the <c>PhoneNumber</c> property descriptor.
		/// </summary>
		private EntityPropertyDescriptor _phoneNumber = new EntityPropertyDescriptor( "phone_number", "CountryFormatPhoneNumber", typeof( Depot ) )
		{
			Title = ProjectResources.PhoneNumberTitle,
			Type = typeof( string ),
			PlotInfoDisplay = DisplayMode.AddOn
		};

		/// <summary>
		/// Gets the <c>Alt. PhoneNumber</c> property descriptor.
		/// </summary>
		private EntityPropertyDescriptor _alternatePhoneNumber = new EntityPropertyDescriptor( "alternate_phone_number", "CountryFormatAlternatePhoneNumber", typeof( Depot ) )
		{
			Title = ProjectResources.AlternatePhoneNumberTitle,
			Type = typeof( string ),
			PlotInfoDisplay = DisplayMode.AddOn
		};

		/// <summary>
		/// Gets the <c>FaxNumber</c> property descriptor.
		/// </summary>
		private EntityPropertyDescriptor _faxNumber = new EntityPropertyDescriptor( "fax_number", "FaxNumber", typeof( Depot ) )
		{
			Title = ProjectResources.FaxNumberTitle,
			Type = typeof( string ),
			PlotInfoDisplay = DisplayMode.AddOn
		};

		/// <summary>
		/// Gets the <c>OpenCloseTimes</c> property descriptor.
		/// </summary>
		private EntityPropertyDescriptor _openCloseTimes = new EntityPropertyDescriptor( "open_close_times", "OpenCloseTimes", typeof( Depot ) )
		{
			Title = ProjectResources.OpenCloseTimesTitle,
			Type = typeof( IEntityDetails<DepotOpenCloseDetail> ),
			ListViewDisplay = DisplayMode.Normal,
			PlotInfoDisplay = DisplayMode.Normal,
			IsQueryable = false
		};

		/// <summary>
		/// Gets the <c>ServiceTimes</c> property descriptor.
		/// </summary>
		private EntityPropertyDescriptor _serviceTimes = new EntityPropertyDescriptor( "service_times", "ServiceTimes", typeof( Depot ) )
		{
			Title = ProjectResources.ServiceTimesTitle,
			Type = typeof( IEntityDetails<DepotServiceTimeDetail> ),
			ListViewDisplay = DisplayMode.Normal, 
			PlotInfoDisplay = DisplayMode.Normal,
			IsQueryable = false
		};

		/// <summary>
		/// Gets the <c>FixedFee</c> property descriptor.
		/// </summary>
		private EntityPropertyDescriptor _fixedFee = new EntityPropertyDescriptor( "fixed_fee", "FixedFee", typeof( Depot ) )
		{
			Title = ProjectResources.FixedFeeTitle,
			Type = typeof( Double ),
			FormatExpression = Location.FixedFeeValidator.Expression,
			PlotInfoDisplay = DisplayMode.AddOn
		};

		/// <summary>
		/// Gets the <c>VariableFee</c> property descriptor.
		/// </summary>
		private EntityPropertyDescriptor _variableFee = new EntityPropertyDescriptor( "variable_fee", "VariableFee", typeof( Depot ) )
		{
			Title = ProjectResources.VariableFeeTitle,
			Type = typeof( Double ),
			FormatExpression = Location.VariableFeeValidator.Expression,
			PlotInfoDisplay = DisplayMode.AddOn
		};

		/// <summary>
		/// Gets the <c>FirstBulkThresholdSize</c> property descriptor.
		/// </summary>
		private EntityPropertyDescriptor _bulkThresholdSize1 = new EntityPropertyDescriptor( "bulk_threshold_size1", "BulkThreshold.Size1", typeof( Depot ) )
		{
			AllowGrouping = true,
			AllowMassEdit = false,
			Title = String.Format( ProjectResources.BulkThresholdSizeTitleFormat, BusinessUnitAliasTool.Size1 ),
			Type = typeof( Double ),
			FormatExpression = Location.BulkThresholdSize1Validator.Expression,
			PlotInfoDisplay = DisplayMode.AddOn
		};
		
		
		/// <summary>
		/// Gets the <c>BulkThresholdSize2</c> property descriptor.
		/// </summary>
		private EntityPropertyDescriptor _bulkThresholdSize2 = new EntityPropertyDescriptor( "bulk_threshold_size2", "BulkThreshold.Size2", typeof( Depot ) )
		{
			AllowGrouping = true,
			AllowMassEdit = false,
			Title = String.Format( ProjectResources.BulkThresholdSizeTitleFormat, BusinessUnitAliasTool.Size2 ),
			Type = typeof( Double ),
			FormatExpression = Location.BulkThresholdSize2Validator.Expression,
			PlotInfoDisplay = DisplayMode.AddOn
		};
		
		
		/// <summary>
		/// Gets the <c>BulkThresholdSize3</c> property descriptor.
		/// </summary>
		private EntityPropertyDescriptor _bulkThresholdSize3 = new EntityPropertyDescriptor( "bulk_threshold_size3", "BulkThreshold.Size3", typeof( Depot ) )
		{
			AllowGrouping = true,
			AllowMassEdit = false,
			Title = String.Format( ProjectResources.BulkThresholdSizeTitleFormat, BusinessUnitAliasTool.Size3 ),
			Type = typeof( Double ),
			FormatExpression = Location.BulkThresholdSize3Validator.Expression,
			PlotInfoDisplay = DisplayMode.AddOn
		};

		/// <summary>
		/// Gets the <c>TimeZone</c> property descriptor.
		/// </summary>
		private EntityPropertyDescriptor _localizedTimeZone = new LocalizedPropertyDescriptor( "localized_time_zone", "TimeZone", typeof( Depot ), typeof( string ) )
		{
			Title = ProjectResources.TimeZoneTitle,
			Type = typeof( WorldTimeZone ),
			PlotInfoDisplay = DisplayMode.AddOn
		};

		/// <summary>
		/// Gets the <c>BulkThreshold</c> property descriptor.
		/// </summary>
		private EntityPropertyDescriptor _bulkThreshold = new EntityPropertyDescriptor( "bulk_threshold", "BulkThreshold", typeof( Depot ) )
		{
			IsQueryable = false,
			Title = ProjectResources.BulkThresholdTitle,
			Type = typeof( Quantities ),
			ListViewDisplay = DisplayMode.Normal,
			PlotInfoDisplay = DisplayMode.Normal
		};

		/// <summary>
		/// Gets the <c>Threshold Override</c> property descriptor.
		/// </summary>
		private EntityPropertyDescriptor _depotSKU = new EntityPropertyDescriptor( "depotSKUs_threshold_size", "DepotSkus[].ThresholdSize", typeof( Depot ) )
		{
			Title = ProjectResources.DepotSKUsTitle,
			ListViewDisplay = DisplayMode.Normal,
			PlotInfoDisplay = DisplayMode.Normal,
			Type = typeof( Quantities.Field ),
			IsQueryable = false
		};

		/// <summary>
		/// Gets the <c>AdditionalFixedTravelTime</c> property descriptor.
		/// </summary>
		private readonly ClientPropertyDescriptor _additionalFixedTravelTime = new ClientPropertyDescriptor("additional_fixed_travel_time", "AdditionalFixedTravelTime", "AdditionalFixedTravelTime", typeof(Depot), null)
		{
			AllowMassEdit = true,
			Type = typeof( TimeSpan ),
			Title = ProjectResources.AdditionalFixedTravelTime,
			FormatExpression = Location.AdditionalFixedTravelTimeValidator.Expression,
			ValidationRule = Location.AdditionalFixedTravelTimeValidator
		};

		#endregion
    }
}
