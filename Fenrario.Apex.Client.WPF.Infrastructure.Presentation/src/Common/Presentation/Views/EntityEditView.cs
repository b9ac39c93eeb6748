/*
 * Builds the edit window for an entity of type T by wrapping a supplied standard view in an
 * EntityEditContentView and copying its sizing and help settings. When the view model exposes
 * custom-property or visible-in-regions view models, those views become extra tabs. The tabs go
 * either on the standard view's own tab control or on one arranged by the content view, and the
 * window becomes resizable. The resulting tab control is exposed for tab selection, and closing is
 * forwarded to the hosted view.
 */
using System.Windows;
using DevExpress.Xpf.Core;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    /// <summary>
    /// Displays a standard view for creating and updating an entity model.
    /// </summary>
    public class EntityEditView<T>
        : BaseEntityView, IEntityView<T>, ITabbed
        where T : DomainEntity
    {
        private IUnityContainer _container;

        public EntityEditView(
            IUnityContainer container,
            IStandardEntityView<T> standardView,
            IEntityViewModel<T> viewModel)
        {
            _container = container;
            // The view model must be set before SetupContentView, because AddAsContent reads
            // ViewModel through the DataContext to decide which extra tabs to build.
            ViewModel = viewModel;
            SetupContentView(standardView);
        }

        private void SetupContentView(IStandardEntityView<T> standardView)
        {
            // These values come from the standard view but are replaced with manual, resizable
            // sizing when either extra view model exists.
            SizeToContentMode = standardView.SizeToContentMode;
            IsResizingAllowed = standardView.IsResizingAllowed;
            DefaultSize = standardView.DefaultSize;
            AddAsContent(standardView);
            // The help identifier is carried over only when the standard view derives from
            // BaseView.
            if (standardView is BaseView)
            {
                HelpIdentifier = (standardView as BaseView).HelpIdentifier;
            }
        }

        /// <summary>
        /// Adds the standardView as a tab item of the parent view
        /// </summary>
        private void AddAsContent(IStandardEntityView<T> standardView)
        {
            // The primary region control is visible only when T derives from
            // VisibleInMultipleRegionsAggregateRootEntity.
            var entityEditContentView = new EntityEditContentView
            {
                IsStandardDescribableEntity = standardView.IsStandardDescribable,
                IsIdentifierVisible = standardView.IsIdentifierVisible,
                IsPrimaryRegionVisible =
                    typeof (VisibleInMultipleRegionsAggregateRootEntity).IsAssignableFrom(typeof (T))
            };
            if (!string.IsNullOrEmpty(standardView.IdentifierCaption))
            {
                entityEditContentView.IdentifierCaption = standardView.IdentifierCaption;
            }

            //special for entity models
            //Add Custom Properties and Visible In Regions Views
            //IF:
            //1. User has permission to edit the Custom Property and Visible In Regions Information
            //2. view supports tabbing            
            if (ViewModel.EntityCustomPropertiesViewModel != null ||
                ViewModel.VisibleInRegionsViewModel != null)
            {
                //custom properties and visible in regions have their own view models/views and therefore aren't handled
                //through the EntityViewModel<T> and IStandardEntityView<T> mediums
                EntityCustomPropertiesView customPropertiesView = null;
                VisibleInRegionsEditView visibleInRegionsView = null;
                if (ViewModel.EntityCustomPropertiesViewModel != null)
                {
                    // The custom properties view is created whenever its view model exists, but it
                    // is enabled only when the custom properties feature has been purchased.
                    customPropertiesView = new EntityCustomPropertiesView
                    {
                        IsEnabled = PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.CustomProperties)
                    };
                    // A tabbed standard view keeps its own tab control. The new tab is appended to
                    // it, the standard view is placed alone, and its tab control becomes this
                    // view's TabControl.
                    var standardViewTabbed = standardView as ITabbed;
                    if (standardViewTabbed != null)
                    {
                        var customPropertiesTab = new DXTabItem
                        {
                            Header = ProjectResources.CustomPropertiesTitle,
                            Content = customPropertiesView
                        };
                        if (standardViewTabbed.TabControl != null)
                        {
                            standardViewTabbed.TabControl.Items.Add(customPropertiesTab);
                        }
                        entityEditContentView.SetContent(standardViewTabbed as FrameworkElement, null, null);
                        TabControl = standardViewTabbed.TabControl;
                    }
                }
                // Unlike custom properties, this view is created only when the feature has also
                // been purchased; otherwise it stays null and no tab is added.
                if (ViewModel.VisibleInRegionsViewModel != null &&
                    PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.VisibleInMultipleRegions))
                {
                    visibleInRegionsView = new VisibleInRegionsEditView
                    {
                        IsEnabled = true
                    };
                    var standardViewTabbed = standardView as ITabbed;
                    if (standardViewTabbed != null)
                    {
                        var visibleInRegionsTab = new DXTabItem
                        {
                            Header = ProjectResources.VisibleInRegionsTitle,
                            Content = visibleInRegionsView
                        };
                        if (standardViewTabbed.TabControl != null)
                        {
                            standardViewTabbed.TabControl.Items.Add(visibleInRegionsTab);
                        }

                        entityEditContentView.SetContent(standardViewTabbed as FrameworkElement, null, null);
                        TabControl = standardViewTabbed.TabControl;
                    }
                }
                // TabControl is still null when the standard view is not ITabbed or its TabControl
                // is null. For example, a tabbed standard view without a tab control sets
                // TabControl to null above. This branch then replaces that earlier content with
                // the content view's own tabs.
                if (TabControl == null)
                {
                    // When the view model hides standard properties, only the extra views are
                    // placed, and the standard view is left out.
                    if (ViewModel.ShowStandardPropertiesTab)
                    {
                        entityEditContentView.SetContent(standardView as FrameworkElement, visibleInRegionsView,
                            customPropertiesView);
                    }
                    else
                    {
                        entityEditContentView.SetContent(null, visibleInRegionsView,
                            customPropertiesView);
                    }
                    TabControl = entityEditContentView.tabControl;
                }
                // Whenever either extra view model exists, the sizing copied from the standard
                // view is replaced by manual, resizable sizing.
                IsResizingAllowed = true;
                SizeToContentMode = SizeToContent.Manual;
            }
            else
            {
                //just use the standard single-content holder
                entityEditContentView.SetContent(standardView as FrameworkElement, null, null);
            }
            // Content is always an EntityEditContentView once construction ends, which
            // SelectDefaultTab and Close depend on.
            Content = entityEditContentView;
        }

        private bool ShowPrimaryRegionControl()
        {
            if (typeof(T) == typeof(EquipmentMaintenancePlan) || typeof(T) == typeof(ComplianceAlert))
            {
                return false;
            }
            return typeof(VisibleInMultipleRegionsAggregateRootEntity).IsAssignableFrom(typeof(T));
        }

        public IEntityViewModel<T> ViewModel
        {
            get { return DataContext as IEntityViewModel<T>; }
            set { DataContext = value; }
        }

        public void SelectDefaultTab()
        {
            (Content as EntityEditContentView).SetDefaultTab();
        }

        /// <summary>
        /// Stays null when neither extra view model exists; otherwise it is taken from the standard
        /// view's tab control or from the content view's.
        /// </summary>
        public DXTabControl TabControl { get; private set; }

        public override void Close()
        {
            // The hosted standard view is closed first when it implements ICloseableView, and then
            // the base close runs.
            var contentView = Content as EntityEditContentView;
            if (contentView != null)
            {
                var closeableView = contentView.ContentPlaceHolder.Content as ICloseableView;
                if (closeableView != null)
                {
                    closeableView.Close();
                }
            }
            base.Close();
        }
    }
}
