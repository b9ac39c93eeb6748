/*
 * Edits a StopTemplateAlertOption. Populate copies the base fields, the flag and the parameter in,
 * and PrepareItem writes them out. Priority exposes the parameter's value only when it is a
 * PriorityAlertParameter, and it is the only typed view over the parameter here.
 */
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    public class StopTemplateAlertOptionViewModel : AlertOptionViewModel
    {
        private StopTemplateAlertFlags _flag;

        public void Populate(StopTemplateAlertOption item)
        {
            base.Populate(item);

            Flag = item.Flag;
            AlertParameter = item.Parameter;
        }

        public void PrepareItem(ref StopTemplateAlertOption item)
        {
            AlertOption option = item;
            // Goes through an AlertOption local because a ref argument must have exactly the
            // parameter's type.
            base.PrepareItem(ref option);

            item.Flag = Flag;
            item.Parameter = AlertParameter;
        }

        public StopTemplateAlertFlags Flag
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
            get { return Flag.ToLocalizedString(); }
        }

        private AlertParameter _alertParameter;

        public AlertParameter AlertParameter
        {
            get { return _alertParameter; }
            set
            {
                if (_alertParameter != value)
                {
                    _alertParameter = value;
                    OnPropertyChanged("AlertParameter");
                }
            }
        }

        /// <summary>
        /// Gives 0 and ignores writes when AlertParameter is null or of another subclass. A real
        /// change edits the parameter in place and also signals AlertParameter.
        /// </summary>
        public int Priority
        {
            get
            {
                var parameter = AlertParameter as PriorityAlertParameter;

                return (parameter != null) ? parameter.Value : default(int);
            }
            set
            {
                var parameter = AlertParameter as PriorityAlertParameter;

                if (parameter != null && parameter.Value != value)
                {
                    parameter.Value = value;
                    OnPropertyChanged("Priority");
                    OnPropertyChanged("AlertParameter");
                }
            }
        }
    }
}
