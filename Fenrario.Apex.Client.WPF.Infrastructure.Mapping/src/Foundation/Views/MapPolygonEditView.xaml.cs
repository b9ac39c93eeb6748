/*
 * Lets the user draw a new polygon on a map or reshape an existing one, keeping two map layers in
 * step with a MapPolygonEditViewModel taken from the DataContext. The constructor wires mouse and
 * map-tool events, builds one area style shared by the draw and edit layers, and creates the
 * complete and validate commands. On Loaded the view subscribes to the view model's
 * PropertyChanged and replays a Mode change. From then on the view model's Mode decides which
 * layer is active, a left-button release on the map triggers validation, and a right-button
 * release opens a context menu of polygon actions.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.ViewModels;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using MapPolygonEditViewResources = Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Views.Resources.MapPolygonEditView;
using Fenrario.Apex.Client.WPF.Mapping.Controls;
using Fenrario.Apex.Client.WPF.Mapping.Extensions;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapTools;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using ThinkGeo.MapSuite.Core;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using System.ComponentModel;
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using System.Collections.Generic;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Views
{
    /// <summary>
    /// Interaction logic for MapPolygonEditView.xaml
    /// </summary>
    public partial class MapPolygonEditView : BaseView
    {
        /// <summary>
        /// Both commands are created in the constructor only outside design mode, so they stay null
        /// in the designer. The complete command is offered in the right-click menu, and the
        /// validate command runs after each left-button release on the map.
        /// </summary>
        public ICommand _completePolygonCommand;
        public ICommand _validatePolygonCommand;
        private IContextMenuView _contextMenuView;
        /// <summary>
        /// One style instance is added to both the edit and draw layers, so resetting or
        /// recolouring it changes both layers at once.
        /// </summary>
        private StaticAreaStyle _polygonStyle;

        /// <summary>
        /// When set to a collection, that collection receives the edit and draw layers and becomes
        /// the map's layer list; see OnAdditionalMapLayersChanged.
        /// </summary>
        public static DependencyProperty AdditionalMapLayersProperty = DependencyProperty.Register(
            "AdditionalMapLayers",
            typeof(ItemCollection),
            typeof(MapPolygonEditView),
            new PropertyMetadata(null, OnAdditionalMapLayersChanged));

        /// <summary>
        /// Initializes a new instance of the <see cref="MapPolygonEditView"/> class.
        /// </summary>
        public MapPolygonEditView()
        {
            InitializeComponent();

            // In the designer no handlers, style, commands or Loaded hook are set up.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // Register our event handlers
                MouseRightButtonUp += MouseRightButtonUpHandler;
                PreviewMouseLeftButtonDown += PreviewMouseLeftButtonDownHandler;
                BaseMapView.MouseLeftButtonUp += MouseLeftButtonUpHandler;
                BaseMapView.MapToolChanged += MapToolChangedHandler;
                _contextMenuView = ServiceLocator.Current.GetInstance<IContextMenuView>();

                _polygonStyle = new StaticAreaStyle
                {
                    OutlineWidth = 2,
                    FillOpacity = 0.2,
                    FillColor = GeoColors.SteelBlue,
                    OutlineColor = GeoColors.SteelBlue
                };

                EditLayer.AddStyle(_polygonStyle);
                DrawLayer.AddStyle(_polygonStyle);

                _completePolygonCommand = new DelegateCommandEx(CompletePolygonCommandExecute, CompletePolygonCommandCanExecute, true);
                _validatePolygonCommand = new DelegateCommandEx(ValidatePolygonCommandExecute, ValidatePolygonCommandCanExecute, true);

                Loaded += MapPolygonEditViewLoaded;
            }
        }

        private void MapPolygonEditViewLoaded(object sender, RoutedEventArgs e)
        {
            // Without a view model at load time nothing is subscribed, and the layers keep
            // whatever enabled state they already had.
            if (ViewModel != null)
            {
                //Update polygon color
                _polygonStyle.ResetStyle();
                _polygonStyle.FillColor = ViewModel.Color.ToGeoColor();
                _polygonStyle.OutlineColor = ViewModel.Color.ToGeoColor();

                // Unsubscribing first keeps a single subscription when Loaded fires more than
                // once, as WPF does when the view is removed from the visual tree and added back.
                ViewModel.PropertyChanged -= ViewModelPropertyChangedHandler;
                ViewModel.PropertyChanged += ViewModelPropertyChangedHandler;
                // Replaying a Mode change sets the layers' enabled flags from the current mode
                // right away, without waiting for the mode to actually change.
                ViewModelPropertyChangedHandler(ViewModel, new PropertyChangedEventArgs("Mode"));
            }
        }

        public override void Close()
        {
            BaseMapView.Close();

            base.Close();
        }

        /// <summary>
        /// Gets or sets the additional map layers.
        /// </summary>
        /// <value>The additional map layers.</value>
        public ItemCollection AdditionalMapLayers
        {
            get { return (ItemCollection)GetValue(AdditionalMapLayersProperty); }
            set { SetValue(AdditionalMapLayersProperty, value); }
        }

        private static void OnAdditionalMapLayersChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var view = o as MapPolygonEditView;
            // A null value is ignored, so the map keeps its previous layer list.
            if (view != null && view.AdditionalMapLayers != null)
            {
                // The view's own EditingLayers items are emptied, and the edit and draw layers are
                // then appended after the caller's layers, so the supplied collection itself is
                // modified.
                view.EditingLayers.Items.Clear();
                view.AdditionalMapLayers.Add(view.EditLayer);
                view.AdditionalMapLayers.Add(view.DrawLayer);
                view.BaseMapView.MapLayers = view.AdditionalMapLayers;
            }
        }

        /// <summary>
        /// Gets or sets the ViewModel.
        /// </summary>
        /// <value>The ViewModel.</value>
        public MapPolygonEditViewModel ViewModel
        {
            get
            {
                // Null when the DataContext is any other type.
                return DataContext as MapPolygonEditViewModel;
            }

            set
            {
                DataContext = value;
            }
        }

        /// <summary>
        /// Gets the base map.
        /// </summary>
        /// <value>The base map.</value>
        public MapView BaseMap
        {
            get
            {
                return BaseMapView;
            }
        }

        /// <summary>
        /// Completes the polygon command can execute.
        /// </summary>
        /// <returns>Bool</returns>
        private bool CompletePolygonCommandCanExecute()
        {
            // Completion is allowed only while drawing, once a drawn polygon exists and passes
            // IsSimple; in Editing, NoPolygon or ReadOnly mode this returns false.
            return ViewModel.Mode == PolygonEditMode.Drawing && 
                   ViewModel.DrawPolygon != null &&
                   ViewModel.DrawPolygon.Polygon.IsSimple();
        }

        /// <summary>
        /// Executes the CompletePolygon Command.
        /// </summary>
        private void CompletePolygonCommandExecute()
        {
            ViewModel.CompleteDrawing();
            DrawLayer.CompleteDrawing();
        }

        /// <summary>
        /// Executes the ValidPolygon Command.
        /// </summary>
        private void ValidatePolygonCommandExecute()
        {
            ViewModel.CheckChangePolygon();
        }

        /// <summary>
        /// Checks if the ValidatePolygon Command can execute.
        /// </summary>
        /// <returns>Bool</returns>
        private bool ValidatePolygonCommandCanExecute()
        {
            // Validation applies in Drawing or Editing mode and needs a polygon. For example, in
            // ReadOnly mode, or in Drawing mode with Polygon still null, this returns false and a
            // left-button release does nothing.
            return (ViewModel.Mode == PolygonEditMode.Drawing || ViewModel.Mode == PolygonEditMode.Editing) && ViewModel.Polygon != null;
        }

        /// <summary>
        /// Handle MouseLeftButtonUp event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Input.MouseButtonEventArgs" /> instance containing the event data.</param>
        private void MouseLeftButtonUpHandler(object sender, MouseButtonEventArgs e)
        {
            // Runs after each left-button release over the map, so the polygon is rechecked after
            // every click or drag that ends there, whenever the mode allows it.
            if (_validatePolygonCommand.CanExecute(null))
                _validatePolygonCommand.Execute(null);
        }

        /// <summary>
        /// Handles the MouseRightButtonUp event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Input.MouseButtonEventArgs" /> instance containing the event data.</param>
        private void MouseRightButtonUpHandler(object sender, MouseButtonEventArgs e)
        {
            // No menu appears while a map tool is active or the polygon is read-only, and the
            // event is then left unhandled.
            if (BaseMapView.MapTool != null || ViewModel.Mode == PolygonEditMode.ReadOnly)
            {
                return;
            }

            // Mouse tracking on the draw layer stops while the menu is open.
            // PreviewMouseLeftButtonDownHandler turns it back on at the next left press while
            // drawing is enabled.
            DrawLayer.TrackMouseMove = false;
            var contextMenuItems = new List<IContextMenuItem>();

            // The items appear in the order new area, complete area, clear points. The new and
            // clear items use the view model's commands; the complete item uses this view's own
            // command.
            var newItem = new ContextMenuItem(
                           "NewAreaItem",
                           MapPolygonEditViewResources.NewAreaCaption,
                           toolTip: null,
                           ViewModel.NewPolygonCommand);

            contextMenuItems.Add(newItem);

            var completeItem = new ContextMenuItem(
                           "CompleteAreaItem",
                           MapPolygonEditViewResources.CompleteAreaCaption,
                           toolTip: null,
                           _completePolygonCommand);

            contextMenuItems.Add(completeItem);

            var clearItem = new ContextMenuItem(
                           "ClearPointsItem",
                           MapPolygonEditViewResources.ClearPointsCaption,
                           toolTip: null,
                           ViewModel.ClearPointPathsCommand);

            contextMenuItems.Add(clearItem);

            // Any open tooltip on this view is closed so that it does not sit over the menu.
            var toolTip = ToolTip as ToolTip;
            if (toolTip != null)
            {
                toolTip.IsOpen = false;
            }
            _contextMenuView.ViewModel.ContextMenuItems = contextMenuItems;
            _contextMenuView.Show();

            // Marking the event handled stops it from bubbling on to parent elements once the menu
            // is shown.
            e.Handled = true;
        }

        /// <summary>
        /// Handle PreviewMouseLeftButtonDown event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Input.MouseButtonEventArgs" /> instance containing the event data.</param>
        private void PreviewMouseLeftButtonDownHandler(object sender, MouseButtonEventArgs e)
        {
            // This runs in the tunnelling preview phase, so tracking resumes before handlers
            // further down the tree see the press.
            if ( DrawLayer.DrawingEnabled && !DrawLayer.TrackMouseMove )
            {
                DrawLayer.TrackMouseMove = true;
            }
        }

        /// <summary>
        /// Calls CompleteDrawing on the view model.
        /// </summary>
        private void DrawItemCompletedHandler()
        {
            // Only the view model is told here; unlike CompletePolygonCommandExecute, this does
            // not call the draw layer's CompleteDrawing.
            ViewModel.CompleteDrawing();
        }

        /// <summary>
        /// Handles map tool changed events.
        /// </summary>
        /// <param name="e">The new map tool, or null when no tool is active.</param>
        private void MapToolChangedHandler(MapTool e)
        {
            // Any tool change, including a switch back to no tool, drops the mode to NoPolygon. If
            // the view model raises Mode for this change, ViewModelPropertyChangedHandler then
            // disables both layers.
            ViewModel.Mode = PolygonEditMode.NoPolygon;

            if (e != null)
            {
                // The prompt text is cleared only when a tool becomes active; returning to no tool
                // leaves it as it is.
                ViewModel.UserPromptMessage = string.Empty;
            }
        }

        private void ViewModelPropertyChangedHandler(object sender, PropertyChangedEventArgs e)
        {
            // The shared style is reset before it is recoloured, so both layers take the new
            // colour from ViewModel.Color.
            if (e.PropertyName == "Color")
            {
                //Update polygon color
                _polygonStyle.ResetStyle();
                _polygonStyle.FillColor = ViewModel.Color.ToGeoColor();
                _polygonStyle.OutlineColor = ViewModel.Color.ToGeoColor();
            }
            else if (e.PropertyName == "Mode")
            {
                // The layers draw and edit the polygon in the mode the view model is in.
                DrawLayer.DrawingEnabled = ViewModel.Mode == PolygonEditMode.Drawing;
                // Modes other than Drawing and Editing, such as NoPolygon or ReadOnly, leave both
                // layers disabled.
                EditLayer.EditingEnabled = ViewModel.Mode == PolygonEditMode.Editing;
            }
        }
    }
}
