/*
 * Edits one service time detail: Populate copies the entity's eight helper and non-helper times
 * and its days into bindable properties and a child days-of-the-week view model, and PrepareItem
 * writes them back onto the entity. Populate also keeps the sibling entities. After the day-set
 * check, Validate uses them to reject a day selection that overlaps another detail's days.
 * Populate must run before Validate, because the overlap check reads the kept siblings and the
 * edited EntityKey.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
	public class ServiceTimeDetailViewModel<T> : EntityViewModel<T> where T : ServiceTimeDetail
	{
		#region Fields
		/// <summary>
		/// Backing fields for the eight time properties; each setter raises a change notification
		/// only when the new value differs.
		/// </summary>
		private TimeSpan _bulkFixedHelperTime;
		private TimeSpan _bulkFixedNonHelperTime;
		private TimeSpan _bulkVariableHelperTime;
		private TimeSpan _bulkVariableNonHelperTime;
		private TimeSpan _fixedHelperTime;
		private TimeSpan _fixedNonHelperTime;
		private TimeSpan _variableHelperTime;
		private TimeSpan _variableNonHelperTime;
		/// <summary>
		/// Siblings passed to Populate, kept here instead of in the base; null turns the overlap
		/// check off.
		/// </summary>
		private Collection<T> _existingEntities;
		#endregion

		#region Constructor
		/// <summary>
		/// The days view model is both exposed through DaysOfTheWeekViewModel and registered as a
		/// child; Validate, Populate and PrepareItem all read or write the day set through it.
		/// </summary>
		public ServiceTimeDetailViewModel(IDaysOfTheWeekViewModel daysOfTheWeekViewModel)
			: base(ProjectResources.ServiceTimeDetailTitle)
		{
			DaysOfTheWeekViewModel = daysOfTheWeekViewModel;
			AddChild(daysOfTheWeekViewModel);
		}
		#endregion

		#region Properties
		public TimeSpan BulkFixedHelperTime
		{
			get { return _bulkFixedHelperTime; }
			set
			{
				if (_bulkFixedHelperTime != value)
				{
					_bulkFixedHelperTime = value;
					OnPropertyChanged("BulkFixedHelperTime");
				}
			}
		}

		public TimeSpan BulkFixedNonHelperTime
		{
			get { return _bulkFixedNonHelperTime; }
			set
			{
				if (_bulkFixedNonHelperTime != value)
				{
					_bulkFixedNonHelperTime = value;
					OnPropertyChanged("BulkFixedNonHelperTime");
				}
			}
		}

		public TimeSpan BulkVariableHelperTime
		{
			get { return _bulkVariableHelperTime; }
			set
			{
				if (_bulkVariableHelperTime != value)
				{
					_bulkVariableHelperTime = value;
					OnPropertyChanged("BulkVariableHelperTime");
				}
			}
		}

		public TimeSpan BulkVariableNonHelperTime
		{
			get { return _bulkVariableNonHelperTime; }
			set
			{
				if (_bulkVariableNonHelperTime != value)
				{
					_bulkVariableNonHelperTime = value;
					OnPropertyChanged("BulkVariableNonHelperTime");
				}
			}
		}

		public TimeSpan FixedHelperTime
		{
			get { return _fixedHelperTime; }
			set
			{
				if (_fixedHelperTime != value)
				{
					_fixedHelperTime = value;
					OnPropertyChanged("FixedHelperTime");
				}
			}
		}

		public TimeSpan FixedNonHelperTime
		{
			get { return _fixedNonHelperTime; }
			set
			{
				if (_fixedNonHelperTime != value)
				{
					_fixedNonHelperTime = value;
					OnPropertyChanged("FixedNonHelperTime");
				}
			}
		}

		public TimeSpan VariableHelperTime
		{
			get { return _variableHelperTime; }
			set
			{
				if (_variableHelperTime != value)
				{
					_variableHelperTime = value;
					OnPropertyChanged("VariableHelperTime");
				}
			}
		}

		public TimeSpan VariableNonHelperTime
		{
			get { return _variableNonHelperTime; }
			set
			{
				if (_variableNonHelperTime != value)
				{
					_variableNonHelperTime = value;
					OnPropertyChanged("VariableNonHelperTime");
				}
			}
		}

		public IDaysOfTheWeekViewModel DaysOfTheWeekViewModel { get; set; }
		#endregion

		#region Methods
		/// <summary>
		/// Checks run in order and stop at the first failure: the day selection itself, then
		/// overlap with siblings, then the base rules, so at most one error comes back.
		/// </summary>
		public override ValidationResult Validate()
		{
			var result = ServiceTimeDetail.DaysOfWeekValidator.Validate(DaysOfTheWeekViewModel.DaysOfWeek, CultureInfo.CurrentUICulture);
			if (!result.IsValid) return result;
			
			result = ValidateRequired();
			if (!result.IsValid) return result;
			
			return base.Validate();
		}

		public override void Populate(T item, EntityEditState editState, Collection<T> existingEntities)
		{
			// The base gets null because the sibling list is kept in _existingEntities for
			// ValidateRequired.
			base.Populate(item, editState, null);
						
			// Fixed times pass through RoundToNearestSecond, while per-unit variable times are
			// copied unchanged; PrepareItem later writes the displayed values back.
			BulkFixedHelperTime = item.BulkFixedHelper.RoundToNearestSecond();
			BulkFixedNonHelperTime = item.BulkFixedNonHelper.RoundToNearestSecond();
			BulkVariableHelperTime = item.PerUnitBulkVariableHelper;
			BulkVariableNonHelperTime = item.PerUnitBulkVariableNonHelper;
			FixedHelperTime = item.FixedHelper.RoundToNearestSecond();
			FixedNonHelperTime = item.FixedNonHelper.RoundToNearestSecond();
			VariableHelperTime = item.PerUnitVariableHelper;
			VariableNonHelperTime = item.PerUnitVariableNonHelper;
			DaysOfTheWeekViewModel.DaysOfWeek = item.Days;
			_existingEntities = existingEntities;

			// Cleared last so the assignments above count as the loaded state, not as user edits.
			HasUnsavedChanges = false;
		}

		public override void PrepareItem(ref T item)
		{
			base.PrepareItem(ref item);

			item.BulkFixedHelper = BulkFixedHelperTime;
			item.BulkFixedNonHelper = BulkFixedNonHelperTime;
			item.PerUnitBulkVariableHelper = BulkVariableHelperTime;
			item.PerUnitBulkVariableNonHelper = BulkVariableNonHelperTime;
			item.FixedHelper = FixedHelperTime;
			item.FixedNonHelper = FixedNonHelperTime;
			item.PerUnitVariableHelper = VariableHelperTime;
			item.PerUnitVariableNonHelper = VariableNonHelperTime;
			item.Days = DaysOfTheWeekViewModel.DaysOfWeek;

			// Once the entity holds the edited values, the editor reports nothing unsaved.
			HasUnsavedChanges = false;
		}

		private ValidationResult ValidateRequired()
		{
			var hasDayOverlap = false;

			// Without siblings from Populate there is nothing to compare against, so the check
			// passes.
			if (_existingEntities == null) return new ValidationResult(true, null);


			foreach (var existingEntitiy in _existingEntities)
			{
				var existingEntity = (ServiceTimeDetail)existingEntitiy;
				// The sibling with the same EntityKey is the one being edited and is skipped. Any
				// other sibling sharing a day fails the check: a sibling for Monday–Wednesday
				// against an edit for Wednesday–Friday overlaps on Wednesday.
				if ((existingEntity.EntityKey != EntityKey) &&
					existingEntity.Days.HasSharedDays(DaysOfTheWeekViewModel.DaysOfWeek))
				{
					hasDayOverlap = true;
					break;
				}
			}

			if (hasDayOverlap)
			{
				return new ValidationResult(false, ProjectResources.ServiceTimeDetailUniquenessError);
			}
			return new ValidationResult(true, null);
		}
		#endregion
	}
}
