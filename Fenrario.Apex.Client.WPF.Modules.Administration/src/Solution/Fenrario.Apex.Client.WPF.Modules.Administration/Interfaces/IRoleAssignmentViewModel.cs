/*
 * Contract for editing a list of role assignments. Populate loads the list into observable
 * collections for binding. The add and remove commands change it, and PrepareItem writes the
 * result back through a ref list.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces
{
	/// <summary>
	/// Interface expected for RoleAssignmentViewModel.
	/// </summary>
	public interface IRoleAssignmentViewModel : IEditableViewModel
	{
		ObservableCollection<RoleAssignment> Assignments { get; set; }

		ObservableCollection<RoleAssignment> SelectedRoleAssignments { get; set; }

		ICommand AddRoleAssignments { get; }

		ICommand RemoveRoleAssignments { get; }

		void Populate(List<RoleAssignment> assignments);

		void PrepareItem(ref List<RoleAssignment> assignments);

		/// <summary>
		/// Takes a nullable key, so a call can be made for an assignment that has no region key.
		/// </summary>
		Region LookupRegion(long? regionKey);

		/// <summary>
		/// Takes a nullable key, so a call can be made for an assignment that has no business unit
		/// key.
		/// </summary>
		BusinessUnit LookupBusinessUnit(long? businessUnitKey);
	}
}
