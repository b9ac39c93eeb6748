/*
 * Presents the outcome of a service-time update job. Populate takes the evaluated count and either
 * the report records or, when there are none, a resource message. ResetResults blanks the message
 * and empties the records. Populate does nothing when the job has no Result.
 */
using System.Collections.ObjectModel;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    public class ServiceTimeUpdateResultsViewModel : BaseViewModel
    {
        private string _noServiceItemsToUpdateInfoString;

        /// <summary>
        /// This auto-property raises no notification of its own, so Populate raises it by name
        /// after assigning it.
        /// </summary>
        public int NumberItemsEvaluated { get; set; }

        public string NoServiceItemsToUpdateInfoString
        {
            get { return _noServiceItemsToUpdateInfoString; }
            set
            {
                if (NoServiceItemsToUpdateInfoString != value)
                {
                    _noServiceItemsToUpdateInfoString = value;
                    OnPropertyChanged("NoServiceItemsToUpdateInfoString");
                }
            }
        }

        public ObservableCollection<ServiceTimeUpdateReport.Record> UpdateResults { get; set; }

        public void Populate(UpdateServiceTimeJobInfo jobInfo)
        {
            if (jobInfo.Result != null)
            {
                NumberItemsEvaluated = jobInfo.Result.NumItemsEvaluated;
                OnPropertyChanged("NumberItemsEvaluated");

                // An empty record array shows the message instead of a list. When records exist,
                // the message is left as it was, so clearing it is up to ResetResults.
                if (jobInfo.Result.Records.Length > 0)
                {
                    // A new collection replaces the old one, so bindings learn of it only through
                    // the explicit notification that follows.
                    UpdateResults = new ObservableCollection<ServiceTimeUpdateReport.Record>(jobInfo.Result.Records);
                    OnPropertyChanged("UpdateResults");
                }
                else
                {
                    NoServiceItemsToUpdateInfoString = ProjectResources.NoServiceItemsToUpdateMessage;
                }
            }
        }

        public void ResetResults()
        {
            NoServiceItemsToUpdateInfoString = string.Empty;

            if (UpdateResults != null)
            {
                // The existing collection is emptied in place rather than replaced, so bound views
                // see the removal through the collection's own change events.
                UpdateResults.Clear();
            }
        }
    }
}
