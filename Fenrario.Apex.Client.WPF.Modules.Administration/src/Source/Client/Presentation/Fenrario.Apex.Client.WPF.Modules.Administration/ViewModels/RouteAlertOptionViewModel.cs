/*
 * Maps a RouteAlertOption to and from editable state. Populate copies the shared alert fields
 * through the base class and then the flag, and PrepareItem writes them back in the same order.
 */
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    public class RouteAlertOptionViewModel : AlertOptionViewModel
    {
        private RouteAlertFlags _flag;

        public void Populate(RouteAlertOption item)
        {
            base.Populate(item);

            Flag = item.Flag;
        }

        public void PrepareItem(ref RouteAlertOption item)
        {
            // A ref argument must have exactly the parameter's type, so the base method gets a
            // local of type AlertOption, and the route flag is then written to item itself.
            AlertOption option = item;
            base.PrepareItem(ref option);

            item.Flag = Flag;
        }

        public RouteAlertFlags Flag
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
    }
}
