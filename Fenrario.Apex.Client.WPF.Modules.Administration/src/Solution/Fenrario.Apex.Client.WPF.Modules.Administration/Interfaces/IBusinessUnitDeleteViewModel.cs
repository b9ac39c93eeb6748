/*
 * Contract for the business unit delete dialog. Populate supplies the unit to act on,
 * DeleteBusinessUnitCommand performs the deletion, and RetrieveLastJobStatus reports the last job.
 */
using System.ComponentModel;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces
{
	/// <summary>
	/// Interface expected for BusinessUnitDeleteViewModel
	/// </summary>
	public interface IBusinessUnitDeleteViewModel : IBaseViewModel, INotifyPropertyChanged
	{
		ICommand DeleteBusinessUnitCommand { get; }
		BusinessUnit BusinessUnit { get; set; }
		void Populate(BusinessUnit businessUnit);
		void RetrieveLastJobStatus();
	}
}
