using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls
{
    /// <summary>
    /// Renders the compartment contents of a route.
    /// </summary>
    public class RouteCompartmentContentsRenderer : UserControl, IRouteCompartmentContentsRenderer
    {
        #region Fields

        // Using a DependencyProperty as the backing store for RouteCompartmentContentsData.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty RouteCompartmentContentsProperty =
            DependencyProperty.Register("RouteCompartmentContents", typeof(RouteCompartmentContentsData), typeof(RouteCompartmentContentsRenderer),
                new PropertyMetadata(RouteCompartmentContentsChanged));
        #endregion

        #region Public Properties

        /// <summary>
        ///     Gets or sets the route compartment container contents.
        /// </summary>
        /// <remarks>
        ///     Holds a container with compartment contents per line item service times and actual quantities served.
        ///     The list is ordered by section number.
        /// </remarks>
        public RouteCompartmentContentsData RouteCompartmentContents
        {
            // Reads the value last set directly or supplied by the binding created whenever the
            // data context changes.
            get { return (RouteCompartmentContentsData)GetValue(RouteCompartmentContentsProperty); }
            set { SetValue(RouteCompartmentContentsProperty, value); }
        }
        #endregion

        #region Constructor

        /// <summary>
        ///     Constructs a <see cref="RouteCompartmentContentsRenderer"/> object.
        /// </summary>
        public RouteCompartmentContentsRenderer()
        {
            // The binding is rebuilt on every data context change because its Source is fixed to
            // one object.
            DataContextChanged += RouteCompartmentContentsRenderer_DataContextChanged;
        }
        #endregion
        #region Event Handlers

        // If the data context changes to the RendererData object, set the RouteCompartmentContents property 
        void RouteCompartmentContentsRenderer_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A null data context leaves the existing binding and the rendered content in place.
            if (DataContext != null)
            {
                // Reads the "Value" property of the current data context. The binding's Source is
                // this specific object, so a later context change needs the new binding created
                // here.
                var routeCompartmentContentBinding = new Binding { Source = DataContext, Path = new PropertyPath("Value") };
                SetBinding(RouteCompartmentContentsProperty, routeCompartmentContentBinding);
            }
        }
        #endregion

        // PropertyChangedCallback DP
        static void RouteCompartmentContentsChanged(DependencyObject hostControl, DependencyPropertyChangedEventArgs e)
        {
            // Both casts yield null for other types, and nothing is rendered then. Any earlier
            // Content stays as it was.
            var routeCompartment = e.NewValue as RouteCompartmentContentsData;
            var renderer = hostControl as RouteCompartmentContentsRenderer;

            // Load services and binders.
            IUnityContainer container = ServiceLocator.Current.GetInstance<IUnityContainer>();

            if (routeCompartment != null && renderer != null)
            {
                var scrollViewer = new GridCellScrollViewer();
                var emptyHolder = new StackPanel
                { Orientation = Orientation.Horizontal, Margin = new Thickness(0) };

                // Adds one child renderer per compartment, laid out left to right in list order.
                foreach (var compartmentContents in routeCompartment.RouteCompartmentData)
                {
                    var compartmentContentsRenderer = new CompartmentContentsRenderer { DataContext = compartmentContents };
                    emptyHolder.Children.Add(compartmentContentsRenderer);

                }
                // ScrollContent is used only when there is more than one compartment. An empty or
                // single-entry list goes into Content instead.
                if (routeCompartment.RouteCompartmentData.Count > 1) {
                    scrollViewer.ScrollContent = emptyHolder;
                }                
                else
                {
                    scrollViewer.Content = emptyHolder; 
                }

                // Content is replaced on every value change, so child renderers from the previous
                // value are discarded.
                renderer.Content = scrollViewer;
                renderer.Margin = new Thickness(2, 0, 2, 0);
            }
        }
    }
}
