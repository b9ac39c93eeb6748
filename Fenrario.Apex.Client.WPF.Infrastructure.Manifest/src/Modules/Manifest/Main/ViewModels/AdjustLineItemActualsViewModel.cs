/*
 * Dialog view model for adjusting line-item actuals of one serviceable stop, working on deep
 * copies of its orders. Populate copies each order and flattens the copies' line items into
 * LineItems for editing. UpdateOrderActualsFromLineItem recalculates the owning copy's quantities
 * after a line item changes. Saving writes the copies back into the stop through Prepare and
 * closes; closing any other way asks for confirmation when there are unsaved changes and leaves
 * the stop's orders untouched.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    public class AdjustLineItemActualsViewModel : BaseDialogViewModel
    {
        private IUserMessageService _userMessageService;
        private ServiceableStopActuals _stop;
        private List<OrderActuals> _orders;

        public AdjustLineItemActualsViewModel(IUserMessageService userMessageService)
        {
            TitleInfo.Title = AdjustLineItemActualsView.WindowTitle;
            SaveCommand = new DelegateCommandEx<object>(SaveExecute, SaveCanExecute, false);
            LineItems = new ObservableCollectionEx<LineItemActuals>();
            _userMessageService = userMessageService;
        }

        /// <summary>
        /// This must run before Prepare or UpdateOrderActualsFromLineItem, because both rely on
        /// _stop and _orders being set here.
        /// </summary>
        public void Populate(ServiceableStopActuals stop)
        {
            _stop = stop;
            _orders = new List<OrderActuals>();
            foreach (var originalValue in stop.Orders)
            {
                // Deep copies keep the edits away from stop.Orders until Prepare swaps them in, so
                // cancelling discards them.
                var orderActuals = originalValue.DeepCopy<OrderActuals>();
                _orders.Add(orderActuals);
                // LineItems holds the copies' own line items, so grid edits change the copied
                // orders directly.
                LineItems.AddRange(orderActuals.LineItems, false);
            }
        }

        public void Prepare()
        {
            // The stop's whole order array is replaced by the edited copies.
            _stop.Orders = _orders.ToArray();
        }

        public void UpdateOrderActualsFromLineItem(LineItemActuals lineItemActuals)
        {
            // The owning order is found by Identifier. If none matches, nothing is recalculated,
            // and if several match, only the first is recalculated.
            var order = _orders.FirstOrDefault(o => o.Identifier == lineItemActuals.OrderIdentifier);
            if (order != null)
                order.RecalculateQuantitiesFromLineItems();
        }

        public ObservableCollectionEx<LineItemActuals> LineItems { get; private set; }

        public ICommand SaveCommand { get; private set; }

        public string PrimaryQuantitiesTitle
        {
            // Each quantity title inserts the business unit's aliased default worker-actuals unit
            // into a resource format string, evaluated every time the getter runs.
            get { return String.Format(Infrastructure.Core.Resources.ProjectResources.QuantityTitleFormat, SingleRegionContext.Current.BusinessUnit.AliasedDefaultWorkerActualsUnit); }
        }

        public string PrimaryOverQuantitiesTitle
        {
            get { return String.Format(Infrastructure.Core.Resources.ProjectResources.OverQuantityTitleFormat, SingleRegionContext.Current.BusinessUnit.AliasedDefaultWorkerActualsUnit); }
        }

        public string PrimaryShortQuantitiesTitle
        {
            get { return String.Format(Infrastructure.Core.Resources.ProjectResources.ShortQuantityTitleFormat, SingleRegionContext.Current.BusinessUnit.AliasedDefaultWorkerActualsUnit); }
        }

        public string PrimaryDamagedQuantitiesTitle
        {
            get { return String.Format(Infrastructure.Core.Resources.ProjectResources.DamagedQuantityTitleFormat, SingleRegionContext.Current.BusinessUnit.AliasedDefaultWorkerActualsUnit); }
        }

        public bool IsRatioModeEnabled 
        {
            get { return SingleRegionContext.Current.Region.MobileDevice.EnableRatioMode; }
        }

        protected override void FireRequestClose(object o)
        {
            if (HasUnsavedChanges)
            {
                // prompt
                if (_userMessageService.AskQuestion(Infrastructure.Presentation.Resources.ProjectResources.AreYouSureYouWantToCloseWithoutSavingMessage, string.Empty) == MessageBoxResult.No)
                {
                    // Returning here keeps the dialog open; any answer other than No lets it
                    // close.
                    return;
                }
            }
            base.FireRequestClose(o);
        }

        private void SaveExecute(object view)
        {
            Prepare();

            // The base close is called directly to skip the unsaved-changes prompt above, since
            // the changes have just been written back.
            base.FireRequestClose(view);
        }

        private bool SaveCanExecute(object view)
        {
            // Saving is enabled only after something has changed.
            return HasUnsavedChanges;
        }
    }
}
