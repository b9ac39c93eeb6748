/*
 * Contract for the region delete dialog. Populate supplies the region, Refresh returns an updated
 * region, DeleteRegionCommand deletes it, and RetrieveLastJobStatus reports the last job.
 */
using System.ComponentModel;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces
{
	/// <summary>
	/// Interface expected for RegionDeleteViewModel.
	/// </summary>
	public interface IRegionDeleteViewModel : IBaseViewModel, INotifyPropertyChanged
	{
		ICommand DeleteRegionCommand { get; }
		Region Region { get; set; }
		void Populate(Region region);
		Region Refresh(Region region);
		void RetrieveLastJobStatus();
	}
}
