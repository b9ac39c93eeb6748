/*
 * Edits territory drawing on the map: whether territories are filled, whether their border is
 * shown, and whether the depot is included in the border. Populate reads the three flags from
 * MapRouteSettings through the notifying properties. Save writes them back to the same object, so
 * MapRouteSettings must be set before either call.
 */
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Options.Attributes;
using Fenrario.Apex.Client.WPF.Modules.Options.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Options.ViewModels.MapOptions
{
    /// <summary>
    /// ViewType is stored for the shared child interface, but Populate and Save here do not depend
    /// on it.
    /// </summary>
    public class TerritoriesMapOptionsGroupViewModel : EditableViewModel, IMapOptionsChildViewModel
    {
        private bool _fillTerritory;

        [MapOptionsSetting]
        public bool FillTerritory
        {
            get { return _fillTerritory; }
            set
            {
                if (_fillTerritory != value)
                {
                    _fillTerritory = value;
                    OnPropertyChanged("FillTerritory");
                }
            }
        }

        private bool _showTerritoryBorder;

        [MapOptionsSetting]
        public bool ShowTerritoryBorder
        {
            get { return _showTerritoryBorder; }
            set
            {
                if (_showTerritoryBorder != value)
                {
                    _showTerritoryBorder = value;
                    OnPropertyChanged("ShowTerritoryBorder");
                }
            }
        }

        private bool _includeDepotInTerritoryBorder;

        /// <summary>
        /// This flag is stored on its own, whatever the value of ShowTerritoryBorder. Any link
        /// between the two is up to the view or to the code that draws the map.
        /// </summary>
        [MapOptionsSetting]
        public bool IncludeDepotInTerritoryBorder
        {
            get { return _includeDepotInTerritoryBorder; }
            set
            {
                if (_includeDepotInTerritoryBorder != value)
                {
                    _includeDepotInTerritoryBorder = value;
                    OnPropertyChanged("IncludeDepotInTerritoryBorder");
                }
            }
        }
        public MapOptionsViewType ViewType { get; set; }
        public MapRouteSettings MapRouteSettings { get; set; }

        public bool RequiresLogout { get; }

        public void Populate()
        {
            FillTerritory = MapRouteSettings.FillTerritory;
            ShowTerritoryBorder = MapRouteSettings.ShowTerritoryBorder;
            IncludeDepotInTerritoryBorder = MapRouteSettings.IncludeDepotInTerritoryBorder;
        }
        /// <summary>
        /// Save reads through the public getters, which return the backing fields unchanged, so the
        /// saved values match Save in the other groups.
        /// </summary>
        public void Save()
        {
            MapRouteSettings.FillTerritory = FillTerritory;
            MapRouteSettings.ShowTerritoryBorder = ShowTerritoryBorder;
            MapRouteSettings.IncludeDepotInTerritoryBorder = IncludeDepotInTerritoryBorder;
        }
    }
}
