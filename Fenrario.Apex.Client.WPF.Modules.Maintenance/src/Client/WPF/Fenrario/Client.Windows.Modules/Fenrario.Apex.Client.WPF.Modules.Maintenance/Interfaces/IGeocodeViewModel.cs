/*
 * Declares an editable view model for a location's geocode: accuracy, attention reason, method,
 * coordinates, service radius and map markers. Populate fills it from a Location and an edit
 * state. It offers commands to geocode, modify coordinates and edit the radius, raises
 * GeocodeChanged, and returns a ValidationResult from Validate.
 */
using System;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Base.Spatial;
using Coordinate = Fenrario.Base.Spatial.Coordinate;
using ServiceRadius = Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models.ServiceRadius;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Interfaces
{
    public interface IGeocodeViewModel : IEditableViewModel, IBaseViewModel, IDisposable, INotifyPropertyChanged
    {
        GeocodeAccuracy GeocodeAccuracy { get; set; }

        GeocodeAttentionReason GeocodeAttentionReason { get; set; }

        GeocodeMethod GeocodeMethod { get; set; }

        ObservableCollectionEx<MapPoint> Markers { get; set; }

        double Latitude { get; set; }
        double Longitude { get; set; }
        bool CoordinateEditingEnabled { get; set; }
        bool RadiusEditingEnabled { get; set; }
        double ServiceRadiusValue { get; set; }

        /// <summary>
        /// The ServiceRadius type here resolves through the using alias to the
        /// Infrastructure.Mapping.Models type, while ServiceRadiusValue is a plain double.
        /// </summary>
        ServiceRadius MapServiceRadius { get; set; }

        /// <summary>
        /// Populate takes an EntityEditState with the Location, while Prepare takes only the
        /// Location.
        /// </summary>
        void Populate( Location item, EntityEditState editState );
        void Prepare( Location item );
        event EventHandler GeocodeChanged;

        ValidationResult Validate();

        ICommand GeocodeLocationCommand { get; }
        ICommand ModifyCoordinateCommand { get; }
        ICommand CancelModifyCoordinateCommand { get; }
        ICommand EditGeocodeCommand { get; }
        ICommand ConfirmRadiusCommand { get; }
        ICommand CancelRadiusCommand { get; }
        ICommand EditRadiusCommand { get; }

        bool HasSavePermission { get; set; }

        /// <summary>
        /// Coordinate here is the Fenrario.Base.Spatial type, fixed by the alias among the usings.
        /// </summary>
        void OnMapMarkerLocationChanged( Coordinate coordinate );

        IUserMessageService UserMessageService { get; }
    }
}
