/*
 * Edits whether rush hour areas and paths are shown on the map, and the colour used for them.
 * Populate copies both values from MapRouteSettings into the properties. Save writes the fields
 * back to that same object. ViewType is stored but nothing in this class reads it.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Options.Attributes;
using Fenrario.Apex.Client.WPF.Modules.Options.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Options.ViewModels.MapOptions
{
    public class RushHourAreasPathsMapOptionsGroupViewModel : EditableViewModel, IMapOptionsChildViewModel
    {
        private bool _showRushHourAreasPaths;

        [MapOptionsSetting]
        public bool ShowRushHourAreasPaths
        {
            get { return _showRushHourAreasPaths; }
            set
            {
                if (_showRushHourAreasPaths != value)
                {
                    _showRushHourAreasPaths = value;
                    OnPropertyChanged("ShowRushHourAreasPaths");
                }
            }
        }
        public MapOptionsViewType ViewType { get; set; }
        public MapRouteSettings MapRouteSettings { get; set; }

        private Color _rushHourColor;

        [MapOptionsSetting]
        public Color RushHourColor
        {
            get { return _rushHourColor; }
            set
            {
                // The change test uses the != operator of the Color type, so "changed" means
                // whatever that operator decides for two colours.
                if (_rushHourColor != value)
                {
                    _rushHourColor = value;
                    OnPropertyChanged("RushHourColor");
                }
            }
        }
        public bool RequiresLogout { get; }

        /// <summary>
        /// MapRouteSettings has to be assigned before this runs, and again before Save.
        /// </summary>
        public void Populate()
        {
            ShowRushHourAreasPaths = MapRouteSettings.ShowRushHourAreasPaths;
            RushHourColor = MapRouteSettings.RushHourColor;
        }
        public void Save()
        {
            MapRouteSettings.ShowRushHourAreasPaths = _showRushHourAreasPaths;
            MapRouteSettings.RushHourColor = _rushHourColor;
        }
    }
}
