/*
 * Edits two restricted-area map options, whether to show their paths and which color to use, as
 * one child group of the map options layout. The parent sets MapRouteSettings; Populate then
 * copies both values into the properties, and Save writes the current values back into that same
 * object. Calling Populate without MapRouteSettings throws a NullReferenceException. Both setters
 * raise OnPropertyChanged only when the value actually changes.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Options.Attributes;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Options.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Options.ViewModels.MapOptions
{
    public class RestrictedAreasPathsMapOptionsGroupViewModel : EditableViewModel, IMapOptionsChildViewModel
    {
        #region Private Members

        private bool _showRestrictedAreasPaths;
        private Color _restrictedColor;

        #endregion

        #region Public Properties        

        [MapOptionsSetting]
        public bool ShowRestrictedAreasPaths
        {
            get { return _showRestrictedAreasPaths; }
            set
            {
                if (_showRestrictedAreasPaths != value)
                {
                    _showRestrictedAreasPaths = value;
                    OnPropertyChanged("ShowRestrictedAreasPaths");
                }
            }
        }

        public MapOptionsViewType ViewType { get; set; }
        
        public MapRouteSettings MapRouteSettings { get; set; }

        [MapOptionsSetting]
        public Color RestrictedColor
        {
            get { return _restrictedColor; }
            set
            {
                if (_restrictedColor != value)
                {
                    _restrictedColor = value;
                    OnPropertyChanged("RestrictedColor");
                }
            }
        }

        #endregion //Properties

        /// <summary>
        /// This group never requires a logout, so it cannot make the layout's RequiresLogout true.
        /// </summary>
        public bool RequiresLogout
        {
            get { return false; }
        }    

        #region Public Methods

        public void Populate()
        {
            ShowRestrictedAreasPaths = MapRouteSettings.ShowRestrictedAreasPaths;
            RestrictedColor = MapRouteSettings.RestrictedColor;
        }

        /// <summary>
        /// Writes into the object held in MapRouteSettings, which the layout copies from when this
        /// group reports unsaved changes.
        /// </summary>
        public void Save()
        {
            MapRouteSettings.ShowRestrictedAreasPaths = _showRestrictedAreasPaths;
            MapRouteSettings.RestrictedColor = _restrictedColor;            
        }

        #endregion
    }
}
