/*
 * Describes one node of a tree of data warehouse operations unit permissions. Each node is keyed
 * by unit and permission entity keys. The tree is linked through Parent and Items and derives the
 * state of non-leaf nodes from their children.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces
{
	public interface IDataWarehouseOperationsUnitPermissionViewModel : IEntityViewModel<DataWarehouseOperationsUnitPermission>, IEditableViewModel
	{
		string Title { get; set; }
		bool? HasPermission { get; set; }
		long DataWarehouseOperationUnitEntityKey { get; set; }
		long PermissionEntityKey { get; set; }
		List<IDataWarehouseOperationsUnitPermissionViewModel> Items { get; }
		IDataWarehouseOperationsUnitPermissionViewModel Parent { get; set; }
		void AddChild(IDataWarehouseOperationsUnitPermissionViewModel item);
		/// <summary>
		/// Returns a nullable bool, so a branch can report a third state besides granted or denied.
		/// </summary>
		bool? BuildNonLeafPermissions(IDataWarehouseOperationsUnitPermissionViewModel branch);
		void SetAllChildrenToTopParent(IDataWarehouseOperationsUnitPermissionViewModel item, bool permissionValue);
		void SetPermissionFromChildren();
		/// <summary>
		/// Clears the record of pending changes held by the implementation.
		/// </summary>
		void ResetChangesFlag();
	}
}
