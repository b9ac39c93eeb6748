/*
 * Draws a list of ServiceWindowDetail items side by side. When the DataContext changes,
 * ServiceWindows is bound to its Value property. Each new list then replaces the whole content
 * with one ServiceWindowDetailRenderer per item, laid out in a horizontal StackPanel inside a
 * GridCellScrollViewer.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    public class ServiceWindowsRenderer : UserControl, IServiceWindowsRenderer
    {
        #region Fields

        /// <summary>
        /// The callback runs only when the property gets a new value, so adding to or removing from
        /// the same List instance does not redraw.
        /// </summary>
        public static readonly DependencyProperty ServiceWindowsProperty =
            DependencyProperty.Register("ServiceWindows", typeof(List<ServiceWindowDetail>), typeof(ServiceWindowsRenderer),
            new PropertyMetadata(ServiceWindowsPropertyChanged));

        #endregion
        #region Constructors

        public ServiceWindowsRenderer()
        {
            DataContextChanged += DataContextChangedHandler;
        }

        #endregion
        #region Properties

        public List<ServiceWindowDetail> ServiceWindows
        {
            get
            {
                return (List<ServiceWindowDetail>)GetValue(ServiceWindowsProperty);
            }
            set
            {
                SetValue(ServiceWindowsProperty, value);
            }
        }

        #endregion
        #region Non-event based

        /// <summary>
        /// The binding source is the DataContext object at this moment, and each change replaces
        /// the previous binding with a new one on that object's Value.
        /// </summary>
        private void DataContextChangedHandler(object sender, DependencyPropertyChangedEventArgs e)
        {
            var windowsBinding = new Binding { Source = DataContext, Path = new PropertyPath("Value") };
            SetBinding(ServiceWindowsProperty, windowsBinding);
        }

        private static void ServiceWindowsPropertyChanged(DependencyObject hostControl, DependencyPropertyChangedEventArgs e)
        {
            var serviceWindows = e.NewValue as List<ServiceWindowDetail>;
            var hostRenderer = hostControl as ServiceWindowsRenderer;

            // A null value, or one that is not a List<ServiceWindowDetail>, leaves the previous
            // content in place; an empty list gives an empty panel.
            if (null != serviceWindows && null != hostRenderer)
            {
                var scroller = new GridCellScrollViewer();
                var itemPanel = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(0.0) };

                foreach (var window in serviceWindows)
                {
                    var renderer = new ServiceWindowDetailRenderer { DataContext = window };

                    itemPanel.Children.Add(renderer);
                }

                // Three windows go into ScrollContent; one or zero go into plain Content.
                if (serviceWindows.Count > 1)
                {
                    scroller.ScrollContent = itemPanel;
                }
                else
                {
                    scroller.Content = itemPanel;
                }

                hostRenderer.Content = scroller;
                hostRenderer.Margin = new Thickness(2.0, 0.0, 2.0, 0.0);
            }
        }

        #endregion
    }
}
