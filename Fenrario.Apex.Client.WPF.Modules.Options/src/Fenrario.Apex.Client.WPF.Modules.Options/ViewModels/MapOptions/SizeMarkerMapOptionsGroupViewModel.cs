/*
 * Edits whether map markers are sized by cycle quantity, and the small and medium thresholds for
 * that sizing. Populate copies the three values from MapRouteSettings into notifying properties.
 * Save writes the backing fields back into the same object, so both calls depend on
 * MapRouteSettings being set. ViewType is stored but nothing in this class reads it.
 */
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Options.Attributes;
using Fenrario.Apex.Client.WPF.Modules.Options.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Options.ViewModels.MapOptions
{
    public class SizeMarkerMapOptionsGroupViewModel : EditableViewModel, IMapOptionsChildViewModel
    {
        private bool _sizeMarkerByCycleQty;

        [MapOptionsSetting]
        public bool SizeMarkerByCycleQty
        {
            get { return _sizeMarkerByCycleQty; }
            set
            {
                if (_sizeMarkerByCycleQty != value)
                {
                    _sizeMarkerByCycleQty = value;
                    OnPropertyChanged("SizeMarkerByCycleQty");
                }
            }
        }
        public MapOptionsViewType ViewType { get; set; }
        public MapRouteSettings MapRouteSettings { get; set; }
        private int _smallDisplaySizeThreshold;

        /// <summary>
        /// No check here keeps this threshold below MediumDisplaySizeThreshold. Each threshold is
        /// stored exactly as entered, so for example small 50 and medium 20 would both be saved.
        /// </summary>
        [MapOptionsSetting]
        public int SmallDisplaySizeThreshold
        {
            get { return _smallDisplaySizeThreshold; }
            set
            {
                if (_smallDisplaySizeThreshold != value)
                {
                    _smallDisplaySizeThreshold = value;
                    OnPropertyChanged("SmallDisplaySizeThreshold");
                }
            }
        }
        private int _mediumDisplaySizeThreshold;

        [MapOptionsSetting]
        public int MediumDisplaySizeThreshold
        {
            get { return _mediumDisplaySizeThreshold; }
            set
            {
                if (_mediumDisplaySizeThreshold != value)
                {
                    _mediumDisplaySizeThreshold = value;
                    OnPropertyChanged("MediumDisplaySizeThreshold");
                }
            }
        }

        public bool RequiresLogout { get; }

        /// <summary>
        /// Values go through the property setters, so the view is only notified for thresholds that
        /// differ from what this instance already holds.
        /// </summary>
        public void Populate()
        {
            SizeMarkerByCycleQty = MapRouteSettings.SizeMarkerByCycleQty;
            SmallDisplaySizeThreshold = MapRouteSettings.SmallDisplaySizeThreshold;
            MediumDisplaySizeThreshold = MapRouteSettings.MediumDisplaySizeThreshold;
        }

        /// <summary>
        /// Saves all three values together, directly from the fields.
        /// </summary>
        public void Save()
        {
            MapRouteSettings.SizeMarkerByCycleQty = _sizeMarkerByCycleQty;
            MapRouteSettings.SmallDisplaySizeThreshold = _smallDisplaySizeThreshold;
            MapRouteSettings.MediumDisplaySizeThreshold = _mediumDisplaySizeThreshold;
        }
    }
}
