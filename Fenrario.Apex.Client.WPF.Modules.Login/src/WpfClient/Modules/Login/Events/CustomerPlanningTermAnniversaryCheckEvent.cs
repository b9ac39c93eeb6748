using Microsoft.Practices.Prism.Events;

namespace Fenrario.Apex.Client.WPF.Modules.Login.Events
{
	/// <summary>
	///  Represents an event fired when an array of CustomerPlanningTermAnniversaryInfoArray info has been modified
	/// </summary>
	public class CustomerPlanningTermAnniversaryCheckEvent : CompositePresentationEvent<object> { }
}
