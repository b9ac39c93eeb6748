/*
 * Renders one or many entities of type T in a grid cell as a horizontal row of
 * DomainEntityRenderer controls. On a DataContext change it binds Entities to the row's field, or
 * to that field's Items when the cell value is exactly an EntityComparableList<T>. Each change of
 * Entities then rebuilds the content in a static callback. Each entity gets a view model from
 * Unity, and inside a grid CellEditor its edit, shared-region and deleted flags are derived from
 * the column view model, region context, permissions and type rules. Region entities beyond a
 * fixed cap are collapsed into a single "+N" text with a tooltip.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using DevExpress.Data;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Base.SystemExtensions;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using DomainEntityRendererResources = Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls.Resources.DomainEntityRenderer;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    public class DomainEntitiesRenderer<T> : UserControl, IDomainEntitiesRenderer<T> where T : DomainEntity
    {
        /// <summary>
        /// Caps how many Region entities get their own renderer. With 13 regions, 10 renderers are
        /// shown and the other 3 become one "(+3 …)" text whose tooltip lists three "Identifier -
        /// Description" lines.
        /// </summary>
        private const int MaxNumberOfRegionsToRender = 10;

        /// <summary>
        /// The callback is the only place content is built, and the default value is null.
        /// </summary>
        public static readonly DependencyProperty EntitiesProperty = DependencyProperty.Register("EntitiesProperty",
            typeof(object), typeof(DomainEntitiesRenderer<T>), new PropertyMetadata(DomainEntitiesPropertyChanged));

        public DomainEntitiesRenderer()
        {
            DataContextChanged += DomainEntitiesRenderer_DataContextChanged;
        }

        public object Entities
        {
            get { return GetValue(EntitiesProperty); }
            set { SetValue(EntitiesProperty, value); }
        }

        private void DomainEntitiesRenderer_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DataContext != null)
            {
                // The DataContext is expected to be DevExpress grid cell data, whose column field
                // name points at the row property to render.
                EditGridCellData dataContext = DataContext as EditGridCellData;
                string fieldName = dataContext.Column.FieldName;
                // Trailing display suffixes are stripped so that the binding targets the entity
                // itself. For example, "Owner.Identifier" becomes "Owner". Both checks run in
                // order, so "Owner.Description.Identifier" also ends as "Owner".
                if (fieldName.EndsWith(".Identifier"))
                    fieldName = fieldName.Remove(fieldName.LastIndexOf(".Identifier"));
                if (fieldName.EndsWith(".Description"))
                    fieldName = fieldName.Remove(fieldName.LastIndexOf(".Description"));

                Binding binding;
                // The type test is exact, so a subclass of EntityComparableList<T> binds to the
                // field itself rather than to its Items.
                if (dataContext == null || dataContext.Value == null || dataContext.Value.GetType() != typeof(EntityComparableList<T>))
                {
                    binding = new Binding
                              {
                                  Source = DataContext,
                                  Path = new PropertyPath(string.Format("RowData.Row.{0}", fieldName))
                              };
                    SetBinding(EntitiesProperty, binding);
                }
                else
                {
                    binding = new Binding
                              {
                                  Source = DataContext,
                                  Path = new PropertyPath(string.Format("RowData.Row.{0}.Items", fieldName))
                              };
                    SetBinding(EntitiesProperty, binding);
                }
            }
        }
        private static void DomainEntitiesPropertyChanged(DependencyObject hostControl, DependencyPropertyChangedEventArgs e)
        {
            List<T> entityList = new List<T>();
            // An IEnumerable<T> contributes all of its items. Any other value, including null or a
            // non-T object, adds one null entry. That entry is skipped when rendering but still
            // counts in entityList.Count.
            if (e.NewValue is IEnumerable<T>)
                entityList.AddRange(e.NewValue as IEnumerable<T>);
            else
                entityList.Add(e.NewValue as T);

            DomainEntitiesRenderer<T> renderer = hostControl as DomainEntitiesRenderer<T>;

            IUnityContainer container = ServiceLocator.Current.GetInstance<IUnityContainer>();

            if (entityList != null && renderer != null)
            {
                StackPanel rendererContent = new StackPanel
                                             {
                                                 Orientation = Orientation.Vertical,
                                                 Margin = new Thickness(0),
                                                 VerticalAlignment = VerticalAlignment.Center
                                             };

                StackPanel stackPanel = new StackPanel
                {
                    Orientation = Orientation.Horizontal,
                    Margin = new Thickness(0)
                };

                // Collects the text of regions past the cap, in list order, for the overflow
                // tooltip.
                List<string> regionIdentifiers = new List<string>();
                int regionCount = 0;
                foreach (T domainEntity in entityList)
                {
                    if (domainEntity != null)
                    {
                        // The view model is resolved before the cap check, so overflowed regions
                        // resolve one too.
                        var entityRenderer = container.Resolve<IDomainEntityRendererViewModel<T>>();
                        entityRenderer.Entity = domainEntity;
                        // Only entities whose runtime type is Region count toward the cap, across
                        // the whole list.
                        Region region = domainEntity as Region;
                        if (region != null)
                        {
                            if (regionCount >= MaxNumberOfRegionsToRender)
                            {
                                regionIdentifiers.Add(region.Identifier + " - " + region.Description);
                                continue;
                            }
                            regionCount++;
                        }

                        DomainEntityRenderer contentControl = new DomainEntityRenderer
                                                              {
                                                                  DataContext = entityRenderer
                                                              };

                        // Outside a CellEditor, every flag keeps its default of false.
                        CellEditor cellEditor = renderer.TemplatedParent as CellEditor;
                        if (cellEditor != null)
                        {
                            if (cellEditor.Column.DataContext is IPickListViewModel)
                            {
                                contentControl.AllowEdit = true;
                            }
                            else
                            {
                                var viewModel = cellEditor.Column.DataContext as IBaseListViewModel;
                                if (viewModel != null)
                                {
                                    contentControl.AllowEdit = viewModel.AllowEditOfRelatedItems;
                                }
                            }
                            // IsDeleted is reset here and can be set again only inside the
                            // AllowEdit branch below.
                            contentControl.IsDeleted = false;
                            VisibleInMultipleRegionsAggregateRootEntity visibleInMultipleRegionsEntity = domainEntity as VisibleInMultipleRegionsAggregateRootEntity;
                            // IsRegionShared is set regardless of AllowEdit: the entity was
                            // created in another region and T is neither Location nor
                            // BaseMobileDevice, nor a subclass of either.
                            if (visibleInMultipleRegionsEntity != null && visibleInMultipleRegionsEntity.CreatedInRegionEntityKey != SingleRegionContext.Current.RegionEntityKey
                                && !typeof (T).IsSameOrSubclass(typeof (Location))
                                && !typeof (T).IsSameOrSubclass(typeof (BaseMobileDevice)))
                            {
                                contentControl.IsRegionShared = true;
                            }

                            // The region-visibility check runs first and may only keep AllowEdit
                            // true. Every later rule can only turn it off.
                            if (contentControl.AllowEdit)
                            {
                                if (visibleInMultipleRegionsEntity != null)
                                {
                                    contentControl.AllowEdit =
                                        visibleInMultipleRegionsEntity.IsVisibleInRegion(SingleRegionContext.Current.Region);
                                }

                                if (!UserPermissions.Current.IsAdmin)
                                    if (typeof (T) == typeof (User) || typeof (T) == typeof (UserGroup) || typeof (T) == typeof(Role))
                                        contentControl.AllowEdit = false;

                                // DailyPass entities stay editable only when routing is available.
                                if (!UserPermissions.HasRouting && typeof(T) == typeof(DailyPass))
                                    contentControl.AllowEdit = false;

                                // IsDeleted is looked up by name on T, not on the runtime type,
                                // and it is cast to bool.
                                if (typeof(T).GetProperty("IsDeleted") != null && (bool)typeof(T).GetProperty("IsDeleted").GetValue(domainEntity, null))
                                    contentControl.IsDeleted = true;

                                if (typeof(T) == typeof(EquipmentManufacturer))
                                {
                                    contentControl.AllowEdit = false;
                                }

                                // A Region whose DoNoAllowEditOnGrid property is true stays
                                // read-only.
                                if (typeof(T) == typeof(Region) && typeof(T).GetProperty("DoNoAllowEditOnGrid") != null && (bool)typeof(T).GetProperty("DoNoAllowEditOnGrid").GetValue(domainEntity, null))
                                    contentControl.AllowEdit = false;
                            }

                        }
                        stackPanel.Children.Add(contentControl);
                    }
                }
                if (regionIdentifiers.Any())
                {
                    // The text reads "(+N …)", with N being the number of overflowed regions, and
                    // the tooltip lists them one per line.
                    TextBlockWithToolTipRendererData textBlockWithToolTipRendererSource = new TextBlockWithToolTipRendererData
                                                                                          {
                                                                                              Text = string.Format("(+{0} {1})", regionIdentifiers.Count, DomainEntityRendererResources.RegionVisibilityDisplayText),
                                                                                              Tooltip = string.Join(System.Environment.NewLine, regionIdentifiers)
                                                                                          };
                    TextBlockWithToolTipRenderer textBlockWithToolTipRenderer = new TextBlockWithToolTipRenderer
                                                                                {
                                                                                    DataContext = textBlockWithToolTipRendererSource
                                                                                };
                    stackPanel.Children.Add(textBlockWithToolTipRenderer);
                }
                rendererContent.Children.Add(stackPanel);
                // The count includes null entries and overflowed regions. So, for example, a
                // single null value renders an empty panel without the scroll viewer.
                if (entityList.Count > 1)
                {
                    GridCellScrollViewer gridSizieChanger = new GridCellScrollViewer();
                    gridSizieChanger.ScrollContent = rendererContent;
                    renderer.Content = gridSizieChanger;
                }
                else
                {
                    renderer.Content = rendererContent;
                }
            }
            // The margin is applied even when no content was rebuilt.
            renderer.Margin = new Thickness(2, 0, 2, 0);
        }
    }
}
