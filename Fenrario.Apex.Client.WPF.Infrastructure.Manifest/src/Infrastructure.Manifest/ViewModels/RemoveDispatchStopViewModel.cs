namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Foundation.Commands;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

    /// <summary>
    /// Confirmation dialog for removing stops from routes. The caller reads IsCanceled,
    /// UnassignOrders and QuantitiesOnVehicle after it closes.
    /// </summary>
    public class RemoveDispatchStopViewModel : BaseDialogViewModel
    {
        public RemoveDispatchStopViewModel(ITitleViewModel titleInfo)
            : base(titleInfo)
        {
            this.TitleInfo.Title = ProjectResources.RemoveCaption;
            this.YesCommand = new DelegateCommandEx(YesExecute, YesCanExecute, true);
            // Starts as canceled, so only YesExecute marks the dialog as confirmed.
            this.IsCanceled = true;
        }

        /// <summary>
        /// Yes button's Command
        /// </summary>
        public DelegateCommandEx YesCommand { get; private set; }

        public bool IsCanceled { get; private set; }

        /// <summary>
        /// Description of stops being removed in dialog.
        /// </summary>
        public string Description { get; private set; }

        /// <summary>
        /// Whether or not to unassign orders onces detached from route
        /// </summary>
        public bool UnassignOrders { get; set; }

        /// <summary>
        /// Whether or not to remove quantities on vehicle by unassigning orders.
        /// </summary>
        public bool QuantitiesOnVehicle { get; set; }

        /// <summary>
        /// Stops to remove in question.
        /// </summary>
        public List<Stop> Stops { get; private set; }

        /// <summary>
        /// Sets stops to be removed and their descriptions.
        /// </summary>
        /// <param name="stops"></param>
        public void Populate(List<Stop> stops)
        {
            this.Stops = stops;
            // Stops must be assigned first, because SetDescription reads it.
            SetDescription();
        }

        /// <summary>
        /// Sets description of what stops are being removed and which route they are on for dialog
        /// </summary>
        private void SetDescription()
        {
            // An empty list throws an ArgumentOutOfRangeException at index 0, and null throws.
            string stopDescription = this.Stops.Count > 1 ? ProjectResources.SelectedStopsCaption : this.Stops[0].ToString();
            var routeDescription = String.Empty;
            // Distinct uses the Route type's own equality to decide which routes count as the
            // same.
            var routes = this.Stops.Select(s => s.Route).Distinct().ToList();

            // One distinct route uses the single-route format, naming the route of the first stop.
            if (routes.Count == 1)
            {
                routeDescription = this.Stops[0].Route.ToString();
                this.Description = string.Format(ProjectResources.RemoveStopsSingleRouteFormat, stopDescription, routeDescription);
            }
            else
            {
                // Each route goes on its own tab-indented line, wrapped in leading and trailing
                // newlines. For routes A and B the result is NewLine, NewLine, tab A, NewLine, tab
                // B, NewLine.
                routeDescription = Environment.NewLine + routes.Aggregate(routeDescription, (current, route) => current + Environment.NewLine + "\t" + route) + Environment.NewLine;
                this.Description = string.Format(ProjectResources.RemoveStopsMultipleRoutesFormat, stopDescription, routeDescription);
            }
        }

        /// <summary>
        /// Can always exec
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        private bool YesCanExecute(object o)
        {
            return true;
        }

        /// <summary>
        /// Sets IsCanceled to false and fire close.
        /// </summary>
        /// <param name="o"></param>
        private void YesExecute(object o)
        {
            this.IsCanceled = false;
            this.FireRequestClose(o);
        }
    }
}
