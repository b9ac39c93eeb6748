/*
 * Contract for editing an organization address. Populate loads the address and may take a region
 * override model, which defaults to null. Prepare returns the edited address, Validate returns a
 * ValidationResult, and three flags set how strict the checks are.
 */
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces
{
	public interface IOrganizationAddressViewModel : IEditableViewModel
	{
		bool IsFullAddressRequired { get; set; }
		bool IsAbbreviatedAddressRequired { get; set; }
		bool IsNullable { get; set; }
		Country Country { get; }
		Region.OrganizationAddress OrganizationAddress { get; set; }
		void Populate(Region.OrganizationAddress item, OverrideViewModel regionOverrideViewModel = null);
		Region.OrganizationAddress Prepare();
		ValidationResult Validate();
	}
}
