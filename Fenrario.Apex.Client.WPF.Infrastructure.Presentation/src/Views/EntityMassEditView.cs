/*
 * Builds a WPF form that edits one property across many entities of type T at once, with one
 * editor per mass-editable property descriptor. The constructor only creates converters and stores
 * the descriptor list. Setting ViewModel sets DataContext, gives the view model's ItemViewModels
 * to every converter, and then builds the panel. Each editor binds two-way to "ItemViewModels"
 * through a converter shared by every editor of that value type; the ConverterParameter path
 * "ModelCopy.<property>" tells the bindings apart. Each editor sits in a header control with a
 * revert command and a dirty counter. Editors for features the user has not purchased are wrapped
 * in a purchasable frame.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Data;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.DataConverters;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Controls;
using DevExpress.Xpf.Editors;
using DistanceUnit = Fenrario.Base.Measurement.DistanceUnit;
using FuelEconomyUnit = Fenrario.Base.Measurement.FuelEconomyUnit;
using LengthUnit = Fenrario.Base.Measurement.LengthUnit;
using LiquidVolumeUnit = Fenrario.Base.Measurement.LiquidVolumeUnit;
using SpeedUnit = Fenrario.Base.Measurement.SpeedUnit;
using TemperatureUnit = Fenrario.Base.Measurement.TemperatureUnit;
using Length = Fenrario.Base.Measurement.Length;
using Speed = Fenrario.Base.Measurement.Speed;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    /// <summary>
    /// The UserControl's Content is replaced by a new panel each time the view is built, so the
    /// visible editors always match the view model that was set last.
    /// </summary>
    public class EntityMassEditView<T> : UserControl, IEntityMassEditView<T>
    {
        /// <summary>
        /// Descriptors for the editable properties of T. CreateDynamicView may remove an entry from
        /// this same list object, so the caller's list is changed too.
        /// </summary>
        EntityPropertyDescriptorList<T> _descriptorList;
        /// <summary>
        /// Width shared by every editor, so all fields line up in the panel.
        /// </summary>
        const double MassEditControlWidth = 250;
        /// <summary>
        /// Upper bound on MaxLength for the ComboBoxEdit variant of the text editor. The validation
        /// rule's own limit is put back right after the editor is set up.
        /// </summary>
        const int MassEditControlMaxLength = 5000;

        /// <summary>
        /// Only creates the converters and keeps the descriptor list. No controls exist until
        /// ViewModel is set, because the converters need the item collection and the panel is built
        /// from the view model.
        /// </summary>
        public EntityMassEditView(EntityPropertyDescriptorList<T> descriptorList)
        {
            // The generic value converters are all typed against IEntityMassEditViewModel<T>. Each
            // one gets its item collection later, in Initialize, not here.
            BoolConverter = new MassEditViewObjectConverter<bool, IEntityMassEditViewModel<T>>();
            StringConverter = new MassEditViewObjectConverter<string, IEntityMassEditViewModel<T>>();
            IntConverter = new MassEditViewObjectConverter<int, IEntityMassEditViewModel<T>>();
            NullableIntConverter = new MassEditViewObjectConverter<int?, IEntityMassEditViewModel<T>>();
            ShortConverter = new MassEditViewObjectConverter<short, IEntityMassEditViewModel<T>>();
            NullableShortConverter = new MassEditViewObjectConverter<short?, IEntityMassEditViewModel<T>>();
            DecimalConverter = new MassEditViewObjectConverter<decimal, IEntityMassEditViewModel<T>>();
            NullableDecimalConverter = new MassEditViewObjectConverter<decimal?, IEntityMassEditViewModel<T>>();
            DoubleConverter = new MassEditViewObjectConverter<double, IEntityMassEditViewModel<T>>();
            NullableDoubleConverter = new MassEditViewObjectConverter<double?, IEntityMassEditViewModel<T>>();
            TimeWindowImportanceConverter = new MassEditViewObjectConverter<TimeWindowImportance, IEntityMassEditViewModel<T>>();
            MobilePlatformConverter = new MassEditViewObjectConverter<MobilePlatform, IEntityMassEditViewModel<T>>();
            MobileNetworkOperatorConverter = new MassEditViewObjectConverter<MobileNetworkOperator, IEntityMassEditViewModel<T>>();
            MobileApplicationTypeConverter = new MassEditViewObjectConverter<MobileApplicationType, IEntityMassEditViewModel<T>>();
            TelematicsProviderTypeConverter = new MassEditViewObjectConverter<TelematicsProviderType, IEntityMassEditViewModel<T>>();
            TelematicsDeviceHardwarePlatformConverter = new MassEditViewObjectConverter<TelematicsDeviceHardwarePlatform, IEntityMassEditViewModel<T>>();
            EquipmentClassificationConverter = new MassEditViewObjectConverter<EquipmentClassification, IEntityMassEditViewModel<T>>();
            DistanceUnitConverter = new MassEditViewObjectConverter<DistanceUnit, IEntityMassEditViewModel<T>>();
            SpeedUnitConverter = new MassEditViewObjectConverter<SpeedUnit, IEntityMassEditViewModel<T>>();
            LengthUnitConverter = new MassEditViewObjectConverter<LengthUnit, IEntityMassEditViewModel<T>>();
            WeightUnitConverter = new MassEditViewObjectConverter<WeightUnit, IEntityMassEditViewModel<T>>();
            LineItemTypeDefaultUnitConverter = new MassEditViewObjectConverter<LineItemTypeDefault, IEntityMassEditViewModel<T>>();
            LoadActionConverter = new MassEditViewObjectConverter<LoadAction, IEntityMassEditViewModel<T>>();
            LiquidVolumeUnitConverter = new MassEditViewObjectConverter<LiquidVolumeUnit, IEntityMassEditViewModel<T>>();
            FuelEconomyUnitConverter = new MassEditViewObjectConverter<FuelEconomyUnit, IEntityMassEditViewModel<T>>();
            TemperatureUnitConverter = new MassEditViewObjectConverter<TemperatureUnit, IEntityMassEditViewModel<T>>();
            LineItemTypeConverter = new MassEditViewObjectConverter<LineItemType, IEntityMassEditViewModel<T>>();
            QuantitiesDtoConverter = new MassEditViewObjectConverter<Quantities.Field, IEntityMassEditViewModel<T>>();
            DataFeedMessageContentTypeConverter = new MassEditViewObjectConverter<Fenrario.Apex.Client.Common.Core.Models.BusinessUnit.DataFeedMessageContentType, IEntityMassEditViewModel<T>>();
            DateTimeConverter = new MassEditViewObjectConverter<DateTime, IEntityMassEditViewModel<T>>();
            NullableDateTimeConverter = new MassEditViewObjectConverter<DateTime?, IEntityMassEditViewModel<T>>();
            CountryConverter = new MassEditViewObjectConverter<Country, IEntityMassEditViewModel<T>>();
            // These special converters handle value shapes that a plain typed value cannot hold:
            // flag bits, lists, entities, colors, durations and nested quantities.
            DaysConverter = new MassEditViewDaysOfTheWeekConverter<IEntityMassEditViewModel<T>>();
            StringListConverter = new MassEditViewStringListConverter<T>();
            DomainEntityConverter = new MassEditViewDomainEntityConverter<IEntityMassEditViewModel<T>>();
            ColorConverter = new MassEditViewColorConverter<IEntityMassEditViewModel<T>>();
            TimeSpanConverter = new MassEditViewTimeSpanConverter<IEntityMassEditViewModel<T>>();
            DurationConverter = new MassEditViewDurationConverter<IEntityMassEditViewModel<T>>();
            NullableCharConverter = new MassEditViewNullableCharConverter<IEntityMassEditViewModel<T>>();
            NullableCharListConverter = new MassEditViewNullableCharListConverter<T>();
            NullableQuantitiesConverter = new MassEditViewNullableQuantitiesConverter<IEntityMassEditViewModel<T>>();
            CultureInfoConverter = new MassEditViewCultureInfoConverter<IEntityMassEditViewModel<T>>();
            TimeZoneConverter = new MassEditViewWorldTimeZoneConverter<IEntityMassEditViewModel<T>>();
            // The list is stored last. Nothing here reads it; it is first used when
            // CreateDynamicView runs.
            _descriptorList = descriptorList;
        }

        /// <summary>
        /// One instance serves every bool editor on the form. Bindings differ only in their
        /// ConverterParameter path, so replacing this property after Initialize would leave the new
        /// converter without its Collection.
        /// </summary>
        MassEditViewObjectConverter<bool, IEntityMassEditViewModel<T>> BoolConverter
        {
            get;
            set;
        }

        MassEditViewObjectConverter<string, IEntityMassEditViewModel<T>> StringConverter
        {
            get;
            set;
        }

        MassEditViewObjectConverter<int, IEntityMassEditViewModel<T>> IntConverter
        {
            get;
            set;
        }

        MassEditViewObjectConverter<int?, IEntityMassEditViewModel<T>> NullableIntConverter
        {
            get;
            set;
        }

        MassEditViewObjectConverter<short, IEntityMassEditViewModel<T>> ShortConverter
        {
            get;
            set;
        }

        MassEditViewObjectConverter<short?, IEntityMassEditViewModel<T>> NullableShortConverter
        {
            get;
            set;
        }

        MassEditViewObjectConverter<decimal, IEntityMassEditViewModel<T>> DecimalConverter
        {
            get;
            set;
        }

        MassEditViewObjectConverter<decimal?, IEntityMassEditViewModel<T>> NullableDecimalConverter
        {
            get;
            set;
        }

        /// <summary>
        /// Besides double properties, the measurement types (distance, distance cost, weight,
        /// speed, length, liquid volume, fuel economy) and the three quantity sizes all bind
        /// through this converter, so it carries many different paths at once.
        /// </summary>
        MassEditViewObjectConverter<double, IEntityMassEditViewModel<T>> DoubleConverter
        {
            get;
            set;
        }

        MassEditViewObjectConverter<double?, IEntityMassEditViewModel<T>> NullableDoubleConverter
        {
            get;
            set;
        }

        MassEditViewObjectConverter<TimeWindowImportance, IEntityMassEditViewModel<T>> TimeWindowImportanceConverter
        {
            get;
            set;
        }

        MassEditViewObjectConverter<MobilePlatform, IEntityMassEditViewModel<T>> MobilePlatformConverter
        {
            get;
            set;
        }

        MassEditViewObjectConverter<MobileNetworkOperator, IEntityMassEditViewModel<T>> MobileNetworkOperatorConverter
        {
            get;
            set;
        }

        MassEditViewObjectConverter<MobileApplicationType, IEntityMassEditViewModel<T>> MobileApplicationTypeConverter
        {
            get;
            set;
        }

        MassEditViewObjectConverter<TelematicsProviderType, IEntityMassEditViewModel<T>> TelematicsProviderTypeConverter
        {
            get;
            set;
        }

        MassEditViewObjectConverter<TelematicsDeviceHardwarePlatform, IEntityMassEditViewModel<T>> TelematicsDeviceHardwarePlatformConverter
        {
            get;
            set;
        }

        MassEditViewObjectConverter<EquipmentClassification, IEntityMassEditViewModel<T>> EquipmentClassificationConverter
        {
            get;
            set;
        }

        MassEditViewObjectConverter<DistanceUnit, IEntityMassEditViewModel<T>> DistanceUnitConverter
        {
            get;
            set;
        }

        MassEditViewObjectConverter<SpeedUnit, IEntityMassEditViewModel<T>> SpeedUnitConverter
        {
            get;
            set;
        }

        MassEditViewObjectConverter<LengthUnit, IEntityMassEditViewModel<T>> LengthUnitConverter
        {
            get;
            set;
        }

        MassEditViewObjectConverter<WeightUnit, IEntityMassEditViewModel<T>> WeightUnitConverter
        {
            get;
            set;
        }

        MassEditViewObjectConverter<LineItemTypeDefault, IEntityMassEditViewModel<T>> LineItemTypeDefaultUnitConverter
        {
            get;
            set;
        }

        MassEditViewObjectConverter<LoadAction, IEntityMassEditViewModel<T>> LoadActionConverter
        {
            get;
            set;
        }

        MassEditViewObjectConverter<LineItemType, IEntityMassEditViewModel<T>> LineItemTypeConverter
        {
            get;
            set;
        }
        MassEditViewObjectConverter<LiquidVolumeUnit, IEntityMassEditViewModel<T>> LiquidVolumeUnitConverter
        {
            get;
            set;
        }
        MassEditViewObjectConverter<FuelEconomyUnit, IEntityMassEditViewModel<T>> FuelEconomyUnitConverter
        {
            get;
            set;
        }

        MassEditViewObjectConverter<TemperatureUnit, IEntityMassEditViewModel<T>> TemperatureUnitConverter
        {
            get;
            set;
        }

        MassEditViewObjectConverter<Quantities.Field, IEntityMassEditViewModel<T>> QuantitiesDtoConverter
        {
            get;
            set;
        }
        MassEditViewObjectConverter<DateTime, IEntityMassEditViewModel<T>> DateTimeConverter
        {
            get;
            set;
        }

        /// <summary>
        /// Its identity matters: CreateDateEditControl and CreateDateTimeEditControl compare the
        /// converter they receive against this instance by reference to decide whether empty input
        /// and a clear button are allowed.
        /// </summary>
        MassEditViewObjectConverter<DateTime?, IEntityMassEditViewModel<T>> NullableDateTimeConverter
        {
            get;
            set;
        }

        MassEditViewObjectConverter<Country, IEntityMassEditViewModel<T>> CountryConverter
        {
            get;
            set;
        }

        MassEditViewObjectConverter<Fenrario.Apex.Client.Common.Core.Models.BusinessUnit.DataFeedMessageContentType, IEntityMassEditViewModel<T>> DataFeedMessageContentTypeConverter
        {
            get;
            set;
        }

        /// <summary>
        /// Typed on T rather than on the view model. Initialize never gives it a Collection; it
        /// gets its data from the binding to OriginalItems in CreateTextEditControl.
        /// </summary>
        MassEditViewStringListConverter<T> StringListConverter
        {
            get;
            set;
        }

        MassEditViewDomainEntityConverter<IEntityMassEditViewModel<T>> DomainEntityConverter
        {
            get;
            set;
        }

        MassEditViewColorConverter<IEntityMassEditViewModel<T>> ColorConverter
        {
            get;
            set;
        }
        MassEditViewTimeSpanConverter<IEntityMassEditViewModel<T>> TimeSpanConverter
        {
            get;
            set;
        }

        MassEditViewDurationConverter<IEntityMassEditViewModel<T>> DurationConverter
        {
            get;
            set;
        }
        /// <summary>
        /// Unlike the other converters, Initialize gives this one both ItemViewModels and
        /// OriginalItems.
        /// </summary>
        MassEditViewDaysOfTheWeekConverter<IEntityMassEditViewModel<T>> DaysConverter
        {
            get;
            set;
        }

        MassEditViewNullableCharConverter<IEntityMassEditViewModel<T>> NullableCharConverter
        {
            get;
            set;
        }

        /// <summary>
        /// Like StringListConverter, this feeds the suggestion list of the nullable-char editor
        /// from the OriginalItems binding, not from a Collection.
        /// </summary>
        MassEditViewNullableCharListConverter<T> NullableCharListConverter
        {
            get;
            set;
        }

        MassEditViewNullableQuantitiesConverter<IEntityMassEditViewModel<T>> NullableQuantitiesConverter
        {
            get;
            set;
        }

        MassEditViewCultureInfoConverter<IEntityMassEditViewModel<T>> CultureInfoConverter
        {
            get;
            set;
        }
        MassEditViewWorldTimeZoneConverter<IEntityMassEditViewModel<T>> TimeZoneConverter
        {
            get;
            set;
        }

        #region methods

        /// <summary>
        /// Creates the dynamic view.
        /// </summary>
        private void CreateDynamicView()
        {
            // A vertical WrapPanel stacks the headers top to bottom and starts a new column when
            // it runs out of height.
            var stack = new WrapPanel() { Orientation = Orientation.Vertical };

            // Without the ManageRegions feature, entities that can appear in several regions lose
            // their region-collection descriptor, so no editor is built for it. This check runs
            // before the loop, so the removal takes effect for this build.
            if (!UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.ManageRegions) && typeof(T).IsSubclassOf(typeof(VisibleInMultipleRegionsAggregateRootEntity)))
                _descriptorList.RemovePropertyDescriptor("visible_in_regions_collection");


			foreach (EntityPropertyDescriptor descriptor in _descriptorList)
			{
				// Descriptors that do not allow mass editing get no header and no editor at all.
				if (descriptor.AllowMassEdit)
				{
                    // The header shows the title, the revert button and the dirty state around
                    // whatever editor is chosen below.
                    var headerControl = new HeaderedRevertableContentControl();
					headerControl.Header = descriptor.Title;
					// Reverting runs on every selected item through the main view model. For
					// entity-details properties, CreateEntityDetailsControl later swaps this
					// command for the detail view model's own command.
					headerControl.RevertCommand = ViewModel.RevertPropertyOnAllItems;
                    // The parameter names which property to revert: QueryField for queryable
                    // descriptors, otherwise Name. For example, a queryable descriptor whose
                    // QueryField differs from its Name sends the QueryField value to the revert
                    // command.
                    headerControl.RevertCommandParameter = descriptor.IsQueryable ? descriptor.QueryField : descriptor.Name;
					// Each header reports its first change to the view model's dirty counter. The
					// handler keeps the header tied to the view model for as long as the view
					// model lives.
					headerControl.OnDirty += ViewModel.IncrementNumDirty;


					// The first matching branch below sets the editor by comparing the
					// descriptor's CLR type. A type that no branch matches leaves this null, and
					// the header is still added with that null content.
					FrameworkElement control = null;

					// Strings and nullable chars both get a text editor. Which one they get, plain
					// or with suggestions, is decided by the validation rule inside
					// CreateTextEditControl.
					if (descriptor.Type == typeof(string))
					{
                        control = CreateTextEditControl(descriptor, StringConverter, StringListConverter);
					}
                    else if (descriptor.Type == typeof(char?))
                    {
                        control = CreateTextEditControl(descriptor, NullableCharConverter, NullableCharListConverter);
                    }					
					else if (descriptor.Type == typeof(int) || descriptor.Type == typeof(long))
					{
						// long properties share the int converter and editor, so their values go
						// through the int-typed converter.
						control = CreateNumericEditControl(descriptor, IntConverter);
					}
					else if (descriptor.Type == typeof(int?) || descriptor.Type == typeof(long?))
					{
						// The trailing true lets nullable numbers be cleared to an empty field.
						control = CreateNumericEditControl(descriptor, NullableIntConverter, true);
					}
					else if (descriptor.Type == typeof(short))
					{
						control = CreateNumericEditControl(descriptor, ShortConverter);
					}
					else if (descriptor.Type == typeof(short?))
					{
						control = CreateNumericEditControl(descriptor, NullableShortConverter, true);
					}
					else if (descriptor.Type == typeof(decimal))
					{
						control = CreateNumericEditControl(descriptor, DecimalConverter);
					}
					else if (descriptor.Type == typeof(decimal?))
					{
						control = CreateNumericEditControl(descriptor, NullableDecimalConverter, true);
					}
					else if (descriptor.Type == typeof(double))
					{
						control = CreateNumericEditControl(descriptor, DoubleConverter);
					}
					else if (descriptor.Type == typeof(double?))
					{
						control = CreateNumericEditControl(descriptor, NullableDoubleConverter, true);
					}
					else if (descriptor.Type == typeof(bool))
					{
						// The check box shows the title as its own caption, so the header title is
						// hidden and the revert button is placed next to the box.
						headerControl.ShowHeader = false;
						headerControl.IsRevertButtonNextToContent = true;
						control = CreateBoolEditControl(descriptor);
					}
					else if (descriptor.Type.IsSubclassOf(typeof(DomainEntity)))
					{
						// Any DomainEntity subclass gets a lookup control. The concrete lookup
						// control is found by name through reflection.
						control = CreateEntityEditControl(descriptor);
					}
					else if (descriptor.Type == typeof(Color))
					{
						control = CreateColorEditControl(descriptor);
					}
					else if (descriptor.Type == typeof(Country))
					{
                        // Reverts by Name, which is the same Name-based path the country selector
                        // binds to, even when the descriptor is queryable.
                        headerControl.RevertCommandParameter = descriptor.Name;
						control = CreateCountrySelectorControl(descriptor, CountryConverter);
					}
					else if (descriptor.Type == typeof(System.Globalization.CultureInfo))
					{
						control = CreateCultureInfoSelectorControl(descriptor, CultureInfoConverter);
					}
					else if (descriptor.Type == typeof(TimeSpan))
					{
						// The header reads the editor's mask to set up its duration options. The
						// cast holds because CreateTimeSpanEditControl always returns a TextEdit.
						control = CreateTimeSpanEditControl(descriptor);
						headerControl.ShowTimeDurationOptions(((TextEdit)control).Mask);
					}
					else if (descriptor.Type == typeof(Distance))
					{
						// Measurement values are edited as plain doubles. Their unit is a separate
						// enum-typed descriptor with its own combo box.
						control = CreateNumericEditControl(descriptor, DoubleConverter);
					}
					else if (descriptor.Type == typeof(DistanceUnit))
					{
						control = CreateEnumEditControl<DistanceUnit>(descriptor, DistanceUnitConverter);
					}
					else if (descriptor.Type == typeof(DistanceCost))
					{
						control = CreateNumericEditControl(descriptor, DoubleConverter);
					}
					else if (descriptor.Type == typeof(Weight))
					{
						control = CreateNumericEditControl(descriptor, DoubleConverter);
					}
					else if (descriptor.Type == typeof(Speed))
					{
						control = CreateNumericEditControl(descriptor, DoubleConverter);
					}
					else if (descriptor.Type == typeof(WeightUnit))
					{
						control = CreateEnumEditControl<WeightUnit>(descriptor, WeightUnitConverter);
					}
					else if (descriptor.Type == typeof(LoadAction))
					{
						// Only LoadAction asks EnumeratorTool to leave out its None entry.
						control = CreateEnumEditControl<LoadAction>(descriptor, LoadActionConverter, true);
					}
					else if (descriptor.Type == typeof(Length))
					{
						control = CreateNumericEditControl(descriptor, DoubleConverter);
					}
					else if (descriptor.Type == typeof(LengthUnit))
					{
						control = CreateEnumEditControl<LengthUnit>(descriptor, LengthUnitConverter);
					}
					else if (descriptor.Type == typeof(LiquidVolume))
					{
						control = CreateNumericEditControl(descriptor, DoubleConverter);
					}
					else if (descriptor.Type == typeof(LiquidVolumeUnit))
					{
						control = CreateEnumEditControl<LiquidVolumeUnit>(descriptor, LiquidVolumeUnitConverter);
					}
					else if (descriptor.Type == typeof(FuelEconomy))
					{
						control = CreateNumericEditControl(descriptor, DoubleConverter);
					}
					else if (descriptor.Type == typeof(FuelEconomyUnit))
					{
						control = CreateEnumEditControl<FuelEconomyUnit>(descriptor, FuelEconomyUnitConverter);
					}
					else if (descriptor.Type == typeof(TemperatureUnit))
					{
						control = CreateEnumEditControl<TemperatureUnit>(descriptor, TemperatureUnitConverter);
					}
					else if (descriptor.Type == typeof(Speed))
					{
						control = CreateNumericEditControl(descriptor, DoubleConverter);
					}
					else if (descriptor.Type == typeof(SpeedUnit))
					{
						control = CreateEnumEditControl<SpeedUnit>(descriptor, SpeedUnitConverter);
					}
					else if (descriptor.Type == typeof(LineItemType))
					{
						control = CreateEnumEditControl<LineItemType>(descriptor, LineItemTypeConverter);
					}
					else if (descriptor.Type == typeof(Quantities.Field))
					{
						control = CreateQuantitiesDtoControl(descriptor, QuantitiesDtoConverter);
					}
					else if (descriptor.Type == typeof(Quantities))
					{
						control = CreateNullableQuantitiesControl(descriptor);
					}
					else if (descriptor.Type == typeof(Fenrario.Apex.Client.Common.Core.Models.TimeWindowImportance))
					{
						control = CreateEnumEditControl<Fenrario.Apex.Client.Common.Core.Models.TimeWindowImportance>(descriptor, TimeWindowImportanceConverter);
					}
					else if (descriptor.Type == typeof(Fenrario.Apex.Client.Common.Core.Models.MobileNetworkOperator))
					{
						control = CreateEnumEditControl<Fenrario.Apex.Client.Common.Core.Models.MobileNetworkOperator>(descriptor, MobileNetworkOperatorConverter);
					}
					else if (descriptor.Type == typeof(Fenrario.Apex.Client.Common.Core.Models.MobilePlatform))
					{
						control = CreateEnumEditControl<Fenrario.Apex.Client.Common.Core.Models.MobilePlatform>(descriptor, MobilePlatformConverter);
					}
					else if (descriptor.Type == typeof(Fenrario.Apex.Client.Common.Core.Models.MobileApplicationType))
					{
						control = CreateEnumEditControl<Fenrario.Apex.Client.Common.Core.Models.MobileApplicationType>(descriptor, MobileApplicationTypeConverter);
					}
					else if (descriptor.Type == typeof(Fenrario.Apex.Client.Common.Core.Models.TelematicsProviderType))
					{
						control = CreateEnumEditControl<TelematicsProviderType>(descriptor, TelematicsProviderTypeConverter);
					}
					else if (descriptor.Type == typeof(Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceHardwarePlatform))
					{
						control = CreateEnumEditControl<TelematicsDeviceHardwarePlatform>(descriptor, TelematicsDeviceHardwarePlatformConverter);
					}
					else if (descriptor.Type == typeof(Fenrario.Apex.Client.Common.Core.Models.EquipmentClassification))
					{
						control = CreateEnumEditControl<Fenrario.Apex.Client.Common.Core.Models.EquipmentClassification>(
							descriptor, EquipmentClassificationConverter);
					}
					else if (descriptor.Type == typeof(WorldTimeZone))
					{
						control = CreateTimeZoneEditControl(descriptor);
					}
					else if (descriptor.Type == typeof(DayOfWeekFlags))
					{
						control = CreateDaysOfTheWeekControl(descriptor);
					}
					else if (descriptor.Type.IsGenericType && descriptor.Type.GetGenericTypeDefinition() == typeof(Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.IEntityDetails<>))
					{
						// Entity-details properties are matched to their detail view model by
						// Identifier. A matching entry must exist in
						// EntityDetailsMassEditControlViewModels, since CreateEntityDetailsControl
						// reads its members straight away.
						var detailViewModel = ViewModel.EntityDetailsMassEditControlViewModels.Find(c => c.EntityDetailPropertyDescriptor.Identifier == descriptor.Identifier);

						// Passing the header lets the details control take over the header's
						// revert command, DataContext and dirty binding.
						control = CreateEntityDetailsControl(detailViewModel, headerControl);
					}
					else if (descriptor.Type.IsGenericType && descriptor.Type.GetGenericTypeDefinition() == typeof(Fenrario.Apex.Client.Common.Core.Models.EntityComparableList<>))
					{
						var detailViewModel = ViewModel.EntityDetailsMassEditControlViewModels.Find(c => c.EntityDetailPropertyDescriptor.Identifier == descriptor.Identifier);

						control = CreateEntityDetailsControl(detailViewModel, headerControl);
					}
					else if (descriptor.Type == typeof(DateTime))
					{
						control = CreateDateEditControl(descriptor, DateTimeConverter);
					}
					else if (descriptor.Type == typeof(Fenrario.Apex.Client.Common.Core.Interfaces.IDate))
					{
						// Date-only values are nullable for custom properties, or when the rule
						// explicitly allows null. Otherwise a value is required, and the
						// non-nullable converter also turns off null input in
						// CreateDateEditControl.
						if (descriptor is Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors.CustomPropertyDescriptor || 
						    (descriptor.ValidationRule != null && descriptor.ValidationRule.AllowNullValue))
						{
                            control = CreateDateEditControl(descriptor, NullableDateTimeConverter);
						}
						else
						{
							control = CreateDateEditControl(descriptor, DateTimeConverter);
						}
					}
					else if (descriptor.Type == typeof(DateTime?))
					{
						// Nullable date-times get the time-zone-aware editor. The header then
						// takes the editor's mask to offer its time-of-day options.
						control = CreateDateTimeEditControl(descriptor, NullableDateTimeConverter);
						headerControl.ShowTimeOfDayOptions(((TextEdit)control).Mask);
					}
					else if (descriptor.Type == typeof(Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.ITimeOfDay))
					{
						// Time-of-day values use the same nullable converter, with the calendar
						// drop-down hidden because no date is being chosen.
						control = CreateDateTimeEditControl(descriptor, NullableDateTimeConverter, true);
						headerControl.ShowTimeOfDayOptions(((TextEdit)control).Mask);
					}
					else if (descriptor.Type == typeof(LineItemTypeDefault))
					{
						control = CreateEnumEditControl<LineItemTypeDefault>(descriptor, LineItemTypeDefaultUnitConverter);
					}
					else if (descriptor.Type == typeof(Fenrario.Apex.Client.Common.Core.Models.BusinessUnit.DataFeedMessageContentType))
					{
						control = CreateEnumEditControl<Fenrario.Apex.Client.Common.Core.Models.BusinessUnit.DataFeedMessageContentType>(descriptor, DataFeedMessageContentTypeConverter);
					}

					// Unpurchased features still get a working editor, only wrapped.
					// PurchasableFeature.Value is read here, so this branch expects the descriptor
					// to carry a feature value.
					if (!UserPermissions.Current.Purchased(descriptor.PurchasableFeature, descriptor.PurchasableModule))
					{
						// The right content margin of 20 leaves room for the frame's own
						// decoration beside the editor.
						var purchasableControl = new PurchasableContentControl()
						{
							PurchasableFeature = descriptor.PurchasableFeature.Value,
							ShowBorder = true,
							ContentMargin = new Thickness(2, 2, 20, 2),
							Content = control
						};

						headerControl.ControlContent = purchasableControl;
					}
					else
					{
						headerControl.ControlContent = control;
					}

					// Headers are added in descriptor-list order, so the form keeps the order of
					// the list.
					stack.Children.Add(headerControl);
				}
			}

            // Replacing Content drops any panel built by an earlier ViewModel assignment.
            this.Content = stack;
        }

        /// <summary>
        /// Builds seven day check boxes for one DayOfWeekFlags property. Each day binds separately,
        /// because one flags value cannot show a per-day state.
        /// </summary>
        FrameworkElement CreateDaysOfTheWeekControl(EntityPropertyDescriptor descriptor)
        {
            // Same path scheme as SetControlBinding. For a descriptor named Days, every day
            // binding gets "ModelCopy.Days".
            var sourceValuePath = "ModelCopy." + descriptor.Name;
            var dowcontrol = new DaysOfTheWeekControl();
            dowcontrol.Orientation = Orientation.Horizontal;
            dowcontrol.AllowsNone = true;
            dowcontrol.TriStateEnabled = true;

            // The tuple carries the path and the one flag bit this check box stands for. Monday
            // gets (path, Monday), so the shared DaysConverter can read or change just that bit on
            // each item.
            dowcontrol.SetBinding(DaysOfTheWeekControl.MondayCheckedProperty, new Binding("ItemViewModels") 
                { 
                    Converter = DaysConverter,
                    ConverterParameter = new Tuple<string, DayOfWeekFlags>(sourceValuePath, DayOfWeekFlags.Monday),
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                    NotifyOnSourceUpdated = true,
                    Mode = BindingMode.TwoWay 
                });

            dowcontrol.SetBinding(DaysOfTheWeekControl.TuesdayCheckedProperty, new Binding("ItemViewModels")
                {
                    Converter = DaysConverter,
                    ConverterParameter = new Tuple<string, DayOfWeekFlags>(sourceValuePath, DayOfWeekFlags.Tuesday),
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                    NotifyOnSourceUpdated = true,
                    Mode = BindingMode.TwoWay
                });

            dowcontrol.SetBinding(DaysOfTheWeekControl.WednesdayCheckedProperty, new Binding("ItemViewModels")
                {
                    Converter = DaysConverter,
                    ConverterParameter = new Tuple<string, DayOfWeekFlags>(sourceValuePath, DayOfWeekFlags.Wednesday),
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                    NotifyOnSourceUpdated = true,
                    Mode = BindingMode.TwoWay
                });

            dowcontrol.SetBinding(DaysOfTheWeekControl.ThursdayCheckedProperty, new Binding("ItemViewModels")
                {
                    Converter = DaysConverter,
                    ConverterParameter = new Tuple<string, DayOfWeekFlags>(sourceValuePath, DayOfWeekFlags.Thursday),
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                    NotifyOnSourceUpdated = true,
                    Mode = BindingMode.TwoWay
                });

            dowcontrol.SetBinding(DaysOfTheWeekControl.FridayCheckedProperty, new Binding("ItemViewModels")
                {
                    Converter = DaysConverter,
                    ConverterParameter = new Tuple<string, DayOfWeekFlags>(sourceValuePath, DayOfWeekFlags.Friday),
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                    NotifyOnSourceUpdated = true,
                    Mode = BindingMode.TwoWay
                });

            dowcontrol.SetBinding(DaysOfTheWeekControl.SaturdayCheckedProperty, new Binding("ItemViewModels")
                {
                    Converter = DaysConverter,
                    ConverterParameter = new Tuple<string, DayOfWeekFlags>(sourceValuePath, DayOfWeekFlags.Saturday),
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                    NotifyOnSourceUpdated = true,
                    Mode = BindingMode.TwoWay
                });

            dowcontrol.SetBinding(DaysOfTheWeekControl.SundayCheckedProperty, new Binding("ItemViewModels")
                {
                    Converter = DaysConverter,
                    ConverterParameter = new Tuple<string, DayOfWeekFlags>(sourceValuePath, DayOfWeekFlags.Sunday),
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                    NotifyOnSourceUpdated = true,
                    Mode = BindingMode.TwoWay
                });

            return dowcontrol;
        }

		/// <summary>
		/// Builds an editor for a Quantities property. Four bindings share one control: one for the
		/// whole value's indeterminate state, and one for each of the three sizes.
		/// </summary>
		FrameworkElement CreateNullableQuantitiesControl(EntityPropertyDescriptor descriptor)
		{
			var quantitiesControl = new NullableQuantitiesControl()
			{
				Orientation = Orientation.Vertical,
				TriStateEnabled = true
			};

			// The descriptor must yield a DoubleValidationRule, because its Expression is read
			// below with no check. One expression validates all three sizes.
			var rule = GetValidationRule(descriptor) as DoubleValidationRule;

			quantitiesControl.Size1ValidatorExpression = rule.Expression;
			quantitiesControl.Size2ValidatorExpression = rule.Expression;
			quantitiesControl.Size3ValidatorExpression = rule.Expression;

			// The whole Quantities value goes through the dedicated converter, which drives only
			// IsIndeterminate.
			var binding = new Binding("ItemViewModels")
			{
				Converter = NullableQuantitiesConverter,
				ConverterParameter = "ModelCopy." + descriptor.Name,
				UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
				NotifyOnSourceUpdated = true,
				Mode = BindingMode.TwoWay
			};

			quantitiesControl.SetBinding(NullableQuantitiesControl.IsIndeterminateProperty, binding);

			// Each size binds through the shared DoubleConverter with a nested path. For a
			// descriptor named Q the three parameters are "ModelCopy.Q.Size1", "ModelCopy.Q.Size2"
			// and "ModelCopy.Q.Size3".
			var size1Binding = new Binding("ItemViewModels")
			{
				Converter = DoubleConverter,
				ConverterParameter = "ModelCopy." + descriptor.Name + ".Size1",
				UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
				NotifyOnSourceUpdated = true,
				Mode = BindingMode.TwoWay
			};

			quantitiesControl.SetBinding(Fenrario.Apex.Client.WPF.Infrastructure.Controls.NullableQuantitiesControl.Size1Property, size1Binding);

			var size2Binding = new Binding("ItemViewModels")
			{
				Converter = DoubleConverter,
				ConverterParameter = "ModelCopy." + descriptor.Name + ".Size2",
				UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
				NotifyOnSourceUpdated = true,
				Mode = BindingMode.TwoWay
			};

			quantitiesControl.SetBinding(Fenrario.Apex.Client.WPF.Infrastructure.Controls.NullableQuantitiesControl.Size2Property, size2Binding);

			var size3Binding = new Binding("ItemViewModels")
			{
				Converter = DoubleConverter,
				ConverterParameter = "ModelCopy." + descriptor.Name + ".Size3",
				UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
				NotifyOnSourceUpdated = true,
				Mode = BindingMode.TwoWay
			};

			quantitiesControl.SetBinding(Fenrario.Apex.Client.WPF.Infrastructure.Controls.NullableQuantitiesControl.Size3Property, size3Binding);

			return quantitiesControl;
		}

        /// <summary>
        /// The time-zone picker binds its SelectedItem, not EditValue. It reads its default zone
        /// and its international-zone setting from the current single-region context when it is
        /// built.
        /// </summary>
        FrameworkElement CreateTimeZoneEditControl(EntityPropertyDescriptor descriptor)
        {
            var timeZoneControl = new TimeZoneControl { Width = MassEditControlWidth };
            // Unlike most editors, this path uses QueryField rather than Name.
            var timeZoneBinding = new Binding("ItemViewModels")
            {
                Converter = TimeZoneConverter,
                ConverterParameter = "ModelCopy." + descriptor.QueryField,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                NotifyOnSourceUpdated = true,
                Mode = BindingMode.TwoWay
            };

            timeZoneControl.SetBinding(LookUpEditBase.SelectedItemProperty, timeZoneBinding);
            // The region's time zone becomes the picker's default through a conversion to the base
            // world time zone type.
            timeZoneControl.DefaultTimeZone = SingleRegionContext.CurrentRegionTimeZone.ToBaseWorldTimeZone();
            timeZoneControl.DisplayInternationalTimeZones = SingleRegionContext.Current.BusinessUnit.DisplayInternationalTimeZones;

            return timeZoneControl;
        }

        /// <summary>
        /// Builds a read-only combo box over the values of enum type T1. No call in this class sets
        /// sortDescriptions or ignoreAll; only LoadAction sets ignoreNone.
        /// </summary>
        FrameworkElement CreateEnumEditControl<T1>(EntityPropertyDescriptor descriptor, IValueConverter converter, bool ignoreNone = false, bool sortDescriptions = false, bool ignoreAll = false)
        {
            // The dictionary's keys are shown (DisplayMember "Key") and its values are what the
            // binding writes (ValueMember "Value").
            var dictionaryItems = EnumeratorTool.GetEnumeratorDictionary<T1>(ignoreNone, sortDescriptions, ignoreAll);

            // Free text and null are both refused, so the user can only pick one of the listed
            // values.
            var comboEditControl = new ComboBoxEdit
            {
                ItemsSource = dictionaryItems,
                IsTextEditable = false,
                AllowNullInput = false,
                DisplayMember = "Key",
                ValueMember = "Value",
                Width = MassEditControlWidth
            };

            // The path uses QueryField, the same as the time-zone and culture editors.
            var comboControlBinding = new Binding("ItemViewModels")
            {
                Converter = converter,
                ConverterParameter = "ModelCopy." + descriptor.QueryField,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                NotifyOnSourceUpdated = true,
                Mode = BindingMode.TwoWay
            };
            comboEditControl.SetBinding(BaseEdit.EditValueProperty, comboControlBinding);


            return comboEditControl;
        }


        /// <summary>
        /// Offers a choice among the three quantity fields, labelled with the business unit's own
        /// alias names.
        /// </summary>
        FrameworkElement CreateQuantitiesDtoControl(EntityPropertyDescriptor descriptor, IValueConverter converter)
        {
            // The three alias strings are dictionary keys, so they must differ: Dictionary.Add
            // throws on a repeated key.
            var items = new Dictionary<string, Quantities.Field>();
            items.Add(BusinessUnitAliasTool.Size1, Quantities.Field.Size1);
            items.Add(BusinessUnitAliasTool.Size2, Quantities.Field.Size2);
            items.Add(BusinessUnitAliasTool.Size3, Quantities.Field.Size3);

            var comboEditControl = new ComboBoxEdit
            {
                ItemsSource = items,
                IsTextEditable = false,
                AllowNullInput = false,
                DisplayMember = "Key",
                ValueMember = "Value",
                Width = MassEditControlWidth
            };

            var comboControlBinding = new Binding("ItemViewModels")
            {
                Converter = converter,
                ConverterParameter = "ModelCopy." + descriptor.Name,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                NotifyOnSourceUpdated = true,
                Mode = BindingMode.TwoWay
            };
            comboEditControl.SetBinding(BaseEdit.EditValueProperty, comboControlBinding);


            return comboEditControl;
        }

        /// <summary>
        /// Country selector bound by Name. This matches the Name-based revert parameter set for
        /// countries in CreateDynamicView.
        /// </summary>
        FrameworkElement CreateCountrySelectorControl(EntityPropertyDescriptor descriptor, IValueConverter converter)
        {
            var control = new Fenrario.Apex.Client.WPF.Infrastructure.Controls.CountrySelector();
            control.Width = MassEditControlWidth;

            #region binding
            var binding = new Binding("ItemViewModels")
            {
                Converter = converter,
                ConverterParameter = "ModelCopy." + descriptor.Name,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                NotifyOnSourceUpdated = true,
                Mode = BindingMode.TwoWay
            };

            control.SetBinding(LookUpEditBase.EditValueProperty, binding);
            #endregion

            return control;
        }

        /// <summary>
        /// Culture selector whose EditValue is the culture's Name string, because ValueMember is
        /// "Name". It binds through the QueryField path.
        /// </summary>
        FrameworkElement CreateCultureInfoSelectorControl(EntityPropertyDescriptor descriptor, IValueConverter converter)
        {
            var control = new CultureSelector();
            control.ValueMember = "Name";
            control.Width = MassEditControlWidth;

            #region binding
            var binding = new Binding("ItemViewModels")
            {
                Converter = converter,
                ConverterParameter = "ModelCopy." + descriptor.QueryField,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                NotifyOnSourceUpdated = true,
                Mode = BindingMode.TwoWay
            };

            control.SetBinding(LookUpEditBase.EditValueProperty, binding);
            #endregion

            return control;
        }
        /// <summary>
        /// Builds a string or nullable-char editor. The validation rule decides between a plain
        /// TextEdit and a ComboBoxEdit that suggests values already present on the items.
        /// </summary>
        FrameworkElement CreateTextEditControl(EntityPropertyDescriptor descriptor, IValueConverter converter, IValueConverter listConverter)
        {
            // The result is null when there is no rule or the rule is not a StringValidationRule.
            // Such a property gets the combo box with no mask.
            var rule = GetValidationRule(descriptor) as StringValidationRule;

            TextEdit control = null;
            // Rules that are alphanumeric or forbid spaces get a plain TextEdit and no suggestion
            // list.
            if (rule != null && (rule.AlphaNumeric || rule.AllowSpaces == false))
            {
                control = new TextEdit();
            }
            else
            {
                // ComboBoxEdit can be held in the TextEdit variable because it derives from
                // TextEdit. Everything set below applies to both kinds of editor.
                control = new ComboBoxEdit();

                // Suggestions come from OriginalItems through the list converter, not from
                // ItemViewModels like the value binding.
                var binding = new Binding("OriginalItems") { Converter = listConverter };

                bool required = false;
                if (rule != null)
                {
                    required = rule.Required;
                }

                // The tuple gives the list converter the bare property name and whether a value is
                // required. Without a rule, required is false.
                binding.ConverterParameter = new Tuple<string, bool>(descriptor.Name, required);

                control.SetBinding(LookUpEditBase.ItemsSourceProperty, binding);
            }

            if (rule != null)
            {
                control.MaskType = DevExpress.Xpf.Editors.MaskType.RegEx;
                control.CharacterCasing = rule.CharacterCasing;
                // Empty input is allowed exactly when the rule says the value is not required.
                control.AllowNullInput = rule.NotRequired;

                // The rule object can be a static field value shared by every user of that
                // validator, so any temporary change to it must be undone.
                var originalMaxLength = rule.MaxLength;
                // Only the combo box is capped. For example, a rule MaxLength of 8000 gives the
                // combo box 5000, while a plain TextEdit keeps 8000.
                if (control.GetType() == typeof(ComboBoxEdit) && rule.MaxLength > MassEditControlMaxLength)
                {
                    rule.MaxLength = MassEditControlMaxLength;
                }

                // The mask Expression is read while the cap is still in place, and both the mask
                // and MaxLength are taken before the rule is restored.
                control.Mask = rule.Expression;
                control.MaxLength = rule.MaxLength;
                // Puts the rule's original limit back, so other editors and validations that use
                // the same rule object are not affected.
                rule.MaxLength = originalMaxLength;

                // Required fields show no placeholder text, and their empty value is null.
                if (rule.Required)
                {
                    control.NullText = string.Empty;
                    control.NullValue = null;
                }
            }

            // The value binding goes on EditValue, after the mask and limits are set.
            SetControlBinding(control, descriptor, TextEdit.EditValueProperty, converter);

            control.Width = MassEditControlWidth;

            return control;
        }

        /// <summary>
        /// Builds a TextEdit for numbers and measurements. It binds the Text property, so the
        /// converter exchanges the value as the editor's text.
        /// </summary>
        FrameworkElement CreateNumericEditControl(EntityPropertyDescriptor descriptor, IValueConverter converter, bool allowNull = false)
        {
            var control = new TextEdit();
            SetControlBinding(control, descriptor, TextEdit.TextProperty, converter);
            control.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            control.Width = MassEditControlWidth;

            // Nullable types can be emptied. An empty string stands for null on screen.
            if (allowNull)
            {
                control.AllowNullInput = true;
                control.NullText = "";
            }

            var rule = GetValidationRule(descriptor);

            // With a rule, the rule's expression becomes a numeric mask that is also used to
            // format the displayed value. Without a rule, the editor accepts free text.
            if (rule != null)
            {
                control.MaskType = DevExpress.Xpf.Editors.MaskType.Numeric;
                control.Mask = rule.Expression;
                control.MaskUseAsDisplayFormat = true;
            }

            return control;
        }

        /// <summary>
        /// Builds a check box whose caption is the property title, which is why CreateDynamicView
        /// hides the header for bools.
        /// </summary>
        FrameworkElement CreateBoolEditControl(EntityPropertyDescriptor descriptor)
        {
            var control = new CheckEdit();
            SetControlBinding(control, descriptor, CheckEdit.IsCheckedProperty, BoolConverter);
            control.Content = descriptor.Title;
            control.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            // The negative top and bottom margins pull consecutive check boxes closer together
            // vertically.
            control.Margin = new Thickness(1, -3, 1, -3);

			// The "visible in all regions" flag also runs the view model's share-to-all command
			// when clicked, on top of the normal binding.
			if (descriptor.Identifier == "visible_in_all_regions")
				control.Command = ViewModel.MarkUnmarkSharedToAll;

            return control;
        }


        /// <summary>
        /// Picks a lookup control for a DomainEntity type by naming convention, falling back to
        /// special or generic lookups.
        /// </summary>
        FrameworkElement CreateEntityEditControl(EntityPropertyDescriptor descriptor)
        {
            var type = typeof(EntityLookupControl);

            // The name is built from the EntityLookupControl namespace and assembly. For an entity
            // type named Region it resolves "<namespace>.RegionLookupControl, <assembly>".
            // Type.GetType returns null when no such type exists.
            var lookupControlType = Type.GetType(
                type.Namespace + "." + descriptor.Type.Name + "LookupControl" +
                ", " + type.Assembly.FullName);

            EntityLookupControl lookupControl = null;
            // There is no type-specific control: a User property named exactly "Manager" gets the
            // manager lookup, and everything else gets the generic lookup.
            if (lookupControlType == null)
            {
                if (descriptor.Type == typeof(Fenrario.Apex.Client.Common.Core.Models.User) && descriptor.Name == "Manager")
                    lookupControl = new ManagerLookupControl();
                else
                    lookupControl = new EntityLookupControl();
            }
            else
            {
                // The found type must have a parameterless constructor and derive from
                // EntityLookupControl, or creation or the cast throws.
                lookupControl = (EntityLookupControl)Activator.CreateInstance(lookupControlType);

                // Region lookups are limited to the current business unit, and they also allow an
                // "all" selection.
                if (lookupControl is RegionLookupControl)
                {
                    var regionLookupControl = (RegionLookupControl)lookupControl;
                    regionLookupControl.BusinessUnit = SingleRegionContext.Current.BusinessUnit;
                    regionLookupControl.EnableAllSelection = true;
                }
            }

            SetControlBinding(lookupControl, descriptor, EntityLookupControl.SelectedValueProperty, DomainEntityConverter);

            lookupControl.EntityType = descriptor.Type;
            lookupControl.Width = MassEditControlWidth;
            lookupControl.AllowTypeAhead = false;

            // The none option follows the rule only when the rule is a RequiredValidationRule.
            // Otherwise the control keeps its own default.
            var rule = GetValidationRule(descriptor) as RequiredValidationRule;
            if (rule != null)
            {
                lookupControl.AllowsNoneSelection = rule.NotRequired;
            }

            return lookupControl;
        }

        /// <summary>
        /// Color picker whose extra palette comes from the first selected item only.
        /// </summary>
        FrameworkElement CreateColorEditControl(EntityPropertyDescriptor descriptor)
        {
            var colorPicker = new ColorPicker();
            SetControlBinding(colorPicker as BaseEdit, descriptor, BaseEdit.EditValueProperty, ColorConverter);

            // Index 0 means the extra colours are those of the first item in ItemViewModels. The
            // other items' palettes are not offered.
            var binding = new Binding("ItemViewModels[0].AdditionalColors")
            {
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            };

            colorPicker.SetBinding(ColorPicker.AdditionalColorsProperty, binding);

            return colorPicker;
        }

        /// <summary>
        /// Builds a masked TextEdit for TimeSpan values. Custom properties are treated as optional
        /// durations, and others as required time spans.
        /// </summary>
        FrameworkElement CreateTimeSpanEditControl(EntityPropertyDescriptor descriptor)
        {
            IValueConverter converter;

            var control = new TextEdit();
            // Custom property descriptors use the duration converter and may be cleared, with an
            // empty string shown for null.
            if (descriptor is Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors.CustomPropertyDescriptor)
            {
                converter = DurationConverter;
                control.AllowNullInput = true;
                control.NullText = "";
            }
            else
            {
                converter = TimeSpanConverter;
            }

            SetControlBinding(control, descriptor, BaseEdit.EditValueProperty, converter);

            control.Width = MassEditControlWidth;
            control.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;

            // The rule's expression becomes a date-time advancing-caret mask that is also used for
            // display. Without a rule no mask is set.
            var rule = GetValidationRule(descriptor);

            if (rule != null)
            {
                control.MaskType = DevExpress.Xpf.Editors.MaskType.DateTimeAdvancingCaret;
                control.Mask = rule.Expression;
                control.MaskUseAsDisplayFormat = true;
            }

            return control;
        }

        /// <summary>
        /// Builds a date-only editor. Null is allowed only when the caller passes the
        /// NullableDateTimeConverter instance.
        /// </summary>
        FrameworkElement CreateDateEditControl(EntityPropertyDescriptor descriptor, IValueConverter converter)
        {
            var control = new DateEdit();

            // Chains the item-collection converter with a UTC conversion. The converter passed in
            // is added first, and the group processes them in list order.
            var group = new ValueConverterGroup();
            group.Converters.Add(converter);
            group.Converters.Add(new DateTimeToDateTimeUTCConverter());
            SetControlBinding(control, descriptor, BaseEdit.EditValueProperty, group);

            control.Width = MassEditControlWidth;
            control.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            control.NullText = "";
            control.MaskType = DevExpress.Xpf.Editors.MaskType.DateTimeAdvancingCaret;
            // "d" is the standard short-date format, so only the date part is edited and shown.
            control.Mask = "d";
            control.MaskUseAsDisplayFormat = true;

            // Compares references: only the shared NullableDateTimeConverter instance allows null.
            // An equal but separate converter would not.
            if (converter == NullableDateTimeConverter)
            {
                control.AllowNullInput = true;
            }
            else
            {
                control.AllowNullInput = false;
            }

            return control;
        }

        /// <summary>
        /// Builds a date-time editor that is aware of time zones, for nullable DateTime and
        /// time-of-day properties. hideCalendarDropdownButton is true only for time-of-day.
        /// </summary>
        FrameworkElement CreateDateTimeEditControl(EntityPropertyDescriptor descriptor, IValueConverter converter, bool hideCalendarDropdownButton = false)
        {
            // The constructor flag is true only when the converter is nullable and the calendar
            // button is hidden, which is the time-of-day case. The & on two bools gives the same
            // result as &&.
            var control = new DateTimeTimeZoneEditControl(converter == NullableDateTimeConverter & hideCalendarDropdownButton);
            // The time zone binds to "TimeZone" on the inherited DataContext, the view model. It
            // is shown read-only because CanModifyTimeZone is false.
            var twzBinding = new Binding("TimeZone");
            control.SetBinding(DateTimeTimeZoneEditControl.WorldTimeZoneProperty, twzBinding);

            // The value is bound as UTC through the same two-converter chain as date-only editors,
            // so conversion to local time is left to the control's WorldTimeZone.
            var valueGroup = new ValueConverterGroup();
            valueGroup.Converters.Add(converter);
            valueGroup.Converters.Add(new DateTimeToDateTimeUTCConverter());
            SetControlBinding(control, descriptor, DateTimeTimeZoneEditControl.UTCDateTimeProperty, valueGroup);

            control.Width = MassEditControlWidth;
            control.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            control.NullText = "";
            control.CanModifyTimeZone = false;
            control.MaskType = DevExpress.Xpf.Editors.MaskType.DateTimeAdvancingCaret;
            control.MaskUseAsDisplayFormat = true;

            // Hides every editor button, including the calendar drop-down.
            if (hideCalendarDropdownButton)
            {
                control.ShowEditorButtons = false;
            }

            // Custom properties take their mask from their custom property type's rule, built from
            // the title and length. Others use the static validator field, if there is one.
            var customDescriptor = descriptor as Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors.CustomPropertyDescriptor;

            if (customDescriptor != null)
            {
                control.Mask = customDescriptor.CustomPropertyType.GetValidationRule(customDescriptor.Title, customDescriptor.Length).Expression; 
            }
            else 
            {
                var rule = GetValidationRule(descriptor);

                if (rule != null)
                {
                    control.Mask = rule.Expression;
                }
            }

            // The nullable converter enables empty input together with a clear button. Otherwise
            // both are off.
            if (converter == NullableDateTimeConverter)
            {
                control.AllowNullInput = true;
                control.ShowClearButton = true;
            }
            else
            {
                control.AllowNullInput = false;
                control.ShowClearButton = false;
            }

            return control;
        }

        /// <summary>
        /// Builds a read-only summary field for an entity-details property. Editing happens in a
        /// separate mass editor opened through the detail view model.
        /// </summary>
        FrameworkElement CreateEntityDetailsControl(IEntityDetailsMassEditControlViewModel detailViewModel, HeaderedRevertableContentControl headerControl)
        {
            // Reverting now goes through the detail view model. The revert parameter set earlier
            // in CreateDynamicView is kept.
            headerControl.RevertCommand = detailViewModel.RevertPropertyOnAllItems;
            // Changing the header's DataContext makes the IsDirty binding below, and any other
            // header bindings, resolve against the detail view model instead of the main one.
            headerControl.DataContext = detailViewModel;
            // Two-way, so dirty state can flow both ways between the header and the detail view
            // model.
            headerControl.SetBinding(HeaderedRevertableContentControl.IsDirtyProperty, new Binding("IsDirty") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged, Mode = BindingMode.TwoWay });

            // No border and no typing: the field only shows text, and its single button opens the
            // editor.
            var control = new ButtonEdit()
            {
                BorderThickness = new Thickness(0),
                Width = MassEditControlWidth,
                AllowDefaultButton = false,
                IsTextEditable = false,
                DataContext = detailViewModel
            };

            // Shows the detail view model's SelectedEntity as text.
            control.SetBinding(TextEditBase.TextProperty, new Binding("SelectedEntity") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

            // The tooltip fills the resource format string with the property title. The command
            // opens the details mass editor.
            var editButton = new ButtonInfo()
            {
                GlyphKind = GlyphKind.User,
                ToolTip = string.Format(EntityMassEditView.EditEntityDetailsButtonTooltip, detailViewModel.EntityDetailPropertyDescriptor.Title),
                Command = detailViewModel.OpenEntityDetailsMassEditor
            };

            control.Buttons.Add(editButton);

            // A mouse press anywhere on the field also opens the editor, so users do not have to
            // hit the small button.
            control.PreviewMouseDown += EntityDetailsControl_PreviewMouseDown;

            return control;
        }

        FrameworkElement CreateVisibleInRegionsControl(EntityPropertyDescriptor descriptor, HeaderedRevertableContentControl headerControl)
        {
            return null;
        }

        /// <summary>
        /// Runs the first button's command with a null parameter. This works because
        /// CreateEntityDetailsControl adds exactly one button, and that button's command is the
        /// open-editor command.
        /// </summary>
        void EntityDetailsControl_PreviewMouseDown(object sender, RoutedEventArgs e)
        {
            ((sender as DevExpress.Xpf.Editors.ButtonEdit).Buttons[0] as ButtonInfo).Command.Execute(null);
        }

        /// <summary>
        /// Shared two-way binding used by most editors. It binds to the whole ItemViewModels
        /// collection and passes "ModelCopy.&lt;Name&gt;" as the converter parameter, so one
        /// converter can serve many properties.
        /// </summary>
        void SetControlBinding(BaseEdit control, EntityPropertyDescriptor descriptor, DependencyProperty property, IValueConverter converter)
        {
            // PropertyChanged pushes each edit to the items at once, without waiting for focus to
            // leave. NotifyOnSourceUpdated raises SourceUpdated after each write.
            var binding = new Binding("ItemViewModels")
            {
                Converter = converter,
                ConverterParameter = "ModelCopy." + descriptor.Name,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                NotifyOnSourceUpdated = true,
                Mode = BindingMode.TwoWay
            };

            control.SetBinding(property, binding);
        }

        /// <summary>
        /// Finds the validation rule for a descriptor. It returns null when there is none, which
        /// editors treat as "no mask and no limits".
        /// </summary>
        BaseValidationRule GetValidationRule(EntityPropertyDescriptor descriptor)
        {
			// Custom properties build a rule from their custom property type using the title and
			// length. The result may be a new object on each call.
			CustomPropertyDescriptor customDescriptor = descriptor as CustomPropertyDescriptor;
			if (customDescriptor != null)
			{
				var title = descriptor.Title;

				return customDescriptor.CustomPropertyType.GetValidationRule(title, customDescriptor.Length);
			}
			else
			{
				BaseValidationRule rule = null;
				// The validator's field name comes from the property name through
				// BaseValidationRule.GetValidatorName.
				string validatorName = BaseValidationRule.GetValidatorName(descriptor.Name);
				// It looks for a public static field on the component type. FlattenHierarchy also
				// finds public static fields declared on base classes.
				System.Reflection.FieldInfo validatorField = descriptor.ComponentType.GetField(validatorName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.FlattenHierarchy);
				if (validatorField != null)
				{
					// Static field, so null is passed as the instance. A value that is not a
					// BaseValidationRule gives null.
					rule = validatorField.GetValue(null) as BaseValidationRule;
				}

				return rule;
			}
        }

        /// <summary>
        /// Gives the current item collection to every converter, then builds the panel. The order
        /// matters, so that each converter has its items before the new bindings use it.
        /// </summary>
        void Initialize()
        {
            // Every assignment reads ViewModel again, which returns null if DataContext does not
            // implement the view-model interface.
            BoolConverter.Collection = ViewModel.ItemViewModels;
            StringConverter.Collection = ViewModel.ItemViewModels;
            IntConverter.Collection = ViewModel.ItemViewModels;
            NullableIntConverter.Collection = ViewModel.ItemViewModels;
            ShortConverter.Collection = ViewModel.ItemViewModels;
            NullableShortConverter.Collection = ViewModel.ItemViewModels;
            DecimalConverter.Collection = ViewModel.ItemViewModels;
            NullableDecimalConverter.Collection = ViewModel.ItemViewModels;
            DoubleConverter.Collection = ViewModel.ItemViewModels;
            NullableDoubleConverter.Collection = ViewModel.ItemViewModels;
            DomainEntityConverter.Collection = ViewModel.ItemViewModels;
            ColorConverter.Collection = ViewModel.ItemViewModels;
            TimeSpanConverter.Collection = ViewModel.ItemViewModels;
            DurationConverter.Collection = ViewModel.ItemViewModels;
            DaysConverter.Collection = ViewModel.ItemViewModels;
            // The day converter is the only one that also gets the unedited original items.
            DaysConverter.OriginalItems = ViewModel.OriginalItems;
            TimeWindowImportanceConverter.Collection = ViewModel.ItemViewModels;
            MobileNetworkOperatorConverter.Collection = ViewModel.ItemViewModels;
            MobilePlatformConverter.Collection = ViewModel.ItemViewModels;
            MobileApplicationTypeConverter.Collection = ViewModel.ItemViewModels;
            TelematicsProviderTypeConverter.Collection = ViewModel.ItemViewModels;
            TelematicsDeviceHardwarePlatformConverter.Collection = ViewModel.ItemViewModels;
            EquipmentClassificationConverter.Collection = ViewModel.ItemViewModels;
            DistanceUnitConverter.Collection = ViewModel.ItemViewModels;
            SpeedUnitConverter.Collection = ViewModel.ItemViewModels;
            LengthUnitConverter.Collection = ViewModel.ItemViewModels;
            WeightUnitConverter.Collection = ViewModel.ItemViewModels;
            LineItemTypeDefaultUnitConverter.Collection = ViewModel.ItemViewModels;
            LoadActionConverter.Collection = ViewModel.ItemViewModels;
            LiquidVolumeUnitConverter.Collection = ViewModel.ItemViewModels;
            FuelEconomyUnitConverter.Collection = ViewModel.ItemViewModels;
            TemperatureUnitConverter.Collection = ViewModel.ItemViewModels;
            LineItemTypeConverter.Collection = ViewModel.ItemViewModels;
            QuantitiesDtoConverter.Collection = ViewModel.ItemViewModels;
            TimeZoneConverter.Collection = ViewModel.ItemViewModels;
            NullableCharConverter.Collection = ViewModel.ItemViewModels;
            DateTimeConverter.Collection = ViewModel.ItemViewModels;
            NullableDateTimeConverter.Collection = ViewModel.ItemViewModels;
            CountryConverter.Collection = ViewModel.ItemViewModels;
            CultureInfoConverter.Collection = ViewModel.ItemViewModels;
            NullableQuantitiesConverter.Collection = ViewModel.ItemViewModels;
            DataFeedMessageContentTypeConverter.Collection = ViewModel.ItemViewModels;
            

            // Runs on every ViewModel assignment, so setting a new view model rebuilds all editors
            // and drops the old panel.
            CreateDynamicView();
        }

		#endregion

		#region properties

		/// <summary>
		/// The view model is held only as the DataContext. There is no separate field.
		/// </summary>
		public IEntityMassEditorViewModel<T> ViewModel
        {
            get
            {
                // Returns null when DataContext is unset or is of another type.
                return DataContext as IEntityMassEditorViewModel<T>;
            }
            set
            {
                // DataContext must be set before Initialize, because Initialize and every binding
                // read the view model back through DataContext.
                this.DataContext = value;
                Initialize();
            }
        }

        public WrapPanel VisibleInMultiRegionPanel { get; set; }



        #endregion
    }
}
