using System;
using System.Collections.Generic;
using System.Windows;
using System.Xml.Serialization;
using Fenrario.Apex.Client.Common.Core.Authentication.Parameters;
using Fenrario.Apex.Client.Common.Core.Controls.Behaviors;
using Fenrario.Apex.Client.Common.Core.Controls.Details;
using Fenrario.Apex.Client.Common.Core.Controls.Details.Routes;
using Fenrario.Apex.Client.Common.Core.EventArguments;
using Fenrario.Apex.Client.Common.Core.EventArguments.Input;
using Fenrario.Apex.Client.Common.Core.EventArguments.Routes;
using Fenrario.Apex.Client.Common.Core.Extensions;
using Fenrario.Apex.Client.Common.Core.Factories;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Interfaces.Business;
using Fenrario.Apex.Client.Common.Core.Interfaces.Caching;
using Fenrario.Apex.Client.Common.Core.Interfaces.Factories;
using Fenrario.Apex.Client.Common.Core.Interfaces.Models;
using Fenrario.Apex.Client.Common.Core.Interfaces.Presenters;
using Fenrario.Apex.Client.Common.Core.Interfaces.Presenters.Internal.Trees;
using Fenrario.Apex.Client.Common.Core.Interfaces.Presenters.Internal.Trees.Items;
using Fenrario.Apex.Client.Common.Core.Interfaces.Presenters.Internal.Trees.Items.Data;
using Fenrario.Apex.Client.Common.Core.Interfaces.Services;
using Fenrario.Apex.Client.Common.Core.Interfaces.Services.Contracts.Data;
using Fenrario.Apex.Client.Common.Core.Interfaces.Services.Contracts.EventArguments;
using Fenrario.Apex.Client.Common.Core.Interfaces.Services.Contracts.SearchConditions;
using Fenrario.Apex.Client.Common.Core.Interfaces.Services.Contracts.Video;
using Fenrario.Apex.Client.Common.Core.Interfaces.Stores;
using Fenrario.Apex.Client.Common.Core.Interfaces.Systems;
using Fenrario.Apex.Client.Common.Core.Interfaces.Systems.References;
using Fenrario.Apex.Client.Common.Core.Interfaces.Systems.Tasks;
using Fenrario.Apex.Client.Common.Core.Interfaces.Ui.Data;
using Fenrario.Apex.Client.Common.Core.Interfaces.Ui.Handlers;
using Fenrario.Apex.Client.Common.Core.Models.Context;
using Fenrario.Apex.Client.Common.Core.Models.Criteria;
using Fenrario.Apex.Client.Common.Core.Models.Messaging;
using Fenrario.Apex.Client.Common.Core.Models.Objects;
using Fenrario.Apex.Client.Common.Core.Models.References;
using Fenrario.Apex.Client.Common.Core.Presenters;
using Fenrario.Apex.Client.Common.Core.Presenters.Internal.Trees;
using Fenrario.Apex.Client.Common.Core.Presenters.Internal.Trees.Items;
using Fenrario.Apex.Client.Common.Core.Properties;
using Fenrario.Apex.Client.Common.Core.Proxies;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Stores;
using Fenrario.Apex.Client.Common.Core.Stores.Data.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Presentation.Token.Definitions;
using Fenrario.Apex.Presentation.Token.Tools;
using Fenrario.Base.QueryExpressions.Enumerations;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extension methods for the RouteSummaryAggregationType enumerations.
    /// </summary>
    public static class RouteSummaryAggregationTypeExtensions
    {
        /// <summary>
        /// Return a display version of the RouteSummaryAggregationType flags.
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static string ToLocalizedString(this RouteSummaryAggregationType self)
        {
            switch (self)
            {
                case RouteSummaryAggregationType.Totals:
                    return ProjectResources.TotalsCaption;
                case RouteSummaryAggregationType.Averages:
                    return ProjectResources.AveragesCaption;
                case RouteSummaryAggregationType.Minimums:
                    return ProjectResources.MinimumsCaption;
                case RouteSummaryAggregationType.Maximums:
                    return ProjectResources.MaximumsCaption;
                case RouteSummaryAggregationType.Variance:
                    return ProjectResources.VarianceCaption;
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Returns a collection of all RouteSummaryAggregationType choices including display values
        /// </summary>
        public static Dictionary<String, RouteSummaryAggregationType> RouteSummaryAggregationTypeCollection
        {
            get
            {
                return Tools.EnumeratorTool.GetEnumeratorDictionary<RouteSummaryAggregationType>();
            }
        }

        /// <summary>
        /// Returns a collection of all RouteSummaryAggregationType that are applicable to plotted routes
        /// </summary>
        public static Dictionary<String, RouteSummaryAggregationType> PlottedRouteSummaryAggregationTypeCollection
        {
            get
            {
                var col = Tools.EnumeratorTool.GetEnumeratorDictionary<RouteSummaryAggregationType>();
                col.Remove(ProjectResources.VarianceCaption);
                return col;
            }
        }
    }
}
