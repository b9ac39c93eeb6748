/*
 * Describes one node of a tree of permissions, linked through Parent and Items. The state of
 * non-leaf nodes is derived from the children, and ResetChangesFlag clears pending changes.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces
{
	public interface IPermissionViewModel : IEditableViewModel
	{
		string Title { get; set; }
		bool? HasPermission { get; set; }
		Permission PermissionType { get; set; }
		List<IPermissionViewModel> Items { get; }
		IPermissionViewModel Parent { get; set; }
		void AddChild(IPermissionViewModel item);
		bool? BuildNonLeafPermissions(IPermissionViewModel branch);
		void SetPermissionFromChildren();
		void ResetChangesFlag();
	}
}
