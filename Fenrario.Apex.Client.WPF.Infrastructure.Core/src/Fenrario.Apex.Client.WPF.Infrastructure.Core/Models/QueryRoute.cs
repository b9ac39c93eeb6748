using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Models
{
	/// <summary>
	/// This class is a bootleg class to work around the issue of the base being abstract.
	/// 
	/// In order to deliver a larger amount of data quickly, a leaner version of the PathRouteJaxb object was created
	/// on the web service.  This lean version handles both the StrategicRouteJaxb and Route values and has one of each on
	/// it, only one is ever populated,  If StrategicRouteJaxb is populated, the query returned strategic routes, if Route is
	/// populated, it returned normal routes.
	///
	/// This should only be used as a QUERY object.
	/// </summary>
	public class QueryRoute : Route
	{
	} 
}
