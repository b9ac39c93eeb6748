/*
 * Lets the user build a path on a map by clicking points, which are handed to a
 * ShortestPathEditViewModel taken from the DataContext. The constructor wires map clicks, map-tool
 * changes and right-button releases. Map clicks feed coordinates to the view model, and a tool
 * change resets the path state and clears the collected points. A right-click opens the shared
 * context menu with new-path and complete-path commands.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.ViewModels;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Mapping.Controls;
using Fenrario.Apex.Client.WPF.Mapping.Events;
using Fenrario.Apex.Client.WPF.Mapping.MapTools;
using ShortestPathEditViewResources = Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Views.Resources.ShortestPathEditView;
using Microsoft.Practices.ServiceLocation;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Views
{
    /// <summary>
    /// Interaction logic for ShortestPathEditView.xaml
    /// </summary>
    public partial class ShortestPathEditView : BaseView
    {
        /// <summary>
        /// Resolved once from the service locator in the constructor and reused for every
        /// right-click menu.
        /// </summary>
        private IContextMenuView _contextMenuView;

        /// <summary>
        /// Initializes a new instance of the <see cref="ShortestPathEditView"/> class.
        /// </summary>
        public ShortestPathEditView()
        {
            InitializeComponent();
            
            // Handlers are attached without a design-mode check, so they are wired in the designer
            // as well.
            BaseMapView.MapClicked += BaseMapView_MapClicked;
            BaseMapView.MapToolChanged += MapToolChangedHandler;
            MouseRightButtonUp += MouseRightButtonUpHandler;

            _contextMenuView = ServiceLocator.Current.GetInstance<IContextMenuView>();
        }

        public override void Close()
        {
            BaseMapView.Close();

            base.Close();
        }

        /// <summary>
        /// Gets or sets the ViewModel.
        /// </summary>
        /// <value>The ViewModel.</value>
        public ShortestPathEditViewModel ViewModel
        {
            get
            {
                // Null when the DataContext is any other type.
                return DataContext as ShortestPathEditViewModel;
            }

            set
            {
                DataContext = value;
            }
        }

        /// <summary>
        /// Handles the MouseRightButtonUp event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Input.MouseButtonEventArgs" /> instance containing the event data.</param>
        private void MouseRightButtonUpHandler(object sender, MouseButtonEventArgs e)
        {
            // While a map tool is active, the event is left unhandled and no menu is shown.
            if (BaseMapView.MapTool != null)
            {
                return;
            }

            var contextMenuItems = new List<IContextMenuItem>();

            // Two items appear in this order, new path then complete path, and both are bound to
            // view-model commands, which decide whether each item is enabled.
            contextMenuItems.Add(
                new ContextMenuItem(
                    "NewPathItem",
                    ShortestPathEditViewResources.NewPathCaption,
                    toolTip: null,
                    ViewModel.NewPathCommand));

            contextMenuItems.Add(
                new ContextMenuItem(
                    "CompletePathItem",
                    ShortestPathEditViewResources.CompletePathCaption,
                    toolTip: null,
                    ViewModel.CompletePathCommand));

            _contextMenuView.ViewModel.ContextMenuItems = contextMenuItems;
            _contextMenuView.Show();

            // Marked handled so the release does not bubble further once the menu is open.
            e.Handled = true;
        }

        private void BaseMapView_MapClicked(object sender, MapClickedEventArgs eventArgs)
        {
            // Every map click forwards its coordinate, and any check against the current path
            // state is left to AddCoordinateToPath.
            ViewModel.AddCoordinateToPath(eventArgs.Coordinate);
        }

        /// <summary>
        /// Handles map tool changed events.
        /// </summary>
        /// <param name="e">The new map tool, or null when no tool is active.</param>
        private void MapToolChangedHandler(MapTool e)
        {
            // Any tool change, whether to a tool or back to none, abandons the current path: the
            // state goes to NoPath and the collected points are cleared.
            ViewModel.PathState = ShortestPathEditViewModel.State.NoPath;
            ViewModel.PathCollection.Clear();

            if (e != null)
            {
                // The prompt is cleared only when a tool becomes active; returning to no tool
                // leaves it as it is.
                ViewModel.UserPromptMessage = string.Empty;
            }
        }
    }
}
