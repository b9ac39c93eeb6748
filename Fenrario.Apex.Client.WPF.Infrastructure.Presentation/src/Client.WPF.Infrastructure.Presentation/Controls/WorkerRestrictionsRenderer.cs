/*
 * Shows a WorkerRestriction in a grid cell as its rule text followed by one DomainEntityRenderer
 * per worker. The control binds its Restriction property to the Value of whatever DataContext it
 * receives. A static change callback then rebuilds the whole content on every change. Edit,
 * shared-region and deleted flags are set on the worker renderers only when the control sits
 * inside a grid CellEditor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    public class WorkerRestrictionsRenderer : UserControl, IWorkerRestrictionsRenderer
    {
        /// <summary>
        /// The change callback is the only place where content is built. The default value is null,
        /// so the callback first runs when a non-null restriction arrives.
        /// </summary>
        public static readonly DependencyProperty RestrictionProperty = DependencyProperty.Register("Restriction",
            typeof(Common.Core.Models.WorkerRestriction), typeof(WorkerRestrictionsRenderer), new PropertyMetadata(RestrictionPropertyChanged));

        public WorkerRestrictionsRenderer()
        {
            // The binding is made on each DataContext change, because the source is known only
            // once the control is placed in a cell.
            DataContextChanged += WorkerRestrictionsRenderer_DataContextChanged;
        }

        #region DependencyProperties
        /// <summary>
        /// The value.
        /// </summary>
        public WorkerRestriction Restriction
        {
            get { return (WorkerRestriction)GetValue(RestrictionProperty); }
            set { SetValue(RestrictionProperty, value); }
        }
        #endregion

        private void WorkerRestrictionsRenderer_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A null DataContext leaves the existing binding and the rendered content unchanged.
            if (DataContext != null)
            {
                var binding = new Binding
                              {
                                  Source = DataContext,
                                  Path = new PropertyPath("Value")            
                              };
                SetBinding(RestrictionProperty, binding);
            }
        }
        private static void RestrictionPropertyChanged(DependencyObject hostControl, DependencyPropertyChangedEventArgs e)
        {
            WorkerRestriction restrictions = (e.NewValue as WorkerRestriction);
            WorkerRestrictionsRenderer renderer = hostControl as WorkerRestrictionsRenderer;

            IUnityContainer container = ServiceLocator.Current.GetInstance<IUnityContainer>();

            // A null restriction, or a host of another type, rebuilds nothing and keeps the
            // previous content.
            if (restrictions != null && renderer != null)
            {
                GridCellScrollViewer rendererContent = new GridCellScrollViewer();

                StackPanel stackPanel = new StackPanel
                {
                    Orientation = Orientation.Horizontal,
                    Margin = new Thickness(0)
                };
                TextBlock contentText = new TextBlock()
                                        {
                                            Text = restrictions.DisplayRule,
                                            VerticalAlignment = VerticalAlignment.Center,
                                            Margin = new Thickness(2, 0, 2, 0)
                                        };

                //Workers
                foreach (Worker worker in restrictions.Workers)
                {
                    // Each worker gets its own freshly resolved view model, which its
                    // DomainEntityRenderer disposes on unload.
                    var workerRenderer = container.Resolve<IDomainEntityRendererViewModel<Worker>>();
                    workerRenderer.Entity = worker;

                    DomainEntityRenderer contentControl = new DomainEntityRenderer
                                                          {
                                                              DataContext = workerRenderer
                                                          };

                    // Outside a CellEditor, AllowEdit, IsRegionShared and IsDeleted all stay at
                    // their defaults of false.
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
                        // A worker is marked shared when it was created in a region other than the
                        // current context's region.
                        contentControl.IsRegionShared = worker.CreatedInRegionEntityKey != SingleRegionContext.Current.RegionEntityKey;
                        contentControl.IsDeleted = worker.IsDeleted;
                    }
                    stackPanel.Children.Add(contentControl);
                }

                // With two or more workers, the rule text goes to LeadingContent and the workers
                // go to ScrollContent. With zero or one worker, the text is inserted first into
                // the same horizontal panel, which becomes plain Content.
                if (restrictions.Workers.Count > 1)
                {
                    rendererContent.LeadingContent = contentText;
                    rendererContent.ScrollContent = stackPanel;
                }
                else
                {
                    stackPanel.Children.Insert(0, contentText);
                    rendererContent.Content = stackPanel;
                }


                renderer.Content = rendererContent;
                // The margin is set only when content was rebuilt.
                renderer.Margin = new Thickness(2, 0, 2, 0);
            }
        }
    }
}
