/*
 * Edits how route paths are drawn on a map: whether paths are shown, full paths, the colouring
 * method, the colour alpha, the line style and the line width. After ViewType and MapRouteSettings
 * are set, Populate builds the colour and line style option lists and copies the current values
 * from MapRouteSettings into the properties. Save later writes the backing fields back into the
 * same settings object.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Options.Attributes;
using Fenrario.Apex.Client.WPF.Modules.Options.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Options.ViewModels.MapOptions
{
    using Resources = Fenrario.Apex.Client.WPF.Modules.Options.Views.Resources.MapOptionsEditView;
    /// <summary>
    /// Each setting property raises PropertyChanged only when a different value is assigned.
    /// </summary>
    public class RoutePathsMapOptionsGroupViewModel : EditableViewModel, IMapOptionsChildViewModel
    {
        private bool _showRoutePaths;

        [MapOptionsSetting]
        public bool ShowRoutePaths
        {
            get { return _showRoutePaths; }
            set
            {
                if (_showRoutePaths != value)
                {
                    _showRoutePaths = value;
                    OnPropertyChanged("ShowRoutePaths");
                }
            }
        }

        private ColorRoutesBy _colorRoutesBy;

        [MapOptionsSetting]
        public ColorRoutesBy ColorRoutesBy
        {
            get { return _colorRoutesBy; }
            set
            {
                if (_colorRoutesBy != value)
                {
                    _colorRoutesBy = value;
                    OnPropertyChanged("ColorRoutesBy");
                }
            }
        }

        /// <summary>
        /// The list is rebuilt on each Populate and its setter raises no change notification.
        /// </summary>
        public List<string> RouteColorMethods { get; private set; }

        private bool _showFullRoutePaths;

        [MapOptionsSetting]
        public bool ShowFullRoutePaths
        {
            get { return _showFullRoutePaths; }
            set
            {
                if (_showFullRoutePaths != value)
                {
                    _showFullRoutePaths = value;
                    OnPropertyChanged("ShowFullRoutePaths");
                }
            }
        }

        /// <summary>
        /// Stored exactly as given, with no range check here. Limits on the width, if any, come
        /// from the view or from whoever reads MapRouteSettings.
        /// </summary>
        private int _lineWidth;

        [MapOptionsSetting]
        public int LineWidth
        {
            get { return _lineWidth; }
            set
            {
                if (_lineWidth != value)
                {
                    _lineWidth = value;
                    OnPropertyChanged("LineWidth");
                }
            }
        }

        /// <summary>
        /// Like LineWidth, this value is not clamped in this class.
        /// </summary>
        private int _routeColorAlpha;

        [MapOptionsSetting]
        public int RouteColorAlpha
        {
            get { return _routeColorAlpha; }
            set
            {
                if (_routeColorAlpha != value)
                {
                    _routeColorAlpha = value;
                    OnPropertyChanged("RouteColorAlpha");
                }
            }
        }

        public List<string> RouteLineStyles { get; private set; }

        private RouteLineStyle _lineStyle;

        [MapOptionsSetting]
        public RouteLineStyle LineStyle
        {
            get { return _lineStyle; }
            set
            {
                if (_lineStyle != value)
                {
                    _lineStyle = value;
                    OnPropertyChanged("LineStyle");
                }
            }
        }
        public MapOptionsViewType ViewType { get; set; }

        public MapRouteSettings MapRouteSettings { get; set; }
        public bool RequiresLogout { get; }

        /// <summary>
        /// Needs MapRouteSettings to be non-null, or the first settings read throws after the lists
        /// are built.
        /// </summary>
        public void Populate()
        {
            // A route template view ends with one entry. Other views add day of week. With
            // territory management, and a view outside the temp and template stop group, territory
            // and week colours follow, giving up to four entries.
            RouteColorMethods = new List<string> {Resources.MapOptionRouteColor};
            if (ViewType != MapOptionsViewType.RouteTemplate)
            {
                RouteColorMethods.Add(Resources.MapOptionDayOfWeek);
            }
            // A ViewType of zero counts as inside TempStopsAndTemplateStops, because HasFlag with
            // a zero argument is true, so the territory colours are left out for it.
            if (!MapOptionsViewType.TempStopsAndTemplateStops.HasFlag(ViewType) && 
                UserPermissions.Current.PurchasedModules.HasFlag(PurchasableModules.TerritoryManagement))
            {
                RouteColorMethods.Add(Resources.MapOptionTerritoryColor);
                RouteColorMethods.Add(Resources.MapOptionWeekColor);
            }

            // The line style list always has exactly two entries, solid first and then dashed.
            RouteLineStyles = new List<string> {Resources.MapOptionSolid, Resources.MapOptionDashed};

            ShowRoutePaths = MapRouteSettings.ShowRoutePaths;
            ShowFullRoutePaths = MapRouteSettings.ShowFullRoutePaths;
            ColorRoutesBy = MapRouteSettings.ColorRoutesBy;
            RouteColorAlpha = MapRouteSettings.RouteColorAlpha;
            LineStyle = MapRouteSettings.LineStyle;
            LineWidth = MapRouteSettings.LineWidth;
        }
        /// <summary>
        /// Writes fields rather than properties, so no notifications are raised while saving.
        /// </summary>
        public void Save()
        {
            MapRouteSettings.ShowRoutePaths = _showRoutePaths;
            MapRouteSettings.ShowFullRoutePaths = _showFullRoutePaths;
            MapRouteSettings.ColorRoutesBy = _colorRoutesBy;
            MapRouteSettings.RouteColorAlpha = _routeColorAlpha;
            MapRouteSettings.LineStyle = _lineStyle;
            MapRouteSettings.LineWidth = _lineWidth;
        }
    }
}
