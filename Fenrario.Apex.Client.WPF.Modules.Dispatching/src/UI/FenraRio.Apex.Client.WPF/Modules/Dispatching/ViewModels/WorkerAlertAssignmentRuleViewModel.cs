/*
 * Edits a worker alert assignment rule, which has a description, a trigger proximity and three
 * optional criteria for routes, service locations and orders. Each criterion lives in its own
 * ExpressionsViewModel. Populate loads the model, converts each stored criterion to client form
 * and registers the three expression editors as children. PrepareItem writes the values back,
 * converting the first client expression of each editor to server form. Validate needs a valid
 * description and at least one criterion that converts before it defers to the base rules. Only
 * index 0 of each editor's expressions is ever checked or saved.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Dispatching.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    public class WorkerAlertAssignmentRuleViewModel : EntityViewModel<WorkerAlertAssignmentRule>
    {
        private string _description;
        private WorkerAlertTriggerProximity _triggerProximity;
        /// <summary>
        /// Backing fields for the three criterion editors. Each is created once in the constructor,
        /// and its Expressions are replaced on every Populate.
        /// </summary>
        private IExpressionsViewModel _routeExpressionsViewModel;
        private IExpressionsViewModel _serviceLocationExpressionsViewModel;
        private IExpressionsViewModel _orderExpressionsViewModel;

        /// <summary>
        /// Each criterion gets its own editor, typed by the model class it edits, and all three
        /// share the container, logger and message service. The dirty flag is cleared after the
        /// editors are assigned, so a freshly built editor starts clean.
        /// </summary>
        public WorkerAlertAssignmentRuleViewModel(IUnityContainer container, ICustomLogger logger, IUserMessageService messageService)
        {
            RouteExpressionsViewModel = new ExpressionsViewModel<WorkerAlertAssignmentRuleRoute>(container, logger, messageService);
            ServiceLocationExpressionsViewModel = new ExpressionsViewModel<WorkerAlertAssignmentRuleServiceLocation>(container, logger, messageService);
            OrderExpressionsViewModel = new ExpressionsViewModel<WorkerAlertAssignmentRuleOrder>(container, logger, messageService);
            HasUnsavedChanges = false;
        }

        public string Description
        {
            get { return _description; }
            set
            {
                if (_description == value)
                    return;
                _description = value;
                OnPropertyChanged("Description");
            }
        }

        public WorkerAlertTriggerProximity TriggerProximity
        {
            get { return _triggerProximity; }
            set
            {
                if (_triggerProximity == value)
                    return;
                _triggerProximity = value;
                OnPropertyChanged("TriggerProximity");
            }
        }

        public IExpressionsViewModel RouteExpressionsViewModel
        {
            get { return _routeExpressionsViewModel; }
            set
            {
                // This is a reference comparison: assigning the same editor instance again raises
                // no notification.
                if (_routeExpressionsViewModel == value)
                    return;
                _routeExpressionsViewModel = value;
                OnPropertyChanged("RouteExpressionsViewModel");
            }
        }

        public IExpressionsViewModel ServiceLocationExpressionsViewModel
        {
            get { return _serviceLocationExpressionsViewModel; }
            set
            {
                if (_serviceLocationExpressionsViewModel == value)
                    return;
                _serviceLocationExpressionsViewModel = value;
                OnPropertyChanged("ServiceLocationExpressionsViewModel");
            }
        }

        public IExpressionsViewModel OrderExpressionsViewModel
        {
            get { return _orderExpressionsViewModel; }
            set
            {
                if (_orderExpressionsViewModel == value)
                    return;
                _orderExpressionsViewModel = value;
                OnPropertyChanged("OrderExpressionsViewModel");
            }
        }

        public override void Populate(WorkerAlertAssignmentRule item, EntityEditState editState, Collection<WorkerAlertAssignmentRule> existingEntities = null)
        {
            base.Populate(item, editState, existingEntities);
            Description = item.Description;
            // A stored proximity of None is shown as Near, so the editor never holds None. For
            // example, a rule saved with None loads as Near, and PrepareItem then writes Near
            // back.
            TriggerProximity = item.TriggerProximity != WorkerAlertTriggerProximity.None ? item.TriggerProximity : WorkerAlertTriggerProximity.Near;
            // ConvertToClientExpressions returns null for a missing or unconvertible criterion, so
            // each editor receives either null or a one-element array.
            RouteExpressionsViewModel.Expressions = ConvertToClientExpressions(item.RouteAssignmentCriteria);
            ServiceLocationExpressionsViewModel.Expressions = ConvertToClientExpressions(item.ServiceLocationAssignmentCriteria);
            OrderExpressionsViewModel.Expressions = ConvertToClientExpressions(item.OrderAssignmentCriteria);

            AddChild(RouteExpressionsViewModel);
            AddChild(ServiceLocationExpressionsViewModel);
            AddChild(OrderExpressionsViewModel);

            // Cleared after every assignment above, so a freshly loaded rule does not count as
            // edited.
            HasUnsavedChanges = false;
        }

        public override void PrepareItem(ref WorkerAlertAssignmentRule item)
        {
            base.PrepareItem(ref item);
            item.Description = Description;
            item.TriggerProximity = TriggerProximity;
            // An editor with no expressions, or whose first expression converts to nothing, stores
            // null for that criterion. Expressions after index 0 are not saved.
            item.RouteAssignmentCriteria = ConvertToServerExpression(RouteExpressionsViewModel);
            item.ServiceLocationAssignmentCriteria = ConvertToServerExpression(ServiceLocationExpressionsViewModel);
            item.OrderAssignmentCriteria = ConvertToServerExpression(OrderExpressionsViewModel);
            HasUnsavedChanges = false;
        }

        public override ValidationResult Validate()
        {
            // The description is checked first and its failure returned unchanged, so a bad
            // description is reported before the criteria check.
            var result = WorkerAlertAssignmentRule.DescriptionValidator.Validate(Description, System.Globalization.CultureInfo.CurrentUICulture);
            if (!result.IsValid)
                return result;

            // A rule needs at least one criterion. If all three editors are empty, or each first
            // expression converts to nothing, the assignment-criteria error is returned instead of
            // the base result.
            if (!HasValidExpression(RouteExpressionsViewModel) && !HasValidExpression(ServiceLocationExpressionsViewModel) && !HasValidExpression(OrderExpressionsViewModel))
                return new ValidationResult(false, Fenrario.Apex.Client.WPF.Modules.Dispatching.Views.Resources.WorkerAlertAssignmentRuleEditView.AssignmentCriteriaRequiredError);

            return base.Validate();
        }

        /// <summary>
        /// Returns true only when the editor has at least one expression and the first one converts
        /// to a non-empty server list. This is the same conversion ConvertToServerExpression does,
        /// so a rule that passes this check saves a converted criterion.
        /// </summary>
        private bool HasValidExpression(IExpressionsViewModel expressionsViewModel)
        {
            if (expressionsViewModel.Expressions == null || !expressionsViewModel.Expressions.Any())
                return false;

            return ExpressionTool.ConvertToServerExpressionList(new List<SimpleExpressionBase> { expressionsViewModel.Expressions[0] }).Any();
        }

        /// <summary>
        /// Wraps the first client expression in a one-item list because ExpressionTool converts
        /// lists. Returns null for a null editor, a null or empty expression list, or an empty
        /// conversion result.
        /// </summary>
        private SimpleExpressionBase ConvertToServerExpression(IExpressionsViewModel expressionsViewModel)
        {
            if (expressionsViewModel == null || expressionsViewModel.Expressions == null || !expressionsViewModel.Expressions.Any()) return null;

            var convertedExpressions = ExpressionTool.ConvertToServerExpressionList(new List<SimpleExpressionBase> { expressionsViewModel.Expressions[0] });
            return !convertedExpressions.Any() ? null : convertedExpressions[0];
        }

        /// <summary>
        /// The reverse of ConvertToServerExpression: one stored criterion becomes a one-element
        /// array, or null when the criterion is null or converts to nothing.
        /// </summary>
        private SimpleExpressionBase[] ConvertToClientExpressions(SimpleExpressionBase criteria)
        {
            if (criteria == null) return null;

            var convertedExpressions = ExpressionTool.ConvertToClientExpressionList(new List<SimpleExpressionBase> { criteria });
            return convertedExpressions.Any() ? new[] { convertedExpressions[0] } : null;
        }
    }
}
