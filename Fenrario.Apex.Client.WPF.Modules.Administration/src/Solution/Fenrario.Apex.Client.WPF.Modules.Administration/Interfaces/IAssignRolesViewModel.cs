/*
 * Contract for the role assignment dialog. It exposes the lookup lists and the current selection,
 * and two commands act on them: NewRoles and AssignRoles.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces
{
	/// <summary>
	/// Interface expected from AssignRolesViewModel.
	/// </summary>
	public interface IAssignRolesViewModel : IBaseViewModel, INotifyPropertyChanged
	{
		List<RoleAssignment> Assignments { get; }

		IEnumerable<Region> Regions { get; }

		List<BusinessUnit> BusinessUnits { get; }

		List<Role> Roles { get; }

		BusinessUnit SelectedBusinessUnit { get; set; }

		/// <summary>
		/// Settable as a whole list, so a new selection replaces the previous one instead of being
		/// merged into it.
		/// </summary>
		List<Role> SelectedRoles { get; set; }

		ICommand NewRoles { get; }

		ICommand AssignRoles { get; }
	}
}
