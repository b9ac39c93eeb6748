/*
 * Tests the mass editor's value converters and view models over several entities edited at once.
 * Convert shows the value all entities share along a property path, or an empty value when they
 * differ. ConvertBack parses the typed value and writes it to every entity, going through each
 * list item when the path holds "[]". Edit builds one mass edit view model per trailer in a fresh
 * container, and each view model's copy is the trailer itself, so the tests read results straight
 * from the trailers. Further tests cover empty collections, reverting time-window overrides,
 * durations over a day and validation.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.DataConverters;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Unity;
using Fenrario.Apex.Client.Tests.Dispatching;
using Fenrario.Apex.Client.Tests.InfrastructureCore;
using Fenrario.Apex.Client.Tests.InfrastructurePasses;
using Xunit;

namespace Fenrario.Apex.Client.Tests.InfrastructurePresentation
{
	/// <summary>
	/// The mass editor shows one field per property for several entities: the value they share, or nothing when
	/// they differ; a value typed in it goes to every entity's copy.
	/// </summary>
	[Collection("ServiceLocator")]
	public class MassEditTests
	{
		/// <summary>The mass edit view model of one trailer, holding the copy that the editor changes.</summary>
		private sealed class TrailerMassEdit : EntityMassEditViewModel<Trailer>
		{
			public TrailerMassEdit(EntityPropertyDescriptorList<Trailer> descriptors, Trailer trailer)
				: base(descriptors)
			{
				// Populate copies the trailer through BinaryFormatter, which .NET 10 no longer has.
				ModelCopy = trailer;
			}

			/// <summary>A trailer has no custom properties (the lookup of the customizable entities loads the icons of the entity types, which need GDI+).</summary>
			protected override void InitializeCustomPropertiesViewModel(EntityPropertyDescriptorList<Trailer> descriptorList = null)
			{
			}
		}

		/// <summary>
		/// Registers the services the view models read (a null message service and an admin
		/// session) and shares one descriptor list among all of them.
		/// </summary>
		private static ObservableCollection<IEntityMassEditViewModel<Trailer>> Edit(params Trailer[] trailers)
		{
			IUnityContainer container = UnityLocator.NewContainer();
			container.RegisterInstance<IUserMessageService>(null);
			container.RegisterInstance(new AdminUserSession());
			var descriptors = new TrailerDescriptors();
			return new ObservableCollection<IEntityMassEditViewModel<Trailer>>(trailers.Select(t => new TrailerMassEdit(descriptors, t)));
		}

		/// <summary>
		/// Parsing and formatting use the invariant culture, so "44" and "2" read the same on any
		/// machine.
		/// </summary>
		private static readonly CultureInfo Culture = CultureInfo.InvariantCulture;

		[Fact]
		public void TheFieldShowsTheValueTheEntitiesShareAndSetsATypedValueOnAllOfThem()
		{
			var trailers = new[]
			{
				new Trailer { Identifier = "T-1", Capacity = 30, Description = "Reefer" },
				new Trailer { Identifier = "T-2", Capacity = 30, Description = "Flatbed" },
				new Trailer { Identifier = "T-3", Capacity = 30, Description = "Reefer" },
			};
			ObservableCollection<IEntityMassEditViewModel<Trailer>> items = Edit(trailers);
			var capacity = new MassEditViewObjectConverter<int, IEntityMassEditViewModel<Trailer>> { Collection = items };
			var description = new MassEditViewObjectConverter<string, IEntityMassEditViewModel<Trailer>> { Collection = items };

			// All three capacities are 30, so 30 is shown; the descriptions differ, so the field
			// shows an empty string.
			Assert.Equal(30, capacity.Convert(items, typeof(object), "ModelCopy.Capacity", Culture));
			Assert.Equal(string.Empty, description.Convert(items, typeof(object), "ModelCopy.Description", Culture));

			// The typed string is parsed to an int, written to every trailer, and the collection
			// itself is returned as the bound value.
			Assert.Same(items, capacity.ConvertBack("44", typeof(object), "ModelCopy.Capacity", Culture));
			Assert.Equal(new[] { 44, 44, 44 }, trailers.Select(t => t.Capacity));
			Assert.Equal(44, capacity.Convert(items, typeof(object), "ModelCopy.Capacity", Culture));

			description.ConvertBack("Curtainsider", typeof(object), "ModelCopy.Description", Culture);
			// Once every trailer holds the typed description, the field shows it.
			Assert.Equal("Curtainsider", description.Convert(items, typeof(object), "ModelCopy.Description", Culture));

			// "(Empty)" clears the property on every entity.
			description.ConvertBack("(Empty)", typeof(object), "ModelCopy.Description", Culture);
			Assert.All(trailers, t => Assert.Null(t.Description));

			// A value of another type leaves the entities as they are.
			capacity.ConvertBack(new object(), typeof(object), "ModelCopy.Capacity", Culture);
			Assert.Equal(new[] { 44, 44, 44 }, trailers.Select(t => t.Capacity));
			// Only the edited properties changed; the identifiers are untouched by the earlier
			// writes.
			Assert.Equal(new[] { "T-1", "T-2", "T-3" }, trailers.Select(t => t.Identifier));
		}

		[Fact]
		public void AListPropertyIsEditedThroughEveryItemOfEveryEntity()
		{
			var trailers = new[]
			{
				new Trailer { Compartments = { new Compartment { Temperature = -18 }, new Compartment { Temperature = -18 } } },
				new Trailer { Compartments = { new Compartment { Temperature = -18 } } },
			};
			ObservableCollection<IEntityMassEditViewModel<Trailer>> items = Edit(trailers);
			var temperature = new MassEditViewObjectConverter<int?, IEntityMassEditViewModel<Trailer>> { Collection = items };
			// The empty brackets make the converter go through every compartment of every trailer.
			const string path = "ModelCopy.Compartments[].Temperature";

			// All three compartments hold -18, so -18 is shown; changing one of them makes the
			// values differ and the field empty.
			Assert.Equal(-18, temperature.Convert(items, typeof(object), path, Culture));
			trailers[1].Compartments[0].Temperature = 4;
			Assert.Equal(string.Empty, temperature.Convert(items, typeof(object), path, Culture));

			// The typed value reaches all three compartments across both trailers.
			temperature.ConvertBack("2", typeof(object), path, Culture);
			Assert.All(trailers.SelectMany(t => t.Compartments), c => Assert.Equal(2, c.Temperature));

			// A nullable property is cleared by no value.
			temperature.ConvertBack(null, typeof(object), path, Culture);
			Assert.All(trailers.SelectMany(t => t.Compartments), c => Assert.Null(c.Temperature));
		}

		[Fact]
		public void AFieldOverNoEntitiesShowsNoValue()
		{
			var none = new ObservableCollection<Trailer>();
			// Over no entities, the color converter still returns a Color, the days and entity
			// converters return null, and the list converter returns an empty list. The time span
			// converter returns an empty string.
			Assert.IsType<Color>(new MassEditViewColorConverter<Trailer>().Convert(none, typeof(object), "Description", Culture));
			Assert.Null(new MassEditViewDaysOfTheWeekConverter<Trailer>().Convert(none, typeof(object), Tuple.Create("Description", DayOfWeekFlags.Monday), Culture));
			Assert.Null(new MassEditViewDomainEntityConverter<Trailer>().Convert(none, typeof(object), "Description", Culture));
			Assert.Empty((List<string>)new MassEditViewStringListConverter<Trailer>().Convert(none, typeof(object), Tuple.Create("Description", false), Culture));
			Assert.Equal(string.Empty, new MassEditViewTimeSpanConverter<Trailer>().Convert(none, typeof(object), "Description", Culture));
		}

		/// <summary>The mass editor of the time windows, reverted without the editor's view.</summary>
		private sealed class TimeWindowsRevert : TimeWindowClientDetailsMassEditControlViewModel
		{
			/// <summary>
			/// Built with the container and a logger; the editor's view is registered as null in
			/// the test.
			/// </summary>
			public TimeWindowsRevert(IUnityContainer container) : base(container, new CustomLogger()) { }

			/// <summary>
			/// Exposes the protected revert so the test can call it without a view.
			/// </summary>
			public void Revert(List<DomainEntity> originals, List<DomainEntity> copies) => RevertEntityDetails(originals, copies);
		}

		[Fact]
		public void RevertingTheTimeWindowsOfTransferOrdersGivesTheCopiesTheOriginalOverridesBack()
		{
			NoImages.Install();
			IUnityContainer container = UnityLocator.NewContainer();
			// The view is null and the region context and cached region let the transfer orders
			// read their defaults.
			container.RegisterInstance<IEntityDetailsMassEditorView<TimeWindowClientDetail>>(null);
			container.RegisterInstance(new SingleRegionContext { RegionEntityKey = 1 });
			container.RegisterInstance(PassEditors.Cache(new Region { EntityKey = 1, Defaults = new Region.DefaultSettings() }));
			var revert = new TimeWindowsRevert(container)
			{
				EntityDetailPropertyDescriptor = new EntityPropertyDescriptor("pickup_time_window_client_detail_overrides", "PickupTimeWindowClientDetailOverrides", typeof(TransferOrder))
			};
			var original = new TransferOrder();
			var copy = new TransferOrder();
			// The copy gets one pickup detail, and the original has none to give back.
			copy.SetPickupTimeWindowClientDetailOverrides(new[] { new TimeWindowClientDetail() }, null, null);

			revert.Revert(new List<DomainEntity> { original }, new List<DomainEntity> { copy });
			// The copy takes the original's empty overrides, so its added detail is gone.
			Assert.Empty(copy.PickupTimeWindowClientDetailOverrides);
		}

		/// <summary>A shift of a trailer, with a duration as a custom duration property holds it.</summary>
		private sealed class Shift
		{
			public TimeSpan? Duration { get; set; }
		}

		[Fact]
		public void ADurationOfMoreThanADayIsWrittenWithItsDays()
		{
			var shifts = new ObservableCollection<Shift> { new Shift { Duration = new TimeSpan(1, 2, 30, 0) }, new Shift { Duration = new TimeSpan(1, 2, 30, 0) } };
			var duration = new MassEditViewDurationConverter<Shift> { Collection = shifts };

			// The duration is shown as a DateTime, and 15 minutes are added as a user would in the
			// editor.
			var shown = (DateTime)duration.Convert(shifts, typeof(object), "Duration", Culture);
			duration.ConvertBack(shown.AddMinutes(15), typeof(object), "Duration", Culture);
			// Writing back keeps the day: 1.02:30 plus 15 minutes gives 1.02:45 on each shift, not
			// 02:45.
			Assert.All(shifts, s => Assert.Equal(new TimeSpan(1, 2, 45, 0), s.Duration));
		}

		[Fact]
		public void EachEntityIsValidatedByTheRulesOfTheMassEditableProperties()
		{
			var trailers = new[] { new Trailer { Capacity = 30 }, new Trailer { Capacity = 30 } };
			ObservableCollection<IEntityMassEditViewModel<Trailer>> items = Edit(trailers);
			// 75 is written to both trailers and is outside the allowed range.
			new MassEditViewObjectConverter<int, IEntityMassEditViewModel<Trailer>> { Collection = items }
				.ConvertBack("75", typeof(object), "ModelCopy.Capacity", Culture);

			var first = (TrailerMassEdit)items[0];
			Assert.True(first.NeedsValidation);
			Assert.False(first.IsValid);
			// The trailer descriptors allow a capacity of 1 to 60, so 75 fails with this message.
			Assert.Equal("Capacity must be between 1 and 60.", first.ValidationErrorString);

			trailers[0].Capacity = 60;
			first.NeedsValidation = false;
			// Assigning false still reads true afterward, and validity is worked out again: 60 is
			// within range, so the first trailer is now valid.
			Assert.True(first.NeedsValidation);
			Assert.True(first.IsValid);
		}
	}
}
