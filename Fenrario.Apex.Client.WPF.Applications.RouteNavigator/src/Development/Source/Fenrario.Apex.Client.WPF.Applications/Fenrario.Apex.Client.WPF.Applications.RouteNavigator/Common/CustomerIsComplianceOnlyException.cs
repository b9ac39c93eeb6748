namespace Fenrario.Apex.Client.WPF.Applications.RouteNavigator
{
    using System;
    /// <summary>
    /// Exception to handle the scenario where the current logged in customer manages compliance only data
    /// </summary>
    public class CustomerIsComplianceOnlyException : Exception
    {
    }
}
