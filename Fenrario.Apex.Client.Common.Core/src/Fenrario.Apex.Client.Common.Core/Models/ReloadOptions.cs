/*
 * Adds validation rules, checkbox-gated views of the route maximum sizes, and a typed view of the
 * reload action to the reload settings contract. The validators are static and shared by every
 * instance; they only hold a caption, bounds and whether null is accepted. The Size accessors
 * return a value only when the matching Use flag is set, and ReloadAction parses and writes the
 * string contract field.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Validation;
using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	using Resources = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;
	public partial class ReloadOptions
	{
		/// <summary>
		/// Validator for the <see cref="MaximumNumberOfReloads"/>.
		/// </summary>
		public static IntegerValidationRule MaximumNumberOfReloadsValidator = new IntegerValidationRule
		{
			ValidatedProperty = Resources.MaximumNumberOfReloadsTitle,
			MinValue = 1,
			MaxValue = 999999999,
			AllowNullValue = true
		};

		/// <summary>
		/// No AllowNullValue is set here, so the rule keeps its type's default for null input.
		/// </summary>
		public static ServiceTimeValidationRule FixedReloadTimeValidator = new ServiceTimeValidationRule
		{
			ValidatedProperty = Resources.FixedReloadTimeTitle
		};

		public static HourMinuteStringValidationRule TripMaximumPaidTimeValidator = new HourMinuteStringValidationRule
		{
			ValidatedProperty = Resources.TripMaximumPaidTimeTitle
		};

		/// <summary>
		/// Accepts null to match the nullable TripMinimumPaidTime, while the maximum rule above
		/// sets no such option for its non-nullable property.
		/// </summary>
		public static HourMinuteStringValidationRule TripMinimumPaidTimeValidator = new HourMinuteStringValidationRule
		{
			ValidatedProperty = Resources.TripMinimumPaidTimeTitle,
			AllowNullValue = true
		};

		/// <summary>
		/// Validator for the <see cref="TripMinimumPercentOfCapacity"/>.
		/// </summary>
		public static DoubleValidationRule TripMinimumPercentOfCapacityValidator = new DoubleValidationRule
		{
			ValidatedProperty = Resources.TripMinimumPercentOfCapacityTitle,
			MinValue = 0,
			MaxValue = 100,
			AllowNullValue = true
		};

		/// <summary>
		/// Validator for the <see cref="CapacityReloadThresholdPercent"/>.
		/// </summary>
		public static DoubleValidationRule CapacityReloadThresholdPercentValidator = new DoubleValidationRule
		{
			ValidatedProperty = Resources.CapacityReloadThresholdPercentTitle,
			MinValue = 0,
			MaxValue = 100,
			AllowNullValue = true
		};

		public static VariableServiceTimeValidationRule VariableReloadTimeValidator = new VariableServiceTimeValidationRule
		{
			ValidatedProperty = Resources.VariableReloadTimeTitle
		};

		#region Utility fields

		/// <summary>
		///  if size1 checkbox is checked, return the Size1
		/// </summary>
		public double? MaxRouteQuantitySize1
		{
			get
			{
				// MaxRouteQuantity is only read when the flag is set; otherwise the result is null
				// whatever the quantity holds.
				return UseMaxRouteQuantitySize1 ? MaxRouteQuantity.Size1 : (double?)null;
			}
		}
		/// <summary>
		/// if size2 checkbox is checked, return the Size2
		/// </summary>
		public double? MaxRouteQuantitySize2
		{
			get
			{
				return UseMaxRouteQuantitySize2 ? MaxRouteQuantity.Size2 : (double?)null;
			}
		}
		/// <summary>
		/// if size3 checkbox is checked, return the Size3
		/// </summary>
		public double? MaxRouteQuantitySize3
		{
			get
			{
				return UseMaxRouteQuantitySize3 ? MaxRouteQuantity.Size3 : (double?)null;
			}
		}

		/// <summary>
		/// ReloadAction enum
		/// </summary>
		[DataMember]
		public LoadAction ReloadAction
		{
			get
			{
				LoadAction val = Models.LoadAction.Empty;
				// Priming with Empty does not survive a failed parse: TryParse then writes the
				// enum's zero value, and on success the parsed member.
				Enum.TryParse(LoadAction_ReloadAction, out val);
				return val;
			}
			set { LoadAction_ReloadAction = value.ToString(); }
		}
		#endregion
	}
}
