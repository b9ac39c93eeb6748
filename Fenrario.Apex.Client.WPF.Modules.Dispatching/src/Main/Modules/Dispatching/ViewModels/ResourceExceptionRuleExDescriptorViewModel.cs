/*
 * Represents one entry in a rule's list of condition descriptors, linked to a parameter group and
 * to the owning ResourceExceptionRuleExViewModel. RuleViewModel and ParameterGroupItem must both
 * be set before Remove runs or Descriptor is read. Descriptor's text depends on the entry's
 * position in RuleViewModel.DescriptorViewModels. Remove therefore takes the entry out of that
 * collection, marks its group as not in use, re-enables the groups, and makes every remaining
 * entry re-read its text. If the group points at the special function page, Remove also clears the
 * rule's selected function.
 */
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Dispatching.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    public class ResourceExceptionRuleExDescriptorViewModel : BaseViewModel
    {
        private string _descriptor;
        private ResourceExceptionRuleExWizardPage _page;
        private bool _isRemoveable;

        #region .Ctor

        public ResourceExceptionRuleExDescriptorViewModel(ICustomLogger customLogger)
        {
        }
        #endregion .Ctor

        /// <summary>
        /// The entry leaves the collection before the notifications at the end. That way each
        /// remaining entry's IsFirstRemoveable, and so its "and" prefix, is evaluated against the
        /// new positions.
        /// </summary>
        public virtual void Remove()
        {
            // remove descriptor view model
            if (RuleViewModel.DescriptorViewModels.Contains(this))
                RuleViewModel.DescriptorViewModels.Remove(this);

            // special function type
            if (ParameterGroupItem.ReferencePage == ResourceExceptionRuleExWizardPage.SpecialFunctionPage)
            {
                // remove special function view model
                RuleViewModel.SelectedFunctionViewModel = null;
            }

            // set item not used
            ParameterGroupItem.IsInUse = false;

            // parameter group state
            RuleViewModel.EnableAppropriateParameterGroups();

            // -----------------------------------------------------------------------------------------
            // Descriptions acquire "and" if dependent parameter group removed.
            // can add "AND" to condition, so time to reset description displayed in grid
            // -----------------------------------------------------------------------------------------
            foreach (var descriptorViewModel in RuleViewModel.DescriptorViewModels)
                descriptorViewModel.OnPropertyChanged("Descriptor");
        }

        public string Descriptor
        {
            // Fixed and first removable entries show plain text, and any later removable entry is
            // wrapped in AndFormat. Example: with removable entries at positions 2 and 3, the one
            // at 3 gets the prefix. After the entry at 2 is removed, the former 3 moves to
            // position 2 and loses the prefix.
            get
            { return IsFirstRemoveable || !IsRemoveable ? _descriptor : string.Format(ProjectResources.AndFormat, _descriptor); }
            set
            {
                if (_descriptor != value)
                {
                    _descriptor = value;
                    OnPropertyChanged("Descriptor");
                }
            }
        }

        public ResourceExceptionRuleExWizardPage Page
        {
            get { return _page; }
            set
            {
                if (_page != value)
                {
                    _page = value;
                    OnPropertyChanged("Page");
                }
            }
        }
        
        public ResourceExceptionRuleExViewModel.ParameterGroupViewModel ParameterGroupItem { get; set; }

        public bool IsRemoveable
        {
            get { return _isRemoveable; }
            set
            {
                if (_isRemoveable != value)
                {
                    _isRemoveable = value;
                    OnPropertyChanged("IsRemoveable");
                }
            }
        }

        public bool IsFirstRemoveable
        {
            // The entry counts as first removable only at index 2 of the owning collection.
            // IndexOf returns -1 for an entry that has been removed, so a detached entry never
            // qualifies.
            get { return RuleViewModel.DescriptorViewModels.IndexOf(this) == 2; }
        }

        public ResourceExceptionRuleExViewModel RuleViewModel { get; set; }
    }
}
