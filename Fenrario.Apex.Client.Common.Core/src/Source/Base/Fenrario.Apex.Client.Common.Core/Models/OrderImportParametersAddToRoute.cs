/*
 * Provides localized captions for the AddToRoute options of order import parameters. It also
 * provides a name-to-value dictionary of those options from EnumeratorTool. The two static members
 * are independent of each other.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Tools;
using RMWResources = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class OrderImportParametersAddToRouteExtensions
    {
        /// <summary>
        /// Each of the four listed options has its own caption. Any other value gives an empty
        /// string rather than an unknown caption.
        /// </summary>
        public static string ToLocalizedString(this OrderImportParameters.AddToRoute self)
        {
            switch (self)
            {
                case OrderImportParameters.AddToRoute.Active:
                    return RMWResources.AddToRouteActiveCaption;
                case OrderImportParameters.AddToRoute.All:
                    return RMWResources.AddToRouteAllCaption;
                case OrderImportParameters.AddToRoute.Built:
                    return RMWResources.AddToRouteBuiltCaption;
                case OrderImportParameters.AddToRoute.None:
                    return RMWResources.AddToRouteNoneCaption;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Built by EnumeratorTool on every read, so the key format is decided by that tool, not
        /// here.
        /// </summary>
        public static Dictionary<string, OrderImportParameters.AddToRoute> AddToRouteCollection
        {
            get
            {
                return EnumeratorTool.GetEnumeratorDictionary<OrderImportParameters.AddToRoute>();
            }
        }
    }
}
