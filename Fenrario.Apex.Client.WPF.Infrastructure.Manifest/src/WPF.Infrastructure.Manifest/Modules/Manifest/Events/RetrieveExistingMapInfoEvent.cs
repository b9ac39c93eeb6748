/*
 * Internal synchronous event whose payload bundles a list of IFitOnMapView views with the selected
 * entities and builds a menu command over them. Because SynchronousEvent only allows
 * publisher-thread delivery, subscribers have run by the time Publish returns, and any values they
 * set on the settable Views or BringViewToFront properties are already in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events
{
    internal class FitOnExistingMapMenuParameters
    {
        internal FitOnExistingMapMenuParameters(IList<IFitOnMapView> views,
            IEnumerable<DomainEntity> selectedEntities)
        {
            Views = views;
            SelectedEntities = selectedEntities;
            // CanExecute reads the current Views and SelectedEntities each time it is evaluated,
            // so setting them after construction changes whether the command can run.
            MenuCommand = new DelegateCommandEx(MenuCommandExecute, MenuCommandCanExecute, true);
        }

        internal IList<IFitOnMapView> Views { get; set; }
        internal IEnumerable<DomainEntity> SelectedEntities { get; set; }
        internal System.Windows.Input.ICommand MenuCommand { get; set; }
        internal Action<object> BringViewToFront { get; set; }

        private void MenuCommandExecute()
        {

        }

        private bool MenuCommandCanExecute()
        {
            // Both collections must be non-null and non-empty; for example, two views with zero
            // selected entities gives false. Any() may enumerate a lazy SelectedEntities sequence.
            if (Views != null && Views.Any() && SelectedEntities != null && SelectedEntities.Any()) return true;
            return false;
        }
    }

    internal class RetrieveExistingMapInfoEvent : SynchronousEvent<FitOnExistingMapMenuParameters>
    {

    }
}
