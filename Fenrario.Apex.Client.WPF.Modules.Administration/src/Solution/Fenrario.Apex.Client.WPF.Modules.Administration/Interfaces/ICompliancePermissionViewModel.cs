/*
 * Describes one node of a tree of compliance permissions, linked through Parent and Items. Each
 * node is identified by a permission group type and a name.
 */
using System;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces
{
	public interface ICompliancePermissionViewModel : IEditableViewModel
	{
		string Title { get; set; }
		bool? HasPermission { get; set; }
		Type PermissionGroup { get; set; }
		string PermissionName { get; set; }
		List<ICompliancePermissionViewModel> Items { get; }
		ICompliancePermissionViewModel Parent { get; set; }
		void AddChildPermissionViewModel(ICompliancePermissionViewModel viewModel);
		void SetPermissionFromChildren();
		/// <summary>
		/// The set is passed by ref, so an implementation can change the caller's variable itself,
		/// not only the object it refers to.
		/// </summary>
		void PrepareItem(ref CompliancePermissions permissionSet);
	}
}
