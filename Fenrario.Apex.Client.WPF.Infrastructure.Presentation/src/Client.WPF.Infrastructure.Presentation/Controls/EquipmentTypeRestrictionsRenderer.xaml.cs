/*
 * Renders an equipment type restriction as a row that holds the restriction's display rule text
 * and one domain entity renderer for each equipment type. When the data context changes, the
 * Restriction property is bound to the context's Value path through a queued dispatcher call.
 * Every new Restriction value rebuilds the whole content through the static change callback. When
 * the control sits inside a grid cell editor, the column's data context decides whether the entity
 * renderers allow editing, and each item is marked as shared or deleted.
 */
using System;
using System.Windows;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    public class EquipmentTypeRestrictionsRenderer : System.Windows.Controls.UserControl, IEquipmentTypeRestrictionsRenderer
    {
        public EquipmentTypeRestrictionsRenderer()
        {
            DataContextChanged += EquipmentTypeRestrictionsRenderer_DataContextChanged;
        }

        /// <summary>
        /// The change callback runs for every new value, including null, and replaces or clears
        /// Content each time.
        /// </summary>
        public static readonly DependencyProperty RestrictionProperty =
            DependencyProperty.Register("Restriction", typeof(EquipmentTypeRestriction), typeof(EquipmentTypeRestrictionsRenderer), new PropertyMetadata(RestrictionPropertyChanged));

        public EquipmentTypeRestriction Restriction
        {
            get { return (EquipmentTypeRestriction)GetValue(RestrictionProperty); }
            set { SetValue(RestrictionProperty, value); }
        }

        private void EquipmentTypeRestrictionsRenderer_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A null data context leaves any earlier binding and content in place.
            if (DataContext == null)
                return;

            // The binding is created in a queued dispatcher action, so DataContext is read when
            // that action runs, not when the event fires.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                var binding = new System.Windows.Data.Binding
                {
                    Source = DataContext,
                    Path = new PropertyPath("Value")
                };
                SetBinding(RestrictionProperty, binding);
            }));
        }

        private static void RestrictionPropertyChanged(DependencyObject hostControl, DependencyPropertyChangedEventArgs e)
        {
            var restriction = e.NewValue as EquipmentTypeRestriction;
            var renderer = hostControl as EquipmentTypeRestrictionsRenderer;
            var container = ServiceLocator.Current.GetInstance<IUnityContainer>();
            if (restriction != null && renderer != null)
            {
                var scrollViewer = new GridCellScrollViewer();
                var stackPanel = new System.Windows.Controls.StackPanel
                {
                    Orientation = System.Windows.Controls.Orientation.Horizontal,
                    Margin = new Thickness(0)
                };
                var equipmentTypeLabel = new System.Windows.Controls.TextBlock
                {
                    Text = restriction.DisplayRule,
                    VerticalAlignment = System.Windows.VerticalAlignment.Center,
                    Margin = new Thickness(2, 0, 2, 0)
                };

                // Each equipment type gets its own view model from the container, so no renderer
                // shares an entity with another.
                foreach (var item in restriction.EquipmentTypes)
                {
                    var viewModel = container.Resolve<IDomainEntityRendererViewModel<EquipmentType>>();
                    viewModel.Entity = item;
                    var domainEntityRenderer = new DomainEntityRenderer { DataContext = viewModel };
                    // TemplatedParent is a CellEditor only when the control is hosted in a grid
                    // cell. Otherwise AllowEdit, IsRegionShared and IsDeleted keep their defaults.
                    var cellEditor = renderer.TemplatedParent as CellEditor;
                    if (cellEditor != null)
                    {
                        // Pick-list columns always allow editing. Other list columns follow
                        // AllowEditOfRelatedItems, and columns of any other type leave AllowEdit
                        // unchanged.
                        if (((CellEditorBase)cellEditor).Column.DataContext is IPickListViewModel)
                        {
                            domainEntityRenderer.AllowEdit = true;
                        }
                        else
                        {
                            var listViewModel = ((CellEditorBase)cellEditor).Column.DataContext as IBaseListViewModel;
                            if (listViewModel != null)
                            {
                                domainEntityRenderer.AllowEdit = listViewModel.AllowEditOfRelatedItems;
                            }
                        }
                                    
                        // The item is flagged as shared when it was created in a region other than
                        // the current single region context.
                        domainEntityRenderer.IsRegionShared = item.CreatedInRegionEntityKey != SingleRegionContext.Current.RegionEntityKey;
                        domainEntityRenderer.IsDeleted = item.IsDeleted;
                    }


                    stackPanel.Children.Add(domainEntityRenderer);
                }

                // With several types, for example three, the label stays fixed as leading content
                // and the three renderers scroll beside it. With one or zero types, the label goes
                // first in the panel and the whole panel becomes the content.
                if (restriction.EquipmentTypes.Count > 1)
                {
                    scrollViewer.LeadingContent = equipmentTypeLabel;
                    scrollViewer.ScrollContent = stackPanel;
                }
                else
                {
                    stackPanel.Children.Insert(0, equipmentTypeLabel);
                    scrollViewer.Content = stackPanel;
                }

                renderer.Content = scrollViewer;
                renderer.Margin = new Thickness(2, 0, 2, 0);
            }
            else if (renderer != null)
            {
                // A null value, or a value that is not a restriction, empties the control.
                renderer.Content = null;
            }
        }
    }//End class.
}//End namespace.
