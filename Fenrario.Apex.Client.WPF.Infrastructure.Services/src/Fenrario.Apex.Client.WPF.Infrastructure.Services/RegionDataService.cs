/*
 * Data service for Region entities. It retrieves regions accessible under the ViewRegions
 * permission, deletes a region through the routing service, and resolves RegionContextInfo with
 * fallbacks when the key misses or communication fails. A static list of regions with parents is
 * cached and guarded by a static lock. Saves run inside an IgnoreRegionContext, so any save or
 * retrieve request built meanwhile is sent with null in place of the region context. After a save,
 * PublishEvent clears the static list and withholds regions from other business units, naming them
 * in a user message instead.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
	public class RegionDataService : Fenrario.Apex.Client.WPF.Infrastructure.Services.EntityDataService<Fenrario.Apex.Client.Common.Core.Models.Region>, Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.IRegionDataService, Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.IEntityDataService<Fenrario.Apex.Client.Common.Core.Models.Region>, Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.IEntityDataService
	{
		/// <summary>
		/// Assigned by Save and active only while base.Save runs.
		/// </summary>
		private IgnoreRegionContext _ignoreRegionContext;
		/// <summary>
		/// Static, so all instances share it; null or empty means the next
		/// RetrieveAccessibleRegionsWithParent call reloads it.
		/// </summary>
		private static List<Region> _allRegions;

		public RegionDataService (Microsoft.Practices.Prism.Events.IEventAggregator eventAggregator, Fenrario.Apex.Client.WPF.Infrastructure.Services.IQueryService queryService, Fenrario.Apex.Client.Common.Core.Models.SingleRegionContext regionContext, IUnityContainer container, Fenrario.Apex.Client.WPF.Foundation.Interfaces.IUserMessageService userMessageService, Fenrario.Apex.Client.Common.Foundation.Interfaces.ICustomLogger logger) : base(eventAggregator, queryService, regionContext, container, userMessageService, logger)
		{
		}

		/// <summary>
		/// Saves a single-item list and returns the first saved region, or null if none came back.
		/// </summary>
		public Fenrario.Apex.Client.Common.Core.Models.Region CreateRegion (Fenrario.Apex.Client.Common.Core.Models.Region newEntity)
		{
			var items = new List<Region> { newEntity };
			return Save(items, null).FirstOrDefault();
		}

		/// <summary>
		/// Only the first item is deleted; later items are ignored. Returns false for an empty list
		/// or a service failure. A null response still returns true and keeps the previous
		/// DeleteRegionJobEntityKey.
		/// </summary>
		public override bool Delete (List<Region> items)
		{
			Region region = items.FirstOrDefault();
			if (region == null)
				return false;

			DeleteRegionRequest request = new DeleteRegionRequest(GetSessionHeader(), region.EntityKey);
			DeleteRegionResponse response;
			try
			{
				response = RoutingService.DeleteRegion(request);
			}
			catch (System.Exception ex)
			{
				ServiceTool.HandleServerException(ex, "RegionDataService.Delete", ProjectResources.RegionDeleteError, Logger, true);
				return false;
			}

			if (response != null)
				DeleteRegionJobEntityKey = response.DeleteRegionResult;

			return true;
		}

		public long DeleteRegionJobEntityKey { get; set; }

		/// <summary>
		/// Same request as RetrieveAccessibleRegions but drops parent regions. On failure the
		/// handler runs and an empty list is returned, so callers cannot tell an error from having
		/// no regions.
		/// </summary>
		public List<Region> RetrieveAccessibleNonParentRegions ()
		{
			var request = new RetrieveRegionsGrantingPermissionsRequest(GetSessionHeader(), new[] { RolePermission.ViewRegions }, true);
			var regions = new List<Region>();
			try
			{
				RetrievalResults results = QueryService.RetrieveRegionsGrantingPermissions(request).RetrieveRegionsGrantingPermissionsResult;
				if (results != null)
					regions.AddRange(results.Items.OfType<Region>().Where(r => !r.IsParentRegion));
			}
			catch (System.Exception ex)
			{
				ServiceTool.HandleServerException(ex, "RegionDataService.RetrieveAccessibleNonParentRegions", ProjectResources.RegionsRetrievalError, Logger, true);
			}
			return regions;
		}

		public System.Collections.Generic.List<Fenrario.Apex.Client.Common.Core.Models.Region> RetrieveAccessibleRegions ()
		{
			var request = new RetrieveRegionsGrantingPermissionsRequest(GetSessionHeader(), new[] { RolePermission.ViewRegions }, true);
			var regions = new List<Region>();
			try
			{
				RetrievalResults results = QueryService.RetrieveRegionsGrantingPermissions(request).RetrieveRegionsGrantingPermissionsResult;
				if (results != null)
					regions.AddRange(results.Items.OfType<Region>());
			}
			catch (System.Exception ex)
			{
				ServiceTool.HandleServerException(ex, "RegionDataService.RetrieveAccessibleRegions", ProjectResources.RegionsRetrievalError, Logger, true);
			}
			return regions;
		}

		/// <summary>
		/// A result with EntityKey 0 triggers a retry using the first accessible non-parent region:
		/// for key 42 with accessible regions 7 and 9, the retry asks for 7. With no accessible
		/// regions, the zero-key info is returned as is.
		/// </summary>
		public virtual Fenrario.Apex.Client.Common.Core.Models.RegionContextInfo RetrieveRegionContextInfo (long key)
		{
			var request = new RetrieveRegionContextInfoRequest(GetSessionHeader(), key);
			try
			{
				RegionContextInfo info = QueryService.RetrieveRegionContextInfo(request).RetrieveRegionContextInfoResult;
				if (info.EntityKey == 0L)
				{
					List<Region> regions = RetrieveAccessibleNonParentRegions();
					if (regions.Count == 0)
						return info;

					request.regionPkey = regions[0].EntityKey;
					info = QueryService.RetrieveRegionContextInfo(request).RetrieveRegionContextInfoResult;
				}
				return info;
			}
			catch (System.ServiceModel.CommunicationException ex)
			{
				Logger.LogError(ex.ToString(), false);
				Region region = RetrieveEntityByKey(key, Region.PropertyOptionsForRoutingAndDispatching, false, null);
				if (region == null)
					return null;

				var info = new RegionContextInfo();
				info.UpdateFromRegion(region);
				return info;
			}
			catch (System.Exception ex)
			{
				ServiceTool.HandleServerException(ex, "RegionDataService.RetrieveRegionContextInfo", ProjectResources.RegionsRetrievalError, Logger, true);
			}
			return null;
		}

		public System.Collections.Generic.List<Fenrario.Apex.Client.Common.Core.Models.Region> RetrieveAccessibleRegionsWithParent ()
		{
			// Loads only when the list is null or empty. After a failed load the list stays empty,
			// so the next call retries. Sorted by Identifier, and the shared list itself is
			// returned.
			lock (_lock)
			{
				if (_allRegions == null || _allRegions.Count == 0)
				{
					var request = new RetrieveRegionsGrantingPermissionsWithParentRequest(GetSessionHeader(), new[] { RolePermission.ViewRegions }, true);
					_allRegions = new List<Region>();
					try
					{
						RetrievalResults results = QueryService.RetrieveRegionsGrantingPermissionsWithParent(request).RetrieveRegionsGrantingPermissionsWithParentResult;
						if (results != null)
							_allRegions.AddRange(results.Items.OfType<Region>());
					}
					catch (System.Exception ex)
					{
						ServiceTool.HandleServerException(ex, "RegionDataService.RetrieveAccessibleRegionsWithParent", ProjectResources.RegionsRetrievalError, Logger, true);
					}
					_allRegions.Sort((a, b) => a.Identifier.CompareTo(b.Identifier));
				}
			}
			return _allRegions;
		}

		public void ResetAllRegionsCache ()
		{
			_allRegions = null;
		}

		/// <summary>
		/// Always excludes deleted entities; with the ignore scope active, the request carries null
		/// instead of the region context.
		/// </summary>
		protected override RetrieveRequest CreateRetrieveRequest (RetrievalOptions options)
		{
			options.IncludeDeleted = false;
			if (_ignoreRegionContext != null && _ignoreRegionContext.IsActive)
				return new RetrieveRequest(GetSessionHeader(), null, options);

			return base.CreateRetrieveRequest(options);
		}

		protected override SaveRequest CreateSaveRequest (SaveOptions options, List<Region> items)
		{
			if (_ignoreRegionContext != null && _ignoreRegionContext.IsActive)
			{
				AggregateRootEntity[] entities = items.ToArray();
				return new SaveRequest(GetSessionHeader(), null, entities, options);
			}

			return base.CreateSaveRequest(options, items);
		}

		/// <summary>
		/// Clears the static list first so the next with-parents retrieval reloads it. For Add or
		/// Update, regions outside the current business unit are kept out of the event: saving A
		/// (unit 1) and B, C (unit 2) while in unit 1 publishes only A and shows a message listing
		/// B and C joined by RegionSeparator. Other actions pass every saved item.
		/// </summary>
		protected override void PublishEvent (ActionType action, List<Region> itemsToSave, List<Region> savedItems)
		{
			ResetAllRegionsCache();

			var visibleItems = new List<Region>();
			if (action == ActionType.Update || action == ActionType.Add)
			{
				var hiddenRegionNames = new StringBuilder();
				foreach (Region region in savedItems)
				{
					if (region.BusinessUnitEntityKey == SingleRegionContext.Current.BusinessUnitEntityKey)
					{
						visibleItems.Add(region);
					}
					else
					{
						if (hiddenRegionNames.Length > 0)
							hiddenRegionNames.Append(ProjectResources.RegionSeparator);
						hiddenRegionNames.Append(region.Identifier);
					}
				}

				if (hiddenRegionNames.Length > 0)
				{
					UserMessageService.ShowMessage(string.Format(ProjectResources.RegionSavedButNotDisplayedMessage, hiddenRegionNames.ToString(), SingleRegionContext.Current.BusinessUnit.Identifier), null, null);
				}
			}
			else
			{
				visibleItems.AddRange(savedItems);
			}

			base.PublishEvent(action, itemsToSave, visibleItems);
		}

		/// <summary>
		/// Disposal sets IsActive to false whether base.Save returns or throws; the field keeps the
		/// disposed instance afterwards.
		/// </summary>
		protected override List<Region> Save (List<Region> items, PropertyOptions savePropertyOptions = null)
		{
			using (_ignoreRegionContext = new IgnoreRegionContext())
			{
				return base.Save(items, savePropertyOptions);
			}
		}

		/// <summary>
		/// Flag-only disposable: IsActive is true from construction until Dispose.
		/// </summary>
		public class IgnoreRegionContext : System.IDisposable
		{
			public IgnoreRegionContext ()
			{
				IsActive = true;
			}

			public bool IsActive { get; set; }

			public void Dispose ()
			{
				IsActive = false;
			}
		}

		/// <summary>
		/// Static like _allRegions, so every instance locks on the same object.
		/// </summary>
		static readonly object _lock = new object();
	}
}
