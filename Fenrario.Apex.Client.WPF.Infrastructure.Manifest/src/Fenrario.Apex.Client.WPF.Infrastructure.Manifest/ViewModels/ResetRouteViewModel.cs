/*
 * Backs a yes-or-no dialog to reset a route: Populate chooses the message, and the caller reads
 * IsCanceled after the dialog closes.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    /// <summary>
    /// ViewModel for resetting a route.
    /// </summary>
    public class ResetRouteViewModel : BaseDialogViewModel
    {
        private string _description;

        public ResetRouteViewModel(ITitleViewModel titleInfo) : base(titleInfo)
        {
            titleInfo.Title = ProjectResources.ResetRouteCaption;
            YesCommand = new DelegateCommandEx(YesExecute, YesCanExecute);
            // Starts canceled, so closing the dialog any way other than the Yes command counts as
            // a cancel.
            IsCanceled = true;
        }

        public DelegateCommandEx YesCommand { get; private set; }

        public bool IsCanceled { get; private set; }

        public string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        public void Populate(Route route)
        {
            // Routes already loaded to a mobile device get a message naming the route's
            // Identifier; all others get the generic reset text.
            Description = route.IsLoadedToMobileDevice
                    ? string.Format(ProjectResources.ResetMobileRouteMessage, route.Identifier)
                    : ProjectResources.ResetRouteMessage;
        }

        private bool YesCanExecute(object o)
        {
            return true;
        }

        private void YesExecute(object o)
        {
            // This is cleared before FireRequestClose, so handlers reacting to the close already
            // see the confirmed state.
            IsCanceled = false;
            FireRequestClose(o);
        }
    }
}
