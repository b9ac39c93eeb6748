using System.ComponentModel;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Interfaces
{
	/// <summary>
	/// Interface for the viewmodel of a daily pass template.
	/// </summary>
	public interface IDailyPassTemplateViewModel
	{
		/// <summary>
		/// Gets the Identifier for the daily pass template.
		/// </summary>
		string Identifier { get; set; }

		/// <summary>
		/// Gets the Description for the daily pass template.
		/// </summary>
		string Description { get; set; }
	}
}
