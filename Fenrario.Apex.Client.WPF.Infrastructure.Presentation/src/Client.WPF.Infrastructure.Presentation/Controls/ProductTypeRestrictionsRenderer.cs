/*
 * Renders a ProductTypeRestriction inside a grid cell. Assigning a DataContext binds its Value to
 * Restriction, and each new restriction rebuilds the control's Content from scratch: the rule text
 * plus one DomainEntityRenderer per product type, laid out horizontally in a GridCellScrollViewer.
 * When the control is hosted by a CellEditor, each item's edit permission comes from the column's
 * list view model, and its shared and deleted flags come from the product type.
 */
using System.Windows;
using System.Windows.Controls;
using IProductTypeRestrictionsRenderer = Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls.IProductTypeRestrictionsRenderer;
using ProductType = Fenrario.Apex.Client.Common.Core.Models.ProductType;
using ProductTypeRestriction = Fenrario.Apex.Client.Common.Core.Models.ProductTypeRestriction;
using UserControl = System.Windows.Controls.UserControl;
using IUnityContainer = Unity.IUnityContainer;
using Binding = System.Windows.Data.Binding;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    /// <summary>
    /// The product type restrictions renderer class.
    /// </summary>
    public class ProductTypeRestrictionsRenderer : UserControl,
        IProductTypeRestrictionsRenderer
    {
        #region Fields

        /// <summary>
        /// The change callback does all of the rendering, so the content is rebuilt whenever the
        /// bound value changes.
        /// </summary>
        public static readonly DependencyProperty RestrictionProperty =
            DependencyProperty.Register("Restriction", typeof(ProductTypeRestriction),
            typeof(ProductTypeRestrictionsRenderer), new PropertyMetadata(RestrictionPropertyChanged));

        #endregion

        #region Constructor

        /// <summary>
        /// Overridden constructor.
        /// </summary>
        public ProductTypeRestrictionsRenderer()
        {
            this.DataContextChanged += ProductTypeRestrictionsRenderer_DataContextChanged;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Gets or sets the restriction property.
        /// </summary >
        /// <value>The restriction property.</value>
        public ProductTypeRestriction Restriction
        {
            get { return (ProductTypeRestriction)GetValue(RestrictionProperty); }
            set { SetValue(RestrictionProperty, value); }
        }

        private void ProductTypeRestrictionsRenderer_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A null DataContext leaves the existing binding and the current content in place.
            if (this.DataContext != null)
            {
                Binding binding = new Binding
                {
                    Source = this.DataContext,
                    Path = new PropertyPath("Value")
                };

                // Setting the binding raises RestrictionPropertyChanged when the resolved Value
                // differs from the current one, which builds the content.
                SetBinding(RestrictionProperty, binding);
            }
        }

        /// <summary>
        /// A null new value or a host of another type leaves the previous Content untouched;
        /// otherwise the whole visual tree is replaced rather than updated.
        /// </summary>
        private static void RestrictionPropertyChanged(DependencyObject hostControl, DependencyPropertyChangedEventArgs e)
        {
            ProductTypeRestriction productRestriction = e.NewValue as ProductTypeRestriction;
            ProductTypeRestrictionsRenderer restrictionRenderer = hostControl as ProductTypeRestrictionsRenderer;

            IUnityContainer container = ServiceLocator.Current.GetInstance<IUnityContainer>();

            // if there's something to show (bound) used for rendering data
            if (productRestriction != null && restrictionRenderer != null)
            {
                // Use container control to handle potential scrolling
                GridCellScrollViewer scrollContainer = new GridCellScrollViewer();

                // use grid control to display items side by side
                StackPanel gridRootContainer = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(0) };

                // Where this text goes depends on how many product types there are; see the branch
                // at the end.
                TextBlock includeTextElement = new TextBlock
                {
                    Text = productRestriction.DisplayRule,
                    VerticalAlignment = VerticalAlignment.Center,
                    Margin = new Thickness(2, 0, 2, 0)
                };

                foreach (ProductType item in productRestriction.ProductTypes)
                {
                    // A fresh view model is resolved from the Unity container for each product
                    // type, so the item renderers share no view model state.
                    IDomainEntityRendererViewModel<ProductType> viewModel =
                        container.Resolve<IDomainEntityRendererViewModel<ProductType>>();
                    viewModel.Entity = item;

                    // Wrap dto in stack panel
                    DomainEntityRenderer itemInRestriction = new DomainEntityRenderer { DataContext = viewModel };

                    // Somewhat difficult because of generic type hierarchy, hence we're going through a lot of
                    // data extraction to determine if we're running a pick list
                    CellEditor cellEditorRendererDecoration = restrictionRenderer.TemplatedParent as CellEditor;

                    // Outside a cell editor, AllowEdit, IsRegionShared and IsDeleted keep the
                    // renderer's defaults.
                    if (cellEditorRendererDecoration != null)
                    {
                        // Pick-list columns always allow editing; for another base list the
                        // column's AllowEditOfRelatedItems decides; any other column context
                        // leaves AllowEdit unset.
                        if (cellEditorRendererDecoration.Column.DataContext is IPickListViewModel)
                        {
                            itemInRestriction.AllowEdit = true;
                        }
                        else if (cellEditorRendererDecoration.Column.DataContext is IBaseListViewModel)
                        {
                            itemInRestriction.AllowEdit = (
                                                              cellEditorRendererDecoration.Column.DataContext as IBaseListViewModel).
                                                              AllowEditOfRelatedItems;
                        }

                        // Marked as shared when the product type was created in a region other
                        // than the current single-region context, for example created under region
                        // key A while the current key is B.
                        itemInRestriction.IsRegionShared = !(item.CreatedInRegionEntityKey ==
                                                             SingleRegionContext.Current.RegionEntityKey);
                        itemInRestriction.IsDeleted = item.IsDeleted;
                    }

                    gridRootContainer.Children.Add(itemInRestriction);
                }

                // to prevent this container to be used as sole renderer we're using
                // some visual cues to create delimiters when accessing multiple entities
                if (productRestriction.ProductTypes.Count > 1)
                {
                    // With several product types the rule text sits in the leading slot and only
                    // the items go in the scrolling part, so three types give the text followed by
                    // three renderers.
                    scrollContainer.LeadingContent = includeTextElement;
                    scrollContainer.ScrollContent = gridRootContainer;
                }
                else
                {
                    // With one product type, or none, the text goes first in the same panel,
                    // giving the rule followed by the single item, or just the rule.
                    gridRootContainer.Children.Insert(0, includeTextElement);
                    scrollContainer.Content = gridRootContainer;
                }

                restrictionRenderer.Content = scrollContainer;
                // The 2-unit left and right margin matches the one on the rule text block.
                restrictionRenderer.Margin = new Thickness(2, 0, 2, 0);
            }
        }

        #endregion
    }
}
