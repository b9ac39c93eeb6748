namespace Fenrario.Apex.Client.WPF.Applications.RouteNavigator
{
    using System;

    /// <summary>
    /// Exception to handle the scenario where the user had no accessible regions so an error may be shown to the user 
    /// </summary>
    public class NoAccessibleRegionsException : Exception
    {
    }
}
