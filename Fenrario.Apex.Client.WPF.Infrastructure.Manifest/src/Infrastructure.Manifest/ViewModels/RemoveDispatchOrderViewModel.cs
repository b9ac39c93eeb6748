namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    using System.Collections.Generic;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Foundation.Commands;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

    /// <summary>
    /// Confirmation dialog for unassigning stop orders. The caller reads IsCanceled and
    /// QuantitiesOnVehicle after it closes.
    /// </summary>
    public class RemoveDispatchOrderViewModel : BaseDialogViewModel
    {
        public RemoveDispatchOrderViewModel(ITitleViewModel titleInfo)
            : base(titleInfo)
        {
            this.TitleInfo.Title = ProjectResources.UnassignCaption;
            this.YesCommand = new DelegateCommandEx(YesExecute, YesCanExecute, true);
            // Starts as canceled, so closing the dialog any way other than Yes counts as a cancel.
            this.IsCanceled = true;
        }

        /// <summary>
        /// Yes button's Command
        /// </summary>
        public DelegateCommandEx YesCommand { get; private set; }

        public bool IsCanceled { get; private set; }

        /// <summary>
        /// Description of stops being Unassign in dialog.
        /// </summary>
        public string Description { get; private set; }

        /// <summary>
        /// Whether or not to remove quantities on vehicle by unassigning orders.
        /// </summary>
        public bool QuantitiesOnVehicle { get; set; }

        /// <summary>
        /// Orders to unassign in question.
        /// </summary>
        public List<StopOrder> StopOrders { get; private set; }


        /// <summary>
        /// Sets orders to be Unassign and their descriptions.
        /// </summary>
        /// <param name="stopOrders"></param>
        public void Populate(List<StopOrder> stopOrders)
        {
            this.StopOrders = stopOrders;
            // StopOrders must be assigned first, because SetDescription reads it.
            SetDescription();
        }

        /// <summary>
        /// Sets description of what orders are being Unassign and which route they are on for dialog
        /// </summary>
        private void SetDescription()
        {
            // An empty list throws an ArgumentOutOfRangeException at index 0, and null throws.
            // More than one order shows the generic caption instead of the order text.
            string orderDescription = this.StopOrders.Count > 1 ? ProjectResources.SelectedOrdersCaption : this.StopOrders[0].ToString();
            // The route comes from the first order only, even when the orders are on different
            // routes.
            this.Description = string.Format(ProjectResources.UnassignOrdersFormat, orderDescription, this.StopOrders[0].Route);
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
