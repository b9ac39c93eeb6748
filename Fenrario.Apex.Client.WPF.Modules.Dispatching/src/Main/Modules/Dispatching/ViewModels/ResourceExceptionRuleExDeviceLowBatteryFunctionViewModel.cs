/*
 * Function view model for a low battery condition: it holds a Level threshold and builds its
 * descriptor text by formatting FormatString with that level.
 */
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation;
using Fenrario.Apex.Client.WPF.Modules.Dispatching.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    /// <summary>
    /// ResourceExceptionRuleExDeviceLowBattery expception rule function view model.
    /// </summary>
    public class ResourceExceptionRuleExDeviceLowBatteryFunctionViewModel : ResourceExceptionRuleExFunctionViewModel
    {
        private int _level;

        public int Level
        {
            get
            {
                return _level;
            }
            set
            {
                if (_level != value)
                {
                    _level = value;
                    OnPropertyChanged("Level");
                }
            }
        }

        public string LevelCaption { get; set; }

        /// <summary>
        /// A null or empty FormatString gives an empty descriptor. Otherwise Level fills
        /// placeholder {0}, so a FormatString of "{0}%" with Level 15 yields "15%".
        /// </summary>
        protected override string GenerateDescriptor()
        {
            if (string.IsNullOrEmpty(FormatString))
                return string.Empty;
            else
                return string.Format(FormatString, Level);
        }
    }
}
