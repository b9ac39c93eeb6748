/*
 * Shows one location entity as an icon, a tooltip and an edit action, choosing by the entity's
 * runtime type among service locations, layover locations, depots and maintenance locations. The
 * constructor subscribes to an update event for each of those four types. Each handler acts only
 * when the current entity is of its own type: it swaps in the updated instance and raises a change
 * notification for Entity. OnDispose removes the same four subscriptions, so any handler added in
 * the constructor must also be removed there.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    using System.Collections.Generic;
    using System.Drawing.Imaging;
    using System.Windows.Controls;

    using Microsoft.Practices.Prism.Events;
    using Microsoft.Practices.Unity;

    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.Tools;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

    public class LocationRendererViewModel : DomainEntityRendererViewModel<Location>
    {
        /// <summary>
        /// Kept so that OnDispose can unsubscribe from the same aggregator the constructor
        /// subscribed to.
        /// </summary>
        private IEventAggregator _eventAggregator;

        public LocationRendererViewModel(
            IUnityContainer container,
            IEventAggregator eventAggregator,
            IUserMessageService userMessageService)
            : base(container, eventAggregator, userMessageService)
        {
            _eventAggregator = eventAggregator;
            eventAggregator.GetEvent<EntitiesUpdatedEvent<ServiceLocation>>().Subscribe(HandleUpdatedServiceLocations);

            eventAggregator.GetEvent<EntitiesUpdatedEvent<LayoverLocation>>().Subscribe(HandleUpdatedLayoverLocations);

            eventAggregator.GetEvent<EntitiesUpdatedEvent<Depot>>().Subscribe(HandleUpdatedDepots);

            eventAggregator.GetEvent<EntitiesUpdatedEvent<MaintenanceLocation>>().Subscribe(HandleUpdatedMaintenanceLocations);
        }

        /// <summary>
        /// Builds a new Image on every read from the small icon of the entity's type, converted
        /// through ImageTool as PNG. When the entity is none of the four location types, bitmap
        /// stays null and is still passed to the converter.
        /// </summary>
        public override Image EntityImage
        {
            get
            {
                System.Drawing.Bitmap bitmap = null;
                if (Entity is ServiceLocation)
                {
                    bitmap = ServiceLocation.EntityTypeAttributes.IconImageSmall;
                }

                if (Entity is LayoverLocation)
                {
                    bitmap = LayoverLocation.EntityTypeAttributes.IconImageSmall;
                }
                else if (Entity is Depot)
                {
                    bitmap = Depot.EntityTypeAttributes.IconImageSmall;
                }
                else if (Entity is MaintenanceLocation)
                {
                    bitmap = MaintenanceLocation.EntityTypeAttributes.IconImageSmall;
                }

                return new Image { Source = ImageTool.BitmapToBitmapImage(bitmap, ImageFormat.Png) };
            }
        }

        /// <summary>
        /// Returns the singular title of the entity's type, or null when the entity is none of the
        /// four location types.
        /// </summary>
        public override string EntityImageTooltip 
        {
            get
            {
                if (Entity is ServiceLocation)
                {
                    return ServiceLocation.EntityTypeAttributes.TitleSingular;
                }
                else if (Entity is LayoverLocation)
                {
                    return LayoverLocation.EntityTypeAttributes.TitleSingular;
                }
                else if (Entity is Depot)
                {
                    return Depot.EntityTypeAttributes.TitleSingular;
                }
                else if (Entity is MaintenanceLocation)
                {
                    return MaintenanceLocation.EntityTypeAttributes.TitleSingular;
                }

                return null;
            }
        }

        /// <summary>
        /// Base cleanup runs first, then the four subscriptions are removed; each Unsubscribe names
        /// the same handler method that the constructor passed to Subscribe.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();

            _eventAggregator.GetEvent<EntitiesUpdatedEvent<ServiceLocation>>().Unsubscribe(HandleUpdatedServiceLocations);

            _eventAggregator.GetEvent<EntitiesUpdatedEvent<LayoverLocation>>().Unsubscribe(HandleUpdatedLayoverLocations);

            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Depot>>().Unsubscribe(HandleUpdatedDepots);

            _eventAggregator.GetEvent<EntitiesUpdatedEvent<MaintenanceLocation>>().Unsubscribe(HandleUpdatedMaintenanceLocations);
        }

        /// <summary>
        /// Dispatches to the base's typed EditEntity so the editor that opens matches the entity's
        /// concrete type. The command parameter is not used, and an entity of any other type does
        /// nothing.
        /// </summary>
        protected override void EditItemExecute(object o)
        {
            if (Entity is ServiceLocation)
            {
                base.EditEntity<ServiceLocation>(Entity as ServiceLocation);
            }
            else if (Entity is LayoverLocation)
            {
                base.EditEntity<LayoverLocation>(Entity as LayoverLocation);
            }
            else if (Entity is Depot)
            {
                base.EditEntity<Depot>(Entity as Depot);
            }
            else if (Entity is MaintenanceLocation)
            {
                base.EditEntity<MaintenanceLocation>(Entity as MaintenanceLocation);
            }
        }

        /// <summary>
        /// Contains matches the current entity using the type's equality, and Find then takes the
        /// list's instance with the same EntityKey, so the view shows the updated object. The
        /// Entity notification is raised whenever the entity is a ServiceLocation, even when it was
        /// not in the list.
        /// </summary>
        private void HandleUpdatedServiceLocations(List<ServiceLocation> entities)
        {
            if (Entity is ServiceLocation)
            {
                if (entities.Contains(Entity as ServiceLocation))
                {
                    Entity = entities.Find(c => c.EntityKey == Entity.EntityKey);
                }

                OnPropertyChanged("Entity");
            }
        }

        /// <summary>
        /// Same pattern as the service location handler, applied to layover locations.
        /// </summary>
        private void HandleUpdatedLayoverLocations(List<LayoverLocation> entities)
        {
            if (Entity is LayoverLocation)
            {
                if (entities.Contains(Entity as LayoverLocation))
                {
                    Entity = entities.Find(c => c.EntityKey == Entity.EntityKey);
                }

                OnPropertyChanged("Entity");
            }
        }

        /// <summary>
        /// Same pattern as the service location handler, applied to depots.
        /// </summary>
        private void HandleUpdatedDepots(List<Depot> entities)
        {
            if (Entity is Depot)
            {
                if (entities.Contains(Entity as Depot))
                {
                    Entity = entities.Find(c => c.EntityKey == Entity.EntityKey);
                }

                OnPropertyChanged("Entity");
            }
        }

        /// <summary>
        /// Same pattern as the service location handler, applied to maintenance locations.
        /// </summary>
        private void HandleUpdatedMaintenanceLocations(List<MaintenanceLocation> entities)
        {
            if (Entity is MaintenanceLocation)
            {
                if (entities.Contains(Entity as MaintenanceLocation))
                {
                    Entity = entities.Find(c => c.EntityKey == Entity.EntityKey);
                }

                OnPropertyChanged("Entity");
            }
        }
    }
}
