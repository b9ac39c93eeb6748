/*
 * Function view model with two options saying whether unpaid and paid breaks count as off duty,
 * each with its own caption. Each setter notifies only when the value actually changes, and
 * through the base class that refreshes the linked descriptor. The descriptor text itself is the
 * base default, the stored text unchanged.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    public class ResourceExceptionRuleExPotentialHOSDutyTimeViolationViewModel : ResourceExceptionRuleExFunctionViewModel
    {
        /// <summary>
        /// Both options start false until the user sets them.
        /// </summary>
        private bool _unpaidBreaksConsideredOffDuty = false;
        private bool _paidBreaksConsideredOffDuty = false;

        public string UnpaidBreaksConsideredOffDutyCaption { get; set; }

        public bool UnpaidBreaksConsideredOffDuty
        {
            get
            {
                return _unpaidBreaksConsideredOffDuty;
            }
            set
            {
                if (_unpaidBreaksConsideredOffDuty != value)
                {
                    _unpaidBreaksConsideredOffDuty = value;
                    OnPropertyChanged("UnpaidBreaksConsideredOffDuty");
                }
            }
        }

        public string PaidBreaksConsideredOffDutyCaption { get; set; }

        public bool PaidBreaksConsideredOffDuty
        {
            get
            {
                return _paidBreaksConsideredOffDuty;
            }
            set
            {
                if (_paidBreaksConsideredOffDuty != value)
                {
                    _paidBreaksConsideredOffDuty = value;
                    OnPropertyChanged("PaidBreaksConsideredOffDuty");
                }
            }
        }
    }
}
