/*
 * Turns serviceable stops and stop templates into labelled map points on a map layer, with hit
 * testing, selection, dragging and dropping turned on. Each label is picked from the LabelStopsBy
 * option of a MapRouteSettings set read through the service locator. IsStrategic and
 * IsRouteTemplate choose which set is used, with strategic taking precedence. The layer listens to
 * MapOptionsChangedEvent; on each one it reloads the settings, rebuilds its styles, drops cached
 * styles, recreates all map items and refreshes the map. Dispose removes that subscription.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Extensions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using Microsoft.Practices.Unity;
using Fenrario.Base.SystemExtensions;
using IEventAggregator = Microsoft.Practices.Prism.Events.IEventAggregator;
using IUnityContainer = Unity.IUnityContainer;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    /// <summary>
    /// Provides a map layer implementation for serviceable stops (including templates) onto a map control.
    /// </summary>
    public class ServiceableStopLayer : MappableItemLayer, IDisposable
    {
        private bool _isStrategic;
        private bool _isRouteTemplate;
        private IEventAggregator _eventAggregator;
        /// <summary>
        /// The settings set currently in use; both item builders and the hit margin logic read it,
        /// and UpdateMapSettings replaces it.
        /// </summary>
        private MapRouteSettings _mapSettings;

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceableStopLayer" /> class.
        /// </summary>
        public ServiceableStopLayer()
            : base(false)
        {
            var unityContainer = ServiceLocator.Current.GetInstance<IUnityContainer>();
            // Starts on the route settings set; a later IsStrategic or IsRouteTemplate assignment
            // replaces it.
            _mapSettings = unityContainer.Resolve<CorePersistableSettings>().GetMapRouteSettings(MapSettingSetType.RouteMapSettingSet.ToString());
            _eventAggregator = unityContainer.Resolve<IEventAggregator>();
            // Paired with the Unsubscribe in Dispose.
            _eventAggregator.GetEvent<MapOptionsChangedEvent>().Subscribe(MapOptionsChangedEventHandler);

            AllowHitTesting = true;
            SelectionEnabled = true;
            DraggingEnabled = true;
            DropOnEnabled = true;
            // The stop style is built from the route settings loaded above;
            // MapOptionsChangedEventHandler rebuilds both styles with whatever set is current.
            AddStyle(new ServiceableStopStyle(_mapSettings), 1, 20);
            AddStyle(new ServiceableStopAlertStyle(), 1, 20);
            // Registers one builder per model type, so stops and templates each go through their
            // own label rules.
            AddMapItemBuilder<ServiceableStop>(ConvertServiceableStop);
            AddMapItemBuilder<ServiceableStopTemplate>(ConvertServiceableStopTemplate);

            // The clickable margin around a point depends on the label type: 8 all round for stop
            // numbers, 9 when selectors are appended, and 12 horizontally by 8 vertically for
            // every other label type.
            if (_mapSettings.LabelStopsBy == LabelStopsBy.StopNumber)
            {
                HitTestMargin = new Thickness(8.0);
            }
            else if (_mapSettings.LabelStopsBy == LabelStopsBy.StopNumberWithSelector)
            {
                HitTestMargin = new Thickness(9.0);
            }
            else
            {
                HitTestMargin = new Thickness(12.0, 8.0, 12.0, 8.0);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [it is strategic].
        /// </summary>
        /// <value><c>true</c> if [it is strategic]; otherwise, <c>false</c>.</value>
        public bool IsStrategic
        {
            get
            {
                return _isStrategic;
            }
            set
            {
                _isStrategic = value;
                // Only reloads _mapSettings; styles and existing map items are not rebuilt here,
                // so only items built from now on use the new set.
                UpdateMapSettings();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is route template.
        /// </summary>
        /// <value><c>true</c> if this instance is route template; otherwise, <c>false</c>.</value>
        public bool IsRouteTemplate
        {
            get
            {
                return _isRouteTemplate;
            }
            set
            {
                _isRouteTemplate = value;
                UpdateMapSettings();
            }
        }

        private void UpdateMapSettings()
        {
            // Checked before _isRouteTemplate, so a layer flagged as both uses the strategic
            // planning set.
            if (_isStrategic)
            {
                _mapSettings = ServiceLocator.Current.GetInstance<IUnityContainer>().Resolve<CorePersistableSettings>().GetMapRouteSettings(MapSettingSetType.StrategicPlanningMapSettingSet.ToString());
            }
            else if (_isRouteTemplate)
            {
                _mapSettings = ServiceLocator.Current.GetInstance<IUnityContainer>().Resolve<CorePersistableSettings>().GetMapRouteSettings(MapSettingSetType.RouteTemplateMapSettingSet.ToString());
            }
            else
            {
                _mapSettings = ServiceLocator.Current.GetInstance<IUnityContainer>().Resolve<CorePersistableSettings>().GetMapRouteSettings(MapSettingSetType.RouteMapSettingSet.ToString());
            }
        }

        private List<MapItem> ConvertServiceableStop(ServiceableStop stop)
        {
            var mapPoint = new MapPoint(stop.Coordinate.ToSpatial());
            // A cancelled stop always shows the cancelled character, whatever LabelStopsBy says.
            if (stop.IsCancelled)
            {
                mapPoint.Label = ProjectResources.CanceledStopCharacter;
            }
            else
            {
                // Branches are tried in order, and each needs both its label type and a matching
                // route phase. Each label type appears in only one branch, so when the phase does
                // not match, no later branch can match either and the label falls back to the
                // sequence number. Example: RouteId with an Assigned route gives the route
                // identifier, but RouteId with a phase other than Assigned or Planning gives "7"
                // for sequence number 7.
                if (_mapSettings.LabelStopsBy == LabelStopsBy.RouteId &&
                    (stop.Route.Phase == RoutePhase.Assigned || stop.Route.Phase == RoutePhase.Planning))
                {
                    mapPoint.Label = stop.Route.Identifier;
                }
                else if (_mapSettings.LabelStopsBy == LabelStopsBy.LocationId &&
                    (stop.Route.Phase == RoutePhase.Assigned || stop.Route.Phase == RoutePhase.Planning))
                {
                    mapPoint.Label = stop.ServiceLocation.Identifier;
                }
                else if (_mapSettings.LabelStopsBy == LabelStopsBy.TerritoryId && stop.Route.Phase == RoutePhase.Planning &&
                    stop.Route.Territory != null)
                {
                    mapPoint.Label = stop.Route.Territory.Identifier;
                }
                else if (_mapSettings.LabelStopsBy == LabelStopsBy.Day && stop.Route.Phase == RoutePhase.Planning)
                {
                    mapPoint.Label = stop.Route.DisplayedRegionStartTime.DayOfWeek.ToSingleLetter();
                }
                else if (_mapSettings.LabelStopsBy == LabelStopsBy.DayWeek && stop.Route.Phase == RoutePhase.Planning)
                {
                    // The order of the two parts depends on whether DateTimeFormatInfo.CurrentInfo
                    // is null. If it is, the week number comes first, followed by the route's
                    // DayOfWeek; otherwise the single-letter day comes first. Example: week number
                    // 2 gives the day's letter followed by "2".
                    if (DateTimeFormatInfo.CurrentInfo == null)
                    {
                        mapPoint.Label = string.Format(
                            "{0}{1}",
                            stop.Route.TerritoryTimeUnitNumber.Value.ToString(),
                            stop.Route.DayOfWeek);
                    }
                    else
                    {
                        mapPoint.Label = string.Format(
                            "{0}{1}",
                            stop.Route.DisplayedRegionStartTime.DayOfWeek.ToSingleLetter(),
                            stop.Route.TerritoryTimeUnitNumber.Value.ToString());
                    }
                }
                else if (_mapSettings.LabelStopsBy == LabelStopsBy.LocationCategoryId && stop.Route.Phase == RoutePhase.Planning)
                {
                    // A null category identifier becomes a single space rather than a null label.
                    mapPoint.Label = stop.LocationCategoryIdentifier == null ? " " : stop.LocationCategoryIdentifier;
                }
                else if (_mapSettings.LabelStopsBy == LabelStopsBy.OrderClass && stop.Route.Phase == RoutePhase.Planning)
                {
                    mapPoint.Label = stop.OrderClassIdentifier == null ? " " : stop.OrderClassIdentifier;
                }
                else if (_mapSettings.LabelStopsBy == LabelStopsBy.Origin && stop.Route.Phase == RoutePhase.Planning)
                {
                    mapPoint.Label = stop.Route.OriginDepotIdentifier;
                }
                else if (_mapSettings.LabelStopsBy == LabelStopsBy.OriginDestination && stop.Route.Phase == RoutePhase.Planning)
                {
                    // Example: origin depot "A" and destination depot "B" give "A-B".
                    mapPoint.Label = stop.Route.OriginDepotIdentifier + "-" + stop.Route.DestinationDepotIdentifier;
                }
                else if (_mapSettings.LabelStopsBy == LabelStopsBy.ServicePattern && stop.Route.Phase == RoutePhase.Planning)
                {
                    mapPoint.Label = stop.ServicePatternIdentifier;
                }
                else if (_mapSettings.LabelStopsBy == LabelStopsBy.ServicePatternSet && stop.Route.Phase == RoutePhase.Planning)
                {
                    mapPoint.Label = stop.ServicePatternSet == null ? " " : stop.ServicePatternSet.Identifier;
                }
                else if (_mapSettings.LabelStopsBy == LabelStopsBy.Week && stop.Route.Phase == RoutePhase.Planning)
                {
                    mapPoint.Label = stop.Route.TerritoryTimeUnitNumber.Value.ToString();
                }
                else if (_mapSettings.LabelStopsBy == LabelStopsBy.StopNumberWithSelector)
                {
                    // The selectors are appended directly after the number, so stop 5 with
                    // selectors "AB" gives "5AB"; this rule applies in every route phase.
                    mapPoint.Label = stop.SequenceNumber.ToString() + stop.Selectors;
                }
                else
                {
                    // Covers StopNumber and every label type whose phase condition above failed.
                    mapPoint.Label = stop.SequenceNumber.ToString();
                }
            }

            // Each stop becomes exactly one map item.
            return new List<MapItem> { mapPoint };
        }

        private List<MapItem> ConvertServiceableStopTemplate(ServiceableStopTemplate stopTemplate)
        {
            var mapPoint = new MapPoint(stopTemplate.Coordinate.ToSpatial());
            // Templates check no route phase and have only route and location labels; every other
            // label type shows the template's sequence number.
            if (_mapSettings.LabelStopsBy == LabelStopsBy.RouteId)
            {
                mapPoint.Label = stopTemplate.RouteTemplate.Identifier;
            }
            else if (_mapSettings.LabelStopsBy == LabelStopsBy.LocationId)
            {
                mapPoint.Label = stopTemplate.ServiceLocation.Identifier;
            }
            else
            {
                mapPoint.Label = stopTemplate.SequenceNumber.ToString();
            }

            return new List<MapItem> { mapPoint };
        }

        private void MapOptionsChangedEventHandler(object o)
        {
            UpdateMapSettings();
            // Styles are cleared and re-added with the freshly loaded settings, in the same order
            // as in the constructor.
            ClearStyles();
            AddStyle(new ServiceableStopStyle(_mapSettings), 1, 20);
            AddStyle(new ServiceableStopAlertStyle(), 1, 20);

            // Clear styles for map items so they are re-applied
            GetAllMapItems().ForEach(stop =>
                {
                    stop.DefaultCachedStyles = null;
                    stop.SelectedCachedStyles = null;
                });

            // Recreating items re-runs the builders, so labels follow the new LabelStopsBy value.
            RecreateMapItems();

            // Here only StopNumber gets a uniform margin of 7; every other label type,
            // StopNumberWithSelector included, gets 12 horizontally and 7 vertically.
            if (_mapSettings.LabelStopsBy == LabelStopsBy.StopNumber)
            {
                HitTestMargin = new Thickness(7.0);
            }
            else
            {
                HitTestMargin = new Thickness(12.0, 7.0, 12.0, 7.0);
            }

            // Runs last so the map redraws with styles, items and hit margin all updated.
            RefreshMap();
        }

        #region Implementation of IDisposable
        /// <summary>Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.</summary>
        public void Dispose()
        {
            // The null check and reset make any Dispose call after the first do nothing.
            if (_eventAggregator != null)
            {
                _eventAggregator.GetEvent<MapOptionsChangedEvent>().Unsubscribe(MapOptionsChangedEventHandler);
                _eventAggregator = null;
            }
        }
        #endregion
    }
}
