using System.Collections.ObjectModel;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    /// <summary>
    /// Serviceable stop template view model.
    /// </summary>
    public class ServiceableStopTemplateViewModel: EntityViewModel<ServiceableStopTemplate>
    {
        private RouteTemplate _routeTemplate;
        private string _serviceLocationIdentifier;
        private string _serviceLocationDescription;
        private long _serviceLocationEntityKey;

        /// <summary>
        /// Gets or sets the service location identifier.
        /// </summary>
        /// <value>
        /// The service location identifier.
        /// </value>
        public string ServiceLocationIdentifier
        {
            get { return _serviceLocationIdentifier; }
            set
            {
                if (_serviceLocationIdentifier != value)
                {
                    _serviceLocationIdentifier = value;
                    OnPropertyChanged("ServiceLocationIdentifier");
                }
            }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public string ServiceLocationDescription
        {
            get { return _serviceLocationDescription; }
            set
            {
                if (_serviceLocationDescription != value)
                {
                    _serviceLocationDescription = value;
                    OnPropertyChanged("ServiceLocationDescription");
                }
            }
        }

        /// <summary>
        /// Populates the specified item from the data model.
        /// </summary>
        /// <param name="item">The data item.</param>
        /// <param name="editState">The editing state of the item.</param>
        /// <param name="existingEntities">The currently loaded entities.</param>
        public override void Populate(ServiceableStopTemplate item, EntityEditState editState, Collection<ServiceableStopTemplate> existingEntities = null)
        {
            // The base runs first, so the values below and the final HasUnsavedChanges reset take
            // effect after anything the base sets.
            base.Populate(item, editState, existingEntities);
            ServiceLocationIdentifier = item.ServiceLocationIdentifier;
            ServiceLocationDescription = item.ServiceLocationDescription;
            // Entity key and route template live only in fields with no bindable property. They
            // carry over unchanged from Populate to PrepareItem.
            _serviceLocationEntityKey = item.ServiceLocationEntityKey;
            _routeTemplate = item.RouteTemplate;
            // Reset last so a freshly loaded item starts as unchanged, whatever the property
            // setters above may have triggered.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Prepares the item for saving.
        /// </summary>
        /// <param name="item">The item to save model back to.</param>
        public override void PrepareItem(ref ServiceableStopTemplate item)
        {
            // The base copies its part first, then the stop-specific values are written onto the
            // same item.
            base.PrepareItem(ref item);
            item.ServiceLocationIdentifier = ServiceLocationIdentifier;
            item.ServiceLocationDescription = ServiceLocationDescription;
            item.ServiceLocationEntityKey = _serviceLocationEntityKey;
            item.RouteTemplate = _routeTemplate;
            // Once the values are written back, the item and view model agree, so nothing is left
            // pending.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Validates the entire entity.
        /// </summary>
        /// <returns>Always null; no validation is performed.</returns>
        public override ValidationResult Validate()
        {
            return null;
        }
    }
}
