using System;
using System.Collections.Generic;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
	/// <summary>
	/// Describes the users current planning settings. This interface is expected to be implemented
	/// by any planning settings class. (e.g. UserSettingsModel)
	/// </summary>
	public interface IPlanningPersistableSettings
	{
		/// <summary>
		/// Gets and sets the <see cref="Dictionary{Guid,RecurringOrderGridSettings}" /> values.
		/// Key is ViewConfigurationID. Value is the corresponding RecurringOrderGridSettings object.
		/// </summary>
		Dictionary<Guid, RecurringOrderGridSettings> RecurringOrderGridSettingsByViewConfiguration { get; set; }
	}
}
