/*
 * Backs an edit form for a named set of up to 23 speed thresholds, each stored as one bracket's
 * high speed. Populate takes the speed unit from the current business unit's measurement options,
 * or from SingleRegionContext.CurrentSpeedUnit when those are missing, and derives the maximum
 * speed and step size from it. It then copies an existing set's identifier, description,
 * thresholds and system-created flag into bindable properties. Validate checks those properties in
 * a fixed sequence and returns the first failure, and PrepareItem writes them back, turning each
 * filled threshold into a SpeedBracket in the resolved unit.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;

using Microsoft.Practices.Unity;
using Fenrario.Base.SystemExtensions;
using Fenrario.Base.Measurement;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
	/// <summary>
	/// Each public property raises a change notification only when its value actually changes, so
	/// assigning the same value again is silent.
	/// </summary>
	internal class SpeedBracketSetViewModel : EntityViewModel<SpeedBracketSet>
	{
		private bool _systemCreated;
		private string _identifier;
		private string _description;
		/// <summary>
		/// Has 24 slots: slots 1 to 23 back Speed1 to Speed23 and slot 0 has no property, so it
		/// stays null and is skipped by PrepareItem.
		/// </summary>
		private double?[] _speeds;
		/// <summary>
		/// Upper limit and required step for thresholds. Both are set only in Populate and stay 0
		/// until then, so Populate must run before Validate for the limits to apply.
		/// </summary>
		private double _maxSpeed;
		private double _increment;

		/// <summary>
		/// The step and limit pairs are chosen by unit: miles per hour gets 0.5 and 100, and every
		/// other unit gets the kilometre values 1 and 160.
		/// </summary>
		private const double MPH_INCREMENT = 0.5;
		private const double KPH_INCREMENT = 1;
		private const double MAX_KPH = 160;
		private const double MAX_MPH = 100;

		private SingleRegionContext _regionContext;
		private IUnityContainer _container;

		public SpeedBracketSetViewModel(SingleRegionContext regionContext, IUnityContainer container)
		{
			_regionContext = regionContext;
			_container = container;

			_speeds = new double?[24];
		}

		public string Identifier
		{
			get
			{
				return _identifier;
			}
			set
			{
				if (_identifier != value)
				{
					_identifier = value;
					OnPropertyChanged("Identifier");
				}
			}
		}

		public string Description
		{
			get
			{
				return _description;
			}
			set
			{
				if (_description != value)
				{
					_description = value;
					OnPropertyChanged("Description");
				}
			}
		}

		/// <summary>
		/// Speed1 to Speed23 all follow the same pattern. Each reads and writes its own numbered
		/// slot in _speeds, and null means that threshold is empty.
		/// </summary>
		public double? Speed1
		{
			get
			{
				return _speeds[1];
			}
			set
			{
				if (_speeds[1] != value)
				{
					_speeds[1] = value;
					OnPropertyChanged("Speed1");
				}
			}
		}

		public double? Speed2
		{
			get
			{
				return _speeds[2];
			}
			set
			{
				if (_speeds[2] != value)
				{
					_speeds[2] = value;
					OnPropertyChanged("Speed2");
				}
			}
		}

		public double? Speed3
		{
			get
			{
				return _speeds[3];
			}
			set
			{
				if (_speeds[3] != value)
				{
					_speeds[3] = value;
					OnPropertyChanged("Speed3");
				}
			}
		}

		public double? Speed4
		{
			get
			{
				return _speeds[4];
			}
			set
			{
				if (_speeds[4] != value)
				{
					_speeds[4] = value;
					OnPropertyChanged("Speed4");
				}
			}
		}

		public double? Speed5
		{
			get
			{
				return _speeds[5];
			}
			set
			{
				if (_speeds[5] != value)
				{
					_speeds[5] = value;
					OnPropertyChanged("Speed5");
				}
			}
		}

		public double? Speed6
		{
			get
			{
				return _speeds[6];
			}
			set
			{
				if (_speeds[6] != value)
				{
					_speeds[6] = value;
					OnPropertyChanged("Speed6");
				}
			}
		}

		public double? Speed7
		{
			get
			{
				return _speeds[7];
			}
			set
			{
				if (_speeds[7] != value)
				{
					_speeds[7] = value;
					OnPropertyChanged("Speed7");
				}
			}
		}

		public double? Speed8
		{
			get
			{
				return _speeds[8];
			}
			set
			{
				if (_speeds[8] != value)
				{
					_speeds[8] = value;
					OnPropertyChanged("Speed8");
				}
			}
		}

		public double? Speed9
		{
			get
			{
				return _speeds[9];
			}
			set
			{
				if (_speeds[9] != value)
				{
					_speeds[9] = value;
					OnPropertyChanged("Speed9");
				}
			}
		}

		public double? Speed10
		{
			get
			{
				return _speeds[10];
			}
			set
			{
				if (_speeds[10] != value)
				{
					_speeds[10] = value;
					OnPropertyChanged("Speed10");
				}
			}
		}

		public double? Speed11
		{
			get
			{
				return _speeds[11];
			}
			set
			{
				if (_speeds[11] != value)
				{
					_speeds[11] = value;
					OnPropertyChanged("Speed11");
				}
			}
		}

		public double? Speed12
		{
			get
			{
				return _speeds[12];
			}
			set
			{
				if (_speeds[12] != value)
				{
					_speeds[12] = value;
					OnPropertyChanged("Speed12");
				}
			}
		}

		public double? Speed13
		{
			get
			{
				return _speeds[13];
			}
			set
			{
				if (_speeds[13] != value)
				{
					_speeds[13] = value;
					OnPropertyChanged("Speed13");
				}
			}
		}

		public double? Speed14
		{
			get
			{
				return _speeds[14];
			}
			set
			{
				if (_speeds[14] != value)
				{
					_speeds[14] = value;
					OnPropertyChanged("Speed14");
				}
			}
		}

		public double? Speed15
		{
			get
			{
				return _speeds[15];
			}
			set
			{
				if (_speeds[15] != value)
				{
					_speeds[15] = value;
					OnPropertyChanged("Speed15");
				}
			}
		}

		public double? Speed16
		{
			get
			{
				return _speeds[16];
			}
			set
			{
				if (_speeds[16] != value)
				{
					_speeds[16] = value;
					OnPropertyChanged("Speed16");
				}
			}
		}

		public double? Speed17
		{
			get
			{
				return _speeds[17];
			}
			set
			{
				if (_speeds[17] != value)
				{
					_speeds[17] = value;
					OnPropertyChanged("Speed17");
				}
			}
		}

		public double? Speed18
		{
			get
			{
				return _speeds[18];
			}
			set
			{
				if (_speeds[18] != value)
				{
					_speeds[18] = value;
					OnPropertyChanged("Speed18");
				}
			}
		}

		public double? Speed19
		{
			get
			{
				return _speeds[19];
			}
			set
			{
				if (_speeds[19] != value)
				{
					_speeds[19] = value;
					OnPropertyChanged("Speed19");
				}
			}
		}

		public double? Speed20
		{
			get
			{
				return _speeds[20];
			}
			set
			{
				if (_speeds[20] != value)
				{
					_speeds[20] = value;
					OnPropertyChanged("Speed20");
				}
			}
		}

		public double? Speed21
		{
			get
			{
				return _speeds[21];
			}
			set
			{
				if (_speeds[21] != value)
				{
					_speeds[21] = value;
					OnPropertyChanged("Speed21");
				}
			}
		}

		public double? Speed22
		{
			get
			{
				return _speeds[22];
			}
			set
			{
				if (_speeds[22] != value)
				{
					_speeds[22] = value;
					OnPropertyChanged("Speed22");
				}
			}
		}

		public double? Speed23
		{
			get
			{
				return _speeds[23];
			}
			set
			{
				if (_speeds[23] != value)
				{
					_speeds[23] = value;
					OnPropertyChanged("Speed23");
				}
			}
		}

		public bool SystemCreated
		{
			get
			{
				return _systemCreated;
			}
			set
			{
				if (_systemCreated != value)
				{
					_systemCreated = value;
					OnPropertyChanged("SystemCreated");
				}
			}
		}

		/// <summary>
		/// Fills the form from an entity. For Existing it loads the entity's values, and for any
		/// other state it resets identifier, description and the system flag. The threshold slots
		/// are not cleared in either branch.
		/// </summary>
		public override void Populate(SpeedBracketSet item, EntityEditState editState, Collection<SpeedBracketSet> existingEntities)
		{
			base.Populate(item, editState, null);

			// The unit is resolved here and again in CreateSpeedBracket using the same fallback,
			// so both places agree while the context is unchanged.
			SpeedUnit curSpeedUnit = SingleRegionContext.CurrentSpeedUnit;
			if (SingleRegionContext.Current?.BusinessUnit?.MeasurementOptions != null)
			{
				curSpeedUnit = SingleRegionContext.Current.BusinessUnit.MeasurementOptions.SpeedUnit;
			}

			// Example: in miles per hour, _maxSpeed is 100 and _increment is 0.5. In kilometres
			// per hour they are 160 and 1.
			_maxSpeed = curSpeedUnit == SpeedUnit.MilesPerHour ? MAX_MPH : MAX_KPH;
			_increment = curSpeedUnit == SpeedUnit.MilesPerHour ? MPH_INCREMENT : KPH_INCREMENT;

			if (editState == EntityEditState.Existing)
			{
				Identifier = item.Identifier ?? string.Empty;
				Description = item.Description ?? string.Empty;

				// Bracket i (0-based) fills Speed(i+1). Null entries leave their slot untouched,
				// and any brackets past the 23rd are ignored.
				if (item.SpeedBrackets.Length >= 1
					&& item.SpeedBrackets.Length >= 1 && item.SpeedBrackets[0] != null)
				{
					Speed1 = item.SpeedBrackets[0].HighSpeed.Value;
				}

				if (item.SpeedBrackets.Length >= 2 && item.SpeedBrackets[1] != null)
				{
					Speed2 = item.SpeedBrackets[1].HighSpeed.Value;
				}

				if (item.SpeedBrackets.Length >= 3 && item.SpeedBrackets[2] != null)
				{
					Speed3 = item.SpeedBrackets[2].HighSpeed.Value;
				}

				if (item.SpeedBrackets.Length >= 4 && item.SpeedBrackets[3] != null)
				{
					Speed4 = item.SpeedBrackets[3].HighSpeed.Value;
				}

				if (item.SpeedBrackets.Length >= 5 && item.SpeedBrackets[4] != null)
				{
					Speed5 = item.SpeedBrackets[4].HighSpeed.Value;
				}

				if (item.SpeedBrackets.Length >= 6 && item.SpeedBrackets[5] != null)
				{
					Speed6 = item.SpeedBrackets[5].HighSpeed.Value;
				}

				if (item.SpeedBrackets.Length >= 7 && item.SpeedBrackets[6] != null)
				{
					Speed7 = item.SpeedBrackets[6].HighSpeed.Value;
				}

				if (item.SpeedBrackets.Length >= 8 && item.SpeedBrackets[7] != null)
				{
					Speed8 = item.SpeedBrackets[7].HighSpeed.Value;
				}

				if (item.SpeedBrackets.Length >= 9 && item.SpeedBrackets[8] != null)
				{
					Speed9 = item.SpeedBrackets[8].HighSpeed.Value;
				}

				if (item.SpeedBrackets.Length >= 10 && item.SpeedBrackets[9] != null)
				{
					Speed10 = item.SpeedBrackets[9].HighSpeed.Value;
				}

				if (item.SpeedBrackets.Length >= 11 && item.SpeedBrackets[10] != null)
				{
					Speed11 = item.SpeedBrackets[10].HighSpeed.Value;
				}

				if (item.SpeedBrackets.Length >= 12 && item.SpeedBrackets[11] != null)
				{
					Speed12 = item.SpeedBrackets[11].HighSpeed.Value;
				}

				if (item.SpeedBrackets.Length >= 13 && item.SpeedBrackets[12] != null)
				{
					Speed13 = item.SpeedBrackets[12].HighSpeed.Value;
				}

				if (item.SpeedBrackets.Length >= 14 && item.SpeedBrackets[13] != null)
				{
					Speed14 = item.SpeedBrackets[13].HighSpeed.Value;
				}

				if (item.SpeedBrackets.Length >= 15 && item.SpeedBrackets[14] != null)
				{
					Speed15 = item.SpeedBrackets[14].HighSpeed.Value;
				}

				if (item.SpeedBrackets.Length >= 16 && item.SpeedBrackets[15] != null)
				{
					Speed16 = item.SpeedBrackets[15].HighSpeed.Value;
				}

				if (item.SpeedBrackets.Length >= 17 && item.SpeedBrackets[16] != null)
				{
					Speed17 = item.SpeedBrackets[16].HighSpeed.Value;
				}

				if (item.SpeedBrackets.Length >= 18 && item.SpeedBrackets[17] != null)
				{
					Speed18 = item.SpeedBrackets[17].HighSpeed.Value;
				}

				if (item.SpeedBrackets.Length >= 19 && item.SpeedBrackets[18] != null)
				{
					Speed19 = item.SpeedBrackets[18].HighSpeed.Value;
				}

				if (item.SpeedBrackets.Length >= 20 && item.SpeedBrackets[19] != null)
				{
					Speed20 = item.SpeedBrackets[19].HighSpeed.Value;
				}

				if (item.SpeedBrackets.Length >= 21 && item.SpeedBrackets[20] != null)
				{
					Speed21 = item.SpeedBrackets[20].HighSpeed.Value;
				}

				if (item.SpeedBrackets.Length >= 22 && item.SpeedBrackets[21] != null)
				{
					Speed22 = item.SpeedBrackets[21].HighSpeed.Value;
				}

				if (item.SpeedBrackets.Length >= 23 && item.SpeedBrackets[22] != null)
				{
					Speed23 = item.SpeedBrackets[22].HighSpeed.Value;
				}

				// The flag comes from the entity type. Once it is true, Validate rejects the set
				// outright.
				SystemCreated = item.Type == SpeedBracketSet.SpeedBracketSetType.SystemCreated;
			}
			else
			{
				// A new entity starts with empty text rather than null, and the thresholds keep
				// whatever is in _speeds, which is all null after construction.
				Identifier = string.Empty;
				Description = string.Empty;
				SystemCreated = false;
			}

			// Cleared last, after every setter above has run.
			HasUnsavedChanges = false;
		}

		/// <summary>
		/// Copies the edited values onto the entity. Thresholds are packed in slot order with empty
		/// slots dropped. Validate has already rejected gaps, so positions then match Speed1
		/// onward.
		/// </summary>
		public override void PrepareItem(ref SpeedBracketSet item)
		{
			base.PrepareItem(ref item);

			item.Identifier = Identifier;
			item.Description = Description;

			var managableSpeedBrackets = new List<SpeedBracket>();
			foreach (var speedBracketValue in _speeds)
			{
				if (speedBracketValue != null)
				{
					managableSpeedBrackets.Add(CreateSpeedBracket(speedBracketValue));
				}
			}
			item.SpeedBrackets = managableSpeedBrackets.ToArray();

			// Cleared once the entity holds the form's values.
			HasUnsavedChanges = false;
		}

		/// <summary>
		/// The checks run in this order: system-created, identifier, description, order and gaps,
		/// step size, a non-empty first threshold, then the base checks. Only the first failing
		/// result is returned, so later messages show only after earlier problems are resolved.
		/// </summary>
		public override ValidationResult Validate()
		{
			if (_systemCreated)
			{
				return new ValidationResult(false, ProjectResources.InvalidSpeedBracketSystemCreatedLabel);
			}

			var validationResult = SpeedBracketSet.IdentifierValidator.Validate(Identifier, CultureInfo.CurrentUICulture);
			if (!validationResult.IsValid)
			{
				return validationResult;
			}

			validationResult = SpeedBracketSet.DescriptionValidator.Validate(Description, CultureInfo.CurrentUICulture);
			if (!validationResult.IsValid)
			{
				return validationResult;
			}

			validationResult = ValidateSpeedBracketsOrderAndGaps();
			if (!validationResult.IsValid)
			{
				return validationResult;
			}

			validationResult = ValidateSpeedBracketsIncrements();
			if (!validationResult.IsValid)
			{
				return validationResult;
			}

			validationResult = ValidateSpeedBracketsNotEmpty();
			if (!validationResult.IsValid)
			{
				return validationResult;
			}

			return base.Validate();
		}

		/// <summary>
		/// Checks one adjacent pair. An empty second value passes as long as the first does not
		/// exceed _maxSpeed. An empty first value followed by a filled second is a gap and fails.
		/// Otherwise the first value must be at most _maxSpeed and strictly below the second.
		/// </summary>
		private bool IsValidSpeedBracketOrder(double? firstBracketValue, double? secondBracketValue)
		{
			if (!secondBracketValue.HasValue)
			{
				if (firstBracketValue.HasValue && firstBracketValue > _maxSpeed)
				{
					return false;
				}

				return true;
			}

			if (!firstBracketValue.HasValue)
			{
				return false;
			}

			if (firstBracketValue > _maxSpeed)
			{
				return false;
			}

			return firstBracketValue.Value < secondBracketValue.Value;
		}

		/// <summary>
		/// Empty slots always pass. Example with a 0.5 step: 12.5 % 0.5 is 0, which passes, while
		/// 12.3 % 0.5 is about 0.3, which fails. With a 1 step, 37.5 fails.
		/// </summary>
		private bool IsValidSpeedBracketIncrement(double? bracketValue)
		{
			if (!bracketValue.HasValue)
			{
				return true;
			}

			return (bracketValue % _increment) == 0;
		}

		/// <summary>
		/// Requires Speed1 to be filled and greater than 0. The message shows _maxSpeed.
		/// </summary>
		private ValidationResult ValidateSpeedBracketsNotEmpty()
		{
			return new ValidationResult(_speeds[1].HasValue && _speeds[1] > 0, 
				string.Format(ProjectResources.InvalidSpeedBracketEmptyLabel, _maxSpeed));
		}

		/// <summary>
		/// Compares each pair (1,2) through (22,23). Using &amp;= evaluates every pair, so the
		/// result is false if any pair fails. Example: 10, 20, empty passes, but 10, empty, 30
		/// fails because of the gap, and 20, 10 fails because the order is wrong.
		/// </summary>
		private ValidationResult ValidateSpeedBracketsOrderAndGaps()
		{
			var result = true;
			for (var itemIx = 1; itemIx < _speeds.Length - 1; itemIx++)
			{
				result &= IsValidSpeedBracketOrder(_speeds[itemIx], _speeds[itemIx + 1]);
			}

			// Speed23 has no next slot, so it is checked separately and must be strictly below
			// _maxSpeed, whereas earlier slots may equal it.
			if (Speed23.HasValue)
			{
				result = result && Speed23.Value < _maxSpeed;
			}

			return new ValidationResult(result, string.Format(ProjectResources.InvalidSpeedBracketValueLabel, _maxSpeed));
		}
		
		/// <summary>
		/// Every slot, including the always-empty slot 0, must be a whole multiple of _increment.
		/// The failure message shows the step.
		/// </summary>
		private ValidationResult ValidateSpeedBracketsIncrements()
		{
			var result = true;
			foreach (var speedBracketValue in _speeds)
			{
				result &= IsValidSpeedBracketIncrement(speedBracketValue);
			}

			return new ValidationResult(result, string.Format(ProjectResources.InvalidSpeedBracketIncrementLabel, _increment));
		}

		/// <summary>
		/// Expects a non-null value, since value.Value is read directly. PrepareItem only passes
		/// filled slots.
		/// </summary>
		private SpeedBracket CreateSpeedBracket(double? value)
		{
			var curSpeedUnit = SingleRegionContext.CurrentSpeedUnit;
			if (SingleRegionContext.Current?.BusinessUnit?.MeasurementOptions != null)
			{
				curSpeedUnit = SingleRegionContext.Current.BusinessUnit.MeasurementOptions.SpeedUnit;
			}

			SpeedUnit speedUnit;
			// Round-trips the resolved unit through its name with case-insensitive parsing. On a
			// failed parse, speedUnit holds the enum's default value.
			Enum.TryParse(curSpeedUnit.ToString(), true, out speedUnit);
			return new SpeedBracket { HighSpeed = new Speed { Value = value.Value.RoundToPrec(1), Unit = speedUnit } };
		}
	}
}
