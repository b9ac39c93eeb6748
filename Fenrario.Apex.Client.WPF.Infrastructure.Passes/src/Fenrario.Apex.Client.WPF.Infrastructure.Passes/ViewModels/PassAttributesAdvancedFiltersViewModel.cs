/*
 * Wraps an expression editor so that pass filter expressions can be loaded from, and read back as,
 * a single And or Or root expression. Populate converts a root's children to client form and hands
 * the editor a one-element list holding that root. RootExpression reverses this: it converts the
 * children back and builds a new And or Or of the same kind. Property changes on the editor are
 * re-raised as a change of ExpressionsViewModel, and reading RootExpression also refreshes
 * ContainsExpressions and the tooltip list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
using System.ComponentModel;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels
{
    public class PassAttributesAdvancedFiltersViewModel : EditableViewModel
    {
        #region Private Fields
        private readonly EntityPropertyDescriptorList<PassFilterOrder> _entityPropertyDescriptorList;
        #endregion

        #region .ctor
        public PassAttributesAdvancedFiltersViewModel(IExpressionsViewModel<PassFilterOrder> expressionsViewModel, EntityPropertyDescriptorList<PassFilterOrder> entityPropertyDescriptorList)
        { 
            ExpressionsViewModel = expressionsViewModel;
            _entityPropertyDescriptorList = entityPropertyDescriptorList;

            // Any change on the editor is forwarded as a change of this view model's
            // ExpressionsViewModel property, so bindings on it re-evaluate.
            expressionsViewModel.PropertyChanged += ExpressionsViewModel_PropertyChanged;
        }
        #endregion

        #region Public Properties
        public IExpressionsViewModel<PassFilterOrder> ExpressionsViewModel { get; private set; }

        public Boolean ContainsExpressions
        {
            get
            {
                // An empty list means nothing is shown at all; the single empty composite case
                // below is the other way the list counts as empty.
                if (ExpressionsViewModel.ExpressionViewModels.Count > 0)
                {
                    // If the expression view model is empty the UI is just showing the root 'And/Or' with no other view models, so return false.
                    if (ExpressionsViewModel.ExpressionViewModels.Count == 1 && ExpressionsViewModel.ExpressionViewModels[0] is ICompositeExpressionViewModel<PassFilterOrder> && 
                        (ExpressionsViewModel.ExpressionViewModels[0] as ICompositeExpressionViewModel<PassFilterOrder>).AllViewModels.Count == 0)
                    {
                        return false;
                    }
                    return true;
                }

                return false;
            }
        }

        public Boolean IsVisible
        {
            // Read from the current user's purchased features on every access, with no change
            // notification.
            get { return PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.ExtendedPassAttributeFiltering); }
        }

        /// <summary>
        /// Clear the tile area of expressions.
        /// </summary>
        public void ClearExpressions()
        {
            // Removes items from the end while anything counts as present; it stops once only an
            // empty root composite remains, so that root stays in the list.
            while (ContainsExpressions)
            {
                ExpressionsViewModel.ExpressionViewModels.RemoveAt(ExpressionsViewModel.ExpressionViewModels.Count - 1);
            }
        }
        #endregion

        #region CompositeExpression RootExpression
        // The TileArea works with expression view models which are easier/better to bind to, but we need
        // expression base models to perform searches. This will convert the 'friendly' view models to
        // expression models. Currently there is only support for a 2 level expression where the 2 level
        // needs to be 'And' or 'Or'.
        public CompositeExpressionBase RootExpression
        {
            get
            {
                // Update the ToolTip with the current expressions.
                UpdateTooltipExpressions();

                // Only the shape Populate produces, a single composite at the top, is converted;
                // any other shape returns null.
                if (ExpressionsViewModel.Expressions.Length == 1 && ExpressionsViewModel.Expressions[0] is CompositeExpressionBase)
                {
                    var compositeExpression = ExpressionsViewModel.Expressions[0] as CompositeExpressionBase;

                    var serverExpressions = ExpressionTool.ConvertToServerExpressionList(new List<SimpleExpressionBase>(compositeExpression.Expressions));

                    // When conversion returns no expressions, for example from an empty root, the
                    // result is null, the same as having no filter.
                    if (serverExpressions.Count == 0)
                    {
                        return null;
                    }

                    CompositeExpressionBase result;

                    // NOTE: We know we are only returning And or Or so there is no need to check others.
                    if (compositeExpression is AndExpression)
                    {
                        var expression = new AndExpression()
                        {
                            Expressions = serverExpressions.ToArray(),
                        };

                        result = expression;
                    }
                    else
                    {
                        // Any composite that is not an AndExpression becomes an OrExpression here.
                        var expression = new OrExpression()
                        {
                            Expressions = serverExpressions.ToArray(),
                        };

                        result = expression;
                    }

                    return result;
                }

                return null;
            }
        }

        public List<ExpressionInfo> ToolTipExpressions
        {
            get
            {
                // Rebuilt from the current expressions on every read, so UpdateTooltipExpressions
                // only needs to announce the change.
                return ExpressionsHelper.BuildToolTipExpressions<PassFilterOrder>(new List<SimpleExpressionBase>(ExpressionsViewModel.Expressions), _entityPropertyDescriptorList);
            }
        }
        #endregion

        #region Public Methods
        public void Populate(CompositeExpressionBase rootExpression)
        {
            // Cleared first so that a null root leaves the editor empty instead of keeping earlier
            // filters.
            ExpressionsViewModel.ExpressionViewModels.Clear();

            if (rootExpression != null)
            {
                var clientExpressions = ExpressionTool.ConvertToClientExpressionList(new List<SimpleExpressionBase>(rootExpression.Expressions));
                // The converted children are written back into the passed root object itself, so
                // the caller's instance is changed.
                rootExpression.Expressions = clientExpressions.ToArray();

                // Wrapped as a one-element array, which is the shape RootExpression checks for.
                ExpressionsViewModel.Expressions = new SimpleExpressionBase[] { rootExpression };
            }
        }

        public void UpdateTooltipExpressions()
        {
            OnPropertyChanged("ContainsExpressions", false, false);
            OnPropertyChanged("ToolTipExpressions", false, false);
        }
        #endregion

        #region Event Handlers
        private void ExpressionsViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged("ExpressionsViewModel");
        }
        #endregion
    }
}
