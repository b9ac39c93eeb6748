/*
 * Edits the territory-marker map settings: whether territory depots, unassigned items and
 * recurring orders are shown, and how recurring orders are colored. Populate fills the
 * color-method choices and loads the five settings from the MapRouteSettings the parent layout
 * assigned. Save writes the five backing fields back into that same object for the parent to copy
 * on.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Options.Attributes;
using Fenrario.Apex.Client.WPF.Modules.Options.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Options.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Options.ViewModels.MapOptions
{
    public class TerritoryMarkersMapOptionsGroupViewModel : EditableViewModel, IMapOptionsChildViewModel
    {
        /// <summary>
        /// Rebuilt on every Populate call. It always has three entries, plus three more when the
        /// Territory module is purchased. Save does not write it back.
        /// </summary>
        public List<string> RecurringOrderColorMethods { get; private set; }

        private ColorRecurringOrdersBy _colorRecurringOrdersBy;

        [MapOptionsSetting]
        public ColorRecurringOrdersBy ColorRecurringOrdersBy
        {
            get { return _colorRecurringOrdersBy; }
            set
            {
                // Assigning the current value is ignored, so PropertyChanged fires only on a real
                // change. Every setting below uses the same guard.
                if (_colorRecurringOrdersBy != value)
                {
                    _colorRecurringOrdersBy = value;
                    OnPropertyChanged(nameof(ColorRecurringOrdersBy));
                }
            }
        }

        private bool _showTerritoryUnassigneds;

        [MapOptionsSetting]
        public bool ShowTerritoryUnassigneds
        {
            get { return _showTerritoryUnassigneds; }
            set
            {
                if (_showTerritoryUnassigneds != value)
                {
                    _showTerritoryUnassigneds = value;
                    OnPropertyChanged(nameof(ShowTerritoryUnassigneds));
                }
            }
        }

        private bool _showTerritoryDepots;

        [MapOptionsSetting]
        public bool ShowTerritoryDepots
        {
            get { return _showTerritoryDepots; }
            set
            {
                if (_showTerritoryDepots != value)
                {
                    _showTerritoryDepots = value;
                    OnPropertyChanged(nameof(ShowTerritoryDepots));
                }
            }
        }

        private bool _showRecurringOrders;

        [MapOptionsSetting]
        public bool ShowRecurringOrders
        {
            get { return _showRecurringOrders; }
            set
            {
                if (_showRecurringOrders != value)
                {
                    _showRecurringOrders = value;
                    OnPropertyChanged(nameof(ShowRecurringOrders));
                }
            }
        }

        private bool _showRecurringOrdersWithTerritoryId;

        [MapOptionsSetting]
        public bool ShowRecurringOrdersWithTerritoryId
        {
            get { return _showRecurringOrdersWithTerritoryId; }
            set
            {
                if (_showRecurringOrdersWithTerritoryId != value)
                {
                    _showRecurringOrdersWithTerritoryId = value;
                    OnPropertyChanged(nameof(ShowRecurringOrdersWithTerritoryId));
                }
            }
        }

        /// <summary>
        /// MapRouteSettings must already be assigned, which the parent layouts do just before
        /// calling this.
        /// </summary>
        public void Populate()
        {
            RecurringOrderColorMethods = new List<string>
            {
                MapOptionsEditView.MapOptionDepotColor,
                MapOptionsEditView.MapOptionServiceTimeTypeColor,
                MapOptionsEditView.MapOptionServiceWindowTypeColor
            };

            // HasFlag is true only when every bit of Territory is set in PurchasedModules. Without
            // the module the list stays at three entries, and the service pattern set, territory
            // and week color choices are never offered.
            if (UserPermissions.Current.PurchasedModules.HasFlag(PurchasableModules.Territory))
            {
                RecurringOrderColorMethods.Add(MapOptionsEditView.MapOptionServicePatternSetColor);
                RecurringOrderColorMethods.Add(MapOptionsEditView.MapOptionTerritoryColor);
                RecurringOrderColorMethods.Add(MapOptionsEditView.MapOptionWeekColor);
            }

            // Values are loaded through the property setters, not the fields, so each changed
            // value raises PropertyChanged and the bound controls refresh.
            ColorRecurringOrdersBy = MapRouteSettings.ColorRecurringOrdersBy;
            ShowTerritoryDepots = MapRouteSettings.ShowTerritoryDepots;
            ShowTerritoryUnassigneds = MapRouteSettings.ShowTerritoryUnassigneds;
            ShowRecurringOrders = MapRouteSettings.ShowRecurringOrders;
            ShowRecurringOrdersWithTerritoryId = MapRouteSettings.ShowRecurringOrdersWithTerritoryId;
        }

        /// <summary>
        /// Writes the backing fields, which always match the properties, into the assigned settings
        /// object. RecurringOrderColorMethods and ViewType are not saved.
        /// </summary>
        public void Save()
        {
            MapRouteSettings.ColorRecurringOrdersBy = _colorRecurringOrdersBy;
            MapRouteSettings.ShowTerritoryDepots = _showTerritoryDepots;
            MapRouteSettings.ShowTerritoryUnassigneds = _showTerritoryUnassigneds;
            MapRouteSettings.ShowRecurringOrders = _showRecurringOrders;
            MapRouteSettings.ShowRecurringOrdersWithTerritoryId = _showRecurringOrdersWithTerritoryId;

        }

        public MapOptionsViewType ViewType { get; set; }

        public MapRouteSettings MapRouteSettings { get; set; }

        /// <summary>
        /// Get-only with no initializer and no constructor, so it is always false and this group
        /// never asks for a logout.
        /// </summary>
        public bool RequiresLogout { get; }
    }
}
