/*
 * Describes one node of a tree of per-entity permissions. Each node is linked to its Parent, holds
 * children in Items, and derives its own state from them through SetPermissionFromChildren. The
 * permissions are nullable bools, so a node can hold a third state besides granted or denied.
 */
using System.Collections.ObjectModel;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces
{
	/// <summary>
	/// Each value is a distinct bit, so combinations stay unambiguous. For example, CanSave with
	/// CanDelete is 3, which matches no single member.
	/// </summary>
	public enum AggregateRootPermissionFlag
	{
		CanSave = 1,
		CanDelete = 2,
		CanImport = 4
	}

	public interface IAggregateRootPermissionViewModel : IEntityViewModel<AggregateRootPermission>, IEditableViewModel
	{
		string Title { get; set; }
		bool? AllPermissions { get; set; }
		bool? CanSave { get; set; }
		bool? CanDelete { get; set; }
		bool? CanImport { get; set; }
		bool CanManipulateEntity { get; }
		bool HasDeletePermission { get; }
		bool HasImportPermission { get; }
		string EntityName { get; set; }
		ObservableCollection<IAggregateRootPermissionViewModel> Items { get; }
		IAggregateRootPermissionViewModel Parent { get; set; }
		void AddChild(IAggregateRootPermissionViewModel item);
		void SetPermissionFromChildren();
		int Level { get; set; }
		AggregateRootPermission.Phases? Phase { get; set; }
	}
}
