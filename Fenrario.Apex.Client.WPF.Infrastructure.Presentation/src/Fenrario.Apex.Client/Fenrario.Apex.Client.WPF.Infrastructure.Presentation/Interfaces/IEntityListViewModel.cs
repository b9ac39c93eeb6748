using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.LayoutControl;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    /// <summary>
    /// Defines an interface for a skinny view model that serves as a
    /// base for all list views in the system that are not dependent
    /// on item type.
    /// </summary>
    public interface IEntityListViewModel:IDropViewModel
    {

        /// <summary>
        /// Re-execute the currently defined expression.
        /// </summary>
        void Refresh(bool updateCache, bool useWaitCursor);

        /// <summary>
        /// Uses the information contained in the specified GridSortInfoCollection
        /// to update the working view's SortDetail collection.
        /// </summary>
        /// <param name="sortInfo">The GridSortInfo containing the sorting
        /// details for the current working view</param>
        void ApplySortDetailsToWorkingView(GridSortInfoCollection sortInfo);

		#region Query and Conditions

		/// <summary>
		/// Paging members are grouped here.
		/// </summary>
		void SetPageSize(int pageSize);

		/// <summary>
		/// Gets a count of the total number of items the query was 
		/// performed on server side.
		/// </summary>
		int TotalItemCount { get; }

		int ItemCount { get; }

		int FirstItemOnPageNum { get; }

		int LastItemOnPageNum { get; }

		bool InPagedMode { get; }

		/// <summary>
		/// Method to check and compare wheter total itemcount in list view,and returning boolean result.
		/// </summary>
		/// <returns></returns>
		bool IsPaged();
		#endregion Query and Conditions

		#region Region Specific settings

		#endregion Region Specific settings

		#region User/Display Interaction


		/// <summary>
		/// This region holds toolbar switches and commands shared by every list, independent of the
		/// entity type.
		/// </summary>
		bool ShowEntityActionButtons { get; set; }
        bool AllowExport { get; set; }
        bool ShowViewConfigurationSelector { get; set; }
        /// <summary>
        /// The deleted and session-only filters each have a pair of flags: the Enabled flag and the
        /// Toggled flag are kept separately.
        /// </summary>
        bool IsShowDeletedEnabled { get; set; }
        bool IsShowDeletedToggled { get; set; }
        bool IsShowForSessionOnlyEnabled { get; set; }
        bool IsShowForSessionOnlyToggled { get; set; }
        bool ShowProgress { get; set; }
        /// <summary>
        /// Settable, so the owner can be attached after the list view model is created.
        /// </summary>
        IBaseViewModel ParentViewModel { get;set; }
        ICommand NewItemCommand { get; }
        ICommand OpenSelectedItemCommand { get; }
        ICommand EditSelectedItemsCommand { get; }
        ICommand ReplaceSelectedItemsCommand { get; }
        ICommand DeleteSelectedItemsCommand { get; }
        ICommand CloneSelectedItemsCommand { get; }
        ICommand RefreshItemsCommand { get; }
        bool ScrollLock { get; set; }
        #endregion User/Display Interaction
    }
    /// <summary>
    /// Defines an interface for a view model that serves as the view model
    /// shared by all entity list views in the system.
    /// </summary>
    /// <typeparam name="T">An instance of an entity held in the list.</typeparam>
    public interface IEntityListViewModel<T> : IConfigurableListViewModel<T>, IFocusAware<T>, IPagingAware<T>, IEntityListViewModel
        where T : Common.Core.Models.DomainEntity
    {

        #region Entity Methods
        /// <summary>
        /// Settable, so the data service can be replaced after construction.
        /// </summary>
        IEntityDataService<T> EntityDataService { get; set; }

        void UpdateEntities(List<T> entities);
        void DeleteEntities(List<T> entities);
        void CreateEntities(List<T> entities);
		void SearchEntities(String searchText);
        IEnumerable<T> GetEntities();

        /// <summary>
        /// Raised with CollectionChangedEventArgs&lt;T&gt; when the held entities change.
        /// </summary>
        event EventHandler<CollectionChangedEventArgs<T>> EntitiesChanged;
        int EntityCount { get; }
        /// <summary>
        /// EntitiesContains and EntitiesIndex answer from the held entities without exposing the
        /// collection itself.
        /// </summary>
        bool EntitiesContains(T entity);
        int EntitiesIndex(T entity);
        #endregion


        #region Region Specific settings
        /// <summary>
        /// Region and search settings specific to the typed list.
        /// </summary>
        SingleRegionContext RegionContextOverride { get; set; }
        bool AllowSearch { get; set; }
        #endregion

        bool SearchIsActive { get; }

		#region User/Display Interaction        
        bool AllowOpenSelectedItems { get; set; }    

		# endregion User/Display Interaction

		#region Entity Filtering

		/// <summary>
		/// Typed list members for entity filtering.
		/// </summary>
		SimpleExpressionBase LocalContextExpression { get; set; }
        #endregion
        
        #region OnActivate
        /// <summary>
		/// this method is used to refersh the created date field when the
		/// route -> entity -> Order Edit/more option -> details tab -> notes/attachment
		/// view gets refeshed after posting notes/adding attachment in the UI. 
		/// Result chaches (last 10) are getting refereshed.
		/// </summary>
        void OnActivate();
        #endregion
    }

	/// <summary>
	/// Defines an interface for a skinny view.
	/// </summary>
	public interface IEntityListView<T> : IBaseListView<T>, ICloseableView where T : DomainEntity
    {
        /// <summary>
        /// The typed view model; IEntityListViewModel exposes the members that do not depend on the
        /// type.
        /// </summary>
        IEntityListViewModel<T> ViewModel { get; set; }
        /// <summary>
        /// Allows users of a list to configure custom buttons they would
        /// like added to the toolbar of the list.  This is usually done in EntityListView<T>.OnInitialized
        /// </summary>
        /// <param name="barItems"></param>
        void AddToolbarItems(List<BarItem> barItems);
    }
}
