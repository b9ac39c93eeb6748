/*
 * Descriptor view model for an expressions function. It holds the list of expression details
 * behind the function and clears them when the function is removed from a rule.
 */
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    /// <summary>
    /// The specified resource exception rule function selected is the ExpressionsFunction
    /// </summary>
    public class ResourceExceptionRuleExExpressionsDescriptorViewModel : ResourceExceptionRuleExDescriptorViewModel
    {
        private List<ExpressionInfo> _expressionInfoList;

        public ResourceExceptionRuleExExpressionsDescriptorViewModel(ICustomLogger customLogger)
            : base(customLogger)
        {
        }

        /// <summary>
        /// Clears both the group's expressions and this list, then marks the rule as changed. If
        /// the wizard is on the expressions page for this same group, it is sent back to the
        /// parameter group page so it does not keep showing emptied content. Only then does the
        /// base removal run.
        /// </summary>
        public override void Remove()
        {
            this.ParameterGroupItem.ExpressionsViewModel.Clear();
            this.ExpressionInfoList.Clear();
            this.RuleViewModel.HasUnsavedChanges = true;

            if (this.RuleViewModel.CurrentPage == ResourceExceptionRuleExWizardPage.ExpressionsParameterPage && this.RuleViewModel.SelectedParameterGroupItem == this.ParameterGroupItem)
            {
                this.RuleViewModel.CurrentPage = ResourceExceptionRuleExWizardPage.ParameterGroupPage;
            }

            base.Remove();
        }

        #region Properties

        public List<ExpressionInfo> ExpressionInfoList
        {
            get
            {
                return _expressionInfoList;
            }
            set
            {
                if (_expressionInfoList != value)
                {
                    _expressionInfoList = value;
                    OnPropertyChanged("ExpressionInfoList");
                }
            }
        }

        #endregion
    }
}
