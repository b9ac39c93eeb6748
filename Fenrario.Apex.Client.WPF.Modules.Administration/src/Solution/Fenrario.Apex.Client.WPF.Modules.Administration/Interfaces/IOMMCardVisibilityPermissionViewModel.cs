/*
 * Contract for one OMM card visibility option: a title, an on or off flag, and a read-only enum
 * value.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces
{
	public interface IOMMCardVisibilityPermissionViewModel : IEditableViewModel
	{
		string Title { get; set; }
		bool IsItemSet { get; set; }
		OMMCardVisibilityPermissions EnumValueSet { get; }
		string EntityName { get; set; }
	}
}
