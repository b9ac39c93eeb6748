/*
 * Stores the default action ids used when items are dropped onto routes or templates. The default
 * for stop orders depends on whether the ConstructionSolutions feature was purchased. After
 * loading, Reconcile enforces that dependency and fills the recurring-order defaults for data
 * saved before schema 2.
 */
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence
{
	[DataContract]
	public class DragDropSettings : SerializableObject
	{
		[DataMember]
		public string StopOrderToRouteDefaultActionId { get; set; }

		[DataMember]
		public string StopTemplateToRouteTemplateDefaultActionId { get; set; }

		[DataMember]
		public string LocationToRouteTemplateDefaultActionId { get; set; }

	    [DataMember]
	    public string RecurringOrderPlacementDefaultId { get; set; }

		[DataMember]
		public string StopRecurringOrderDefaultRouteInsertActionId { get; set; }

		public override void SetDefaults()
		{
			// "InsertByCost" is the default only when ConstructionSolutions is purchased;
			// otherwise it is "InsertUsingPass".
			StopOrderToRouteDefaultActionId = PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.ConstructionSolutions) ? "InsertByCost" : "InsertUsingPass";
			StopTemplateToRouteTemplateDefaultActionId = "InsertCopyToBestPosition";
			LocationToRouteTemplateDefaultActionId = "InsertToBestPosition";
			RecurringOrderPlacementDefaultId = Territory.AddUnroutedMenuItemIdentifier;
			StopRecurringOrderDefaultRouteInsertActionId = "InsertByCost";
		}

		protected override void Reconcile()
		{
			// The base reconciliation runs first, before the checks below.
			base.Reconcile();
			// This runs on every load, not only on a schema upgrade. Example: a user who saved
			// "InsertByCost" and no longer holds the feature is reset to "InsertUsingPass".
			if (!PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.ConstructionSolutions) && StopOrderToRouteDefaultActionId == "InsertByCost")
			{
				StopOrderToRouteDefaultActionId = "InsertUsingPass";
			}
		    // Data from schema 1 gets both recurring-order values overwritten with the defaults
		    // that SetDefaults uses.
		    if (SchemaVersion < 2)
		    {
		        RecurringOrderPlacementDefaultId = Territory.AddUnroutedMenuItemIdentifier;
				StopRecurringOrderDefaultRouteInsertActionId = "InsertByCost";
		    }
		}

        protected override int CurrentSchemaVersion
	    {
	        get { return 2; }
	    }
	}
}
