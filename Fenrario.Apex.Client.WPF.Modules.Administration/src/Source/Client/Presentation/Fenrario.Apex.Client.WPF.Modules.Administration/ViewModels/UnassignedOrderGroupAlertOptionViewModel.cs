/*
 * Edits an UnassignedOrderGroupAlertOption, keeping its single Parameter in one of two slots
 * chosen by Flag: PriorityParameter for the Priority flag and UrgencyParameter for the Urgency
 * flag. Populate sorts the loaded parameter into the slot for the loaded flag. PrepareItem reads
 * back only the slot for the current flag, so the flag decides which slot counts at save time.
 * Priority and Urgency expose the integer inside their own slot.
 */
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    public class UnassignedOrderGroupAlertOptionViewModel : AlertOptionViewModel
    {
        private UnassignedOrderGroupAlertFlags _flag;
        
        public void Populate(UnassignedOrderGroupAlertOption item)
        {
            base.Populate(item);

            Flag = item.Flag;

            // Example: with Flag set to Urgency, item.Parameter goes to UrgencyParameter and
            // PriorityParameter keeps whatever it held before. Only a flag matching neither branch
            // clears both slots.
            if (Flag == UnassignedOrderGroupAlertFlags.Priority)
            {
                PriorityParameter = item.Parameter;
            }
            else if (Flag == UnassignedOrderGroupAlertFlags.Urgency)
            {
                UrgencyParameter = item.Parameter;
            }
            else
            {
                // The chained assignment sets UrgencyParameter to null first and then
                // PriorityParameter. Each setter raises its change event only if its slot was not
                // already null.
                PriorityParameter = UrgencyParameter = null;
            }
        }

        public void PrepareItem(ref UnassignedOrderGroupAlertOption item)
        {
            AlertOption option = item;
            base.PrepareItem(ref option);

            item.Flag = Flag;

            // If Flag was switched after Populate, say from Priority to Urgency, the Urgency slot
            // is written here even when it is still null, and the Priority slot is not saved.
            if (Flag == UnassignedOrderGroupAlertFlags.Priority)
            {
                item.Parameter = PriorityParameter;
            }
            else if (Flag == UnassignedOrderGroupAlertFlags.Urgency)
            {
                item.Parameter = UrgencyParameter;
            }
            else
            {
                item.Parameter = null;
            }
        }

        public UnassignedOrderGroupAlertFlags Flag
        {
            get { return _flag; }
            set
            {
                if (_flag != value)
                {
                    _flag = value;
                    OnPropertyChanged("Flag");
                }
            }
        }

        public string FlagLabel
        {
            get
            {
                return Flag.ToLocalizedString();
            }
        }

        private AlertParameter _priorityAlertParameter;

        /// <summary>
        /// Holds the parameter that is saved when Flag is Priority. The Priority property below
        /// reads it only if it is a PriorityAlertParameter.
        /// </summary>
        public AlertParameter PriorityParameter
        {
            get { return _priorityAlertParameter; }
            set
            {
                if (_priorityAlertParameter != value)
                {
                    _priorityAlertParameter = value;
                    OnPropertyChanged("PriorityParameter");
                }
            }
        }

        private AlertParameter _urgencyAlertParameter;

        public AlertParameter UrgencyParameter
        {
            get { return _urgencyAlertParameter; }
            set
            {
                if (_urgencyAlertParameter != value)
                {
                    _urgencyAlertParameter = value;
                    OnPropertyChanged("UrgencyParameter");
                }
            }
        }

        public int Priority
        {
            get 
            {
                // Returns 0 when the slot is empty or holds another type, and in that case the
                // setter drops writes.
                var parameter = PriorityParameter as PriorityAlertParameter;

                return (parameter != null) ? parameter.Value : default(int);
            }
            set
            {
                var parameter = PriorityParameter as PriorityAlertParameter;

                if (parameter != null && parameter.Value != value)
                {
                    // The change goes into the slot's object in place, so PriorityParameter is
                    // announced as well as Priority.
                    parameter.Value = value;
                    OnPropertyChanged("Priority");
                    OnPropertyChanged("PriorityParameter");
                }
            }
        }

        public int Urgency
        {
            get 
            {
                var parameter = UrgencyParameter as UrgencyAlertParameter;

                return (parameter != null) ? parameter.Value : default(int);
            }
            set
            {
                // Mirrors Priority: writes reach only an UrgencyAlertParameter held in
                // UrgencyParameter, and both Urgency and UrgencyParameter are announced on a real
                // change.
                var parameter = UrgencyParameter as UrgencyAlertParameter;

                if (parameter != null && parameter.Value != value)
                {
                    parameter.Value = value;
                    OnPropertyChanged("Urgency");
                    OnPropertyChanged("UrgencyParameter");
                }
            }
        }
    }
}
