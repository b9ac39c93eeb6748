/*
 * Serializable domain entity that holds a list of routes and a route type; Description is the
 * type's localized title, and ToString returns that.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Collections.Generic;

    #region RouteSet

    [Serializable]
    public class RouteSet : DomainEntity
    {
        public override string ToString()
        {
            return this.Description;
        }

        public List<Route> Routes { get; set; }

        public virtual String Description {
            get { return Type.ToLocalizedString(); }
        }

        public RouteType Type { get; set; }
    }

    #endregion RouteSet
}
