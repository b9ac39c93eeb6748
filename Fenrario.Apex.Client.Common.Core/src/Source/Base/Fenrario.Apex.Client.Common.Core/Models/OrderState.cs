/*
 * Gives order states a localized caption and a validity test. ToLocalizedString maps each listed
 * state to its own caption and falls back to the unknown caption. IsValid is an independent switch
 * that marks a fixed set of finished or cancelled states as not valid.
 */
using Fenrario.Apex.Client.Common.Core.Resources;
using RMWResources = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	public static class OrderStateExtensions
	{
		public static string ToLocalizedString(this OrderState self)
		{
			switch (self)
			{
				case OrderState.Assigned:
					return RMWResources.AssignedCaption;
				case OrderState.Dispatched:
					return RMWResources.DispatchedCaption;
				case OrderState.Inactive:
					return RMWResources.InactiveCaption;
				case OrderState.Serviced:
					return RMWResources.ServicedCaption;
				case OrderState.Unassigned:
					return RMWResources.UnassignedCaption;
				case OrderState.Cancelled:
					// The enum member is spelled Cancelled, but its caption key is CanceledCaption
					// with one l. PartiallyCancelled keeps two.
					return RMWResources.CanceledCaption;
				case OrderState.PartiallyAssigned:
					return RMWResources.PartiallyAssignedCaption;
				case OrderState.PartiallyInactive:
					return RMWResources.PartiallyInactiveCaption;
				case OrderState.PartiallyServiced:
					return RMWResources.PartiallyServicedCaption;
				case OrderState.PartiallyDispatched:
					return RMWResources.PartiallyDispatchedCaption;
				case OrderState.PartiallyCancelled:
					return RMWResources.PartiallyCancelledCaption;
				case OrderState.Unrouted:
					return RMWResources.UnroutedCaption;
				case OrderState.Routed:
					return RMWResources.RoutedCaption;
				case OrderState.PartiallyRouted:
					return RMWResources.PartiallyRoutedCaption;
				case OrderState.Unserviceable:
					return RMWResources.UnserviceableCaption;
				default:
					// Unlisted states get the shared unknown caption.
					return RMWResources.UnknownCaption;
			}
		}


		/// <summary>
		/// Returns false for exactly five states: Cancelled, PartiallyCancelled, PartiallyServiced,
		/// Serviced and Unserviceable. Every other value counts as valid, including Inactive,
		/// PartiallyInactive and undefined numbers. For example, OrderState.Inactive.IsValid() is
		/// true and OrderState.PartiallyServiced.IsValid() is false.
		/// </summary>
		public static bool IsValid(this OrderState self)
		{
			switch (self)
			{
				case OrderState.Cancelled:
				case OrderState.PartiallyCancelled:
				case OrderState.PartiallyServiced:
				case OrderState.Serviced:
				case OrderState.Unserviceable:
					return false;
				default:
					return true;
			}
		}
	}
}
