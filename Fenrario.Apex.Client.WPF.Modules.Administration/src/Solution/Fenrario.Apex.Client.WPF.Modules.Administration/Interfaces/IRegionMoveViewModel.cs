/*
 * Contract for the region move dialog. Populate receives the regions to move, TargetedRegions
 * holds the possible destinations, and MoveRegionCommand performs the move.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces
{
	/// <summary>
	/// Interface expected for RegionMoveViewModel.
	/// </summary>
	public interface IRegionMoveViewModel : IBaseViewModel, INotifyPropertyChanged
	{
		ICommand MoveRegionCommand { get; }
		List<Region> Regions { get; set; }
		List<Region> TargetedRegions { get; set; }
		void Populate(List<Region> regions);
	}
}
