/*
 * An entity lookup control specialised for regions. On first initialisation it creates the region
 * lookup view through the service locator, attaches lookup-complete, popup and unload handlers,
 * and copies its settings to the view model. When the popup opens, it pushes refresh and
 * all-selection flags, targeted regions or the business unit, and the current selection into the
 * region view model before running the lookup. Typed lookups reset the filter and search within
 * BusinessUnit. They select the match directly when exactly one non-parent region is found, and
 * show the popup otherwise.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    public class RegionLookupControl : EntityLookupControl
    {
        #region Constructors ---------------------------------------------------------------------

        public RegionLookupControl()
        {
            // Tells the base lookup control to work with regions.
            EntityType = typeof(Common.Core.Models.Region);
        } //End ctor.

        #endregion

        #region Properties -----------------------------------------------------------------------

        /// <summary>
        /// Copied to the view model's EnableAll each time the popup opens. It defaults to false.
        /// </summary>
        public static readonly DependencyProperty EnableAllSelectionProperty =
            DependencyProperty.Register("EnableAllSelection", typeof(bool), typeof(System.Windows.Controls.Control), new UIPropertyMetadata());
        public bool EnableAllSelection
        {
            get { return (bool)GetValue(EnableAllSelectionProperty); }
            set { SetValue(EnableAllSelectionProperty, value); }
        }

        /// <summary>
        /// Copied to the view model's AllowRefresh each time the popup opens.
        /// </summary>
        public static readonly DependencyProperty AllowRefreshProperty =
            DependencyProperty.Register("AllowRefresh", typeof(bool), typeof(System.Windows.Controls.Control), new UIPropertyMetadata());
        public bool AllowRefresh
        {
            get { return (bool)GetValue(AllowRefreshProperty); }
            set { SetValue(AllowRefreshProperty, value); }
        }

        /// <summary>
        /// Binds two-way and updates its source as soon as it changes. Typed lookups always use it,
        /// and the popup uses it when there are no targeted regions.
        /// </summary>
        public static readonly DependencyProperty BusinessUnitProperty =
            DependencyProperty.Register("BusinessUnit", typeof(BusinessUnit), typeof(RegionLookupControl), new FrameworkPropertyMetadata
            {
                BindsTwoWayByDefault = true,
                DefaultUpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged
            });
        public BusinessUnit BusinessUnit
        {
            get { return (BusinessUnit)GetValue(BusinessUnitProperty); }
            set { SetValue(BusinessUnitProperty, value); }
        }

        /// <summary>
        /// When this list is non-empty, the popup passes it to the view model and takes the
        /// business unit from the first region instead of from BusinessUnit.
        /// </summary>
        public static DependencyProperty TargetedRegionsProperty =
            DependencyProperty.Register("TargetedRegions", typeof(List<Region>), typeof(RegionLookupControl), new FrameworkPropertyMetadata
            {
                BindsTwoWayByDefault = true,
                DefaultUpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged
            });

        public List<Region> TargetedRegions
        {
            get { return (List<Region>)GetValue(TargetedRegionsProperty); }
            set { SetValue(TargetedRegionsProperty, value); }
        }
        #endregion

        #region Methods --------------------------------------------------------------------------

        protected override void InitializeForEntityType<T>()
        {
            // The view is created and wired only once, so later calls do not attach the handlers a
            // second time.
            if (_entityLookupView == null)
            {
                _entityLookupView = ServiceLocator.Current.GetInstance<IEntityLookupView<T>>("RegionLookupView") as System.Windows.Controls.Control;

                var viewController = (IEntityLookupView<T>)_entityLookupView;
                viewController.ViewModel.LookupComplete += ViewModel_LookupComplete<T>;
                PopupOpened += EntityLookupControl_PopupOpened<T>;
                Unloaded += EntityLookupControl_Unloaded;
                viewController.InstanceID = InstanceID;
                viewController.ViewModel.AllowsNoneSelection = AllowsNoneSelection;
                viewController.ViewModel.AllowNewItems = AllowNewItems;
                viewController.ViewModel.RegionContextOverride = RegionContextOverride;
                viewController.ViewModel.HideExpressionEditor = HideExpressionEditor;
                viewController.ViewModel.ListViewModel.PageSize = PageSize;
                // Whether the text can be typed into follows AllowTypeAhead.
                IsTextEditable = AllowTypeAhead;
            }

            var entityView = _entityLookupView as EntityLookupView<T>;

            // This check runs on every call, not only the first one. Status registration and list
            // initialisation repeat whenever the list view model shows progress.
            if (entityView != null && entityView.ViewModel.ListViewModel != null && entityView.ViewModel.ListViewModel.ShowProgress)
            {
                entityView.RegisterWithStatusService();
                var regionLookupVm = entityView.ViewModel as Presentation.ViewModels.RegionLookupViewModel;

                if (regionLookupVm != null)
                {
                    regionLookupVm.InitializeListViewModel();
                }
            }
        }

        /// <summary>
        /// The current selection is set before the lookup and again on the region selector
        /// afterwards. Auto-selection is switched off so that the lookup does not pick a region by
        /// itself.
        /// </summary>
        protected override void EntityLookupControl_PopupOpened<T>(object sender, RoutedEventArgs e)
        {
            var regionLookupView = _entityLookupView as RegionLookupView;

            if (regionLookupView != null)
            {
                var viewModel = regionLookupView.ViewModel as Presentation.ViewModels.RegionLookupViewModel;

                if (viewModel != null)
                {
                    viewModel.AllowRefresh = AllowRefresh;
                    viewModel.EnableAll = EnableAllSelection;
                    if (TargetedRegions != null && TargetedRegions.Any())
                    {
                        viewModel.TargetedRegions = TargetedRegions;
                        // Calling First is safe here because Any has just confirmed the list has
                        // at least one region.
                        viewModel.SelectedBusinessUnit = TargetedRegions.First().BusinessUnit;
                    }
                    else
                    {
                        viewModel.SelectedBusinessUnit = BusinessUnit;
                    }

                    if (SelectedValue != null)
                    {
                        regionLookupView.ViewModel.SelectedItem = SelectedValue as Region;
                    }
                    viewModel.AutoSelectionEnabled = false;
                    viewModel.LookupEntity();

                    if (SelectedValue != null)
                    {
                        viewModel.RegionSelectorViewModel.SelectedRegion = SelectedValue as Region;
                    }

                }
            }
        }

        protected override void SetLookupText<T>(string newText, bool initializing)
        {
            // Before the view exists nothing is done, and the base text handling is skipped as
            // well.
            if (_entityLookupView == null)
            {
                return;
            }

            var regionLookupView = _entityLookupView as RegionLookupView;

            if (regionLookupView != null)
            {
                var viewModel = regionLookupView.ViewModel as Presentation.ViewModels.RegionLookupViewModel;

                if (viewModel != null)
                {
                    // The previous filter expression is cleared before the base class applies the
                    // new text.
                    viewModel.ClearFilterExpression();
                }
            }

            base.SetLookupText<T>(newText, initializing);
        }

        protected override void LookupEntity<T>(bool selectWhenFound)
        {
            var regionLookupView = _entityLookupView as RegionLookupView;

            if (regionLookupView != null)
            {
                var viewModel = regionLookupView.ViewModel as Presentation.ViewModels.RegionLookupViewModel;

                if (viewModel != null)
                {
                    // The filter is reset and the search is limited to the current BusinessUnit.
                    // selectWhenFound decides whether the view model may auto-select a result.
                    viewModel.ResetFilter();
                    viewModel.SelectedBusinessUnit = BusinessUnit;
                    viewModel.AutoSelectionEnabled = selectWhenFound;
                    viewModel.LookupEntity();

                    // When there is no filtered result, the popup opens only if the lookup came
                    // from the Enter key.
                    if (viewModel.FilteredRegions == null)
                    {
                        if (LookupInvokedByEnterKey)
                        {
                            ShowPopup();
                        }
                        return;
                    }

                    // Parent regions are ignored. For example, filtered regions [parent A, child
                    // B] select B without a popup, while [B, C], or only parents, open the popup.
                    if (viewModel.FilteredRegions.Where(r=> !r.IsParentRegion).Count() == 1)
                    {
                        viewModel.SelectRegion(viewModel.FilteredRegions.First(r => !r.IsParentRegion));
                        LookupInvokedByEnterKey = false;
                        viewModel.ResetFilter();
                        return;
                    }

                    ShowPopup();
                }
            }
        }

        #endregion Methods
    } //End class.
} //End namespace.
