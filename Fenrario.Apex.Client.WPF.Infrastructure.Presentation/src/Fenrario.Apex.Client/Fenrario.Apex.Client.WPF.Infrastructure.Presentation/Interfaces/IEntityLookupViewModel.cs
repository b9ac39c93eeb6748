using System;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Windows.Input;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    /// <summary>
    /// Defines an interface for an EntityLookupViewModel.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IEntityLookupViewModel<T> : IBaseViewModel where T : DomainEntity
    {
        #region Properties

        /// <summary>
        /// Settable, so the list behind the lookup can be replaced after construction.
        /// </summary>
        IEntityListViewModel<T> ListViewModel { get; set;}

        /// <summary>
        /// The currently selected item.
        /// </summary>
        T SelectedItem { get; set;}

        /// <summary>
        /// When AllowsNoneSelection = true, the None button enables
        /// to allow the user to select "None" for the resulting type.
        /// </summary>
        bool AllowsNoneSelection { get; set; }


        /// <summary>
        /// Defines whether the grid should show checkboxes that
        /// determine which rows are selected.  Defaults to false
        /// and we don't recommend setting this to true unless
        /// the query parameters of the list view have purchasable
        /// features.
        /// </summary>
        bool AllowsCheckBoxVisibility { get; set; }


        /// <summary>
        /// Defines whether the grid should respect a concept of purchaseable features.
        /// This means, among other things, that a feature toggle will be show in the
        /// yellow toolbar.  Defaults to false.
        /// </summary>
        bool AllowsPurchasableFeatureVisibility { get; set; }

        /// <summary>
        /// Defines whether the user can create new items on the fly
        /// from this lookup.  Defaults to false.
        /// </summary>
        bool AllowNewItems { get; set; }

        /// <summary>
        /// The text entered in the lookup box.
        /// </summary>
        string LookupText { get; set; }

        /// <summary>
        /// Hide the expression editor button on the main listview.
        /// </summary>
        bool HideExpressionEditor { get; set; }
        #endregion

        #region Events
        /// <summary>
        /// Standard EventHandler pattern; handlers receive LookupCompleteEventArgs.
        /// </summary>
        event EventHandler<LookupCompleteEventArgs> LookupComplete;
        #endregion

		#region Methods

		bool AutoSelectionEnabled { get; set; }
        void LookupEntity();
        SingleRegionContext RegionContextOverride { get; set; }
        #endregion

        #region Commands

        /// <summary>
        /// SelectNoneCommand relates to AllowsNoneSelection, and NewItemCommand to AllowNewItems,
        /// according to the comments on those flags.
        /// </summary>
        ICommand SelectItemCommand { get; }
        ICommand RefreshItemsCommand { get; }
        ICommand NewItemCommand { get; }
        ICommand SelectNoneCommand { get; }
        ICommand ApplyFilterCommand { get;  }

        #endregion

        string ValidationInfoString { get; }

        #region Additional

        /// <summary>
        /// Separate from LookupComplete, so a handler that must react to both needs to subscribe to
        /// each.
        /// </summary>
        event EventHandler Refreshed;

        #endregion

    }
}
