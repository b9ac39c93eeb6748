using System;
using System.Collections.Generic;
using System.Windows;
using System.Xml.Serialization;
using Fenrario.Apex.Client.Common.Core.Authentication.Parameters;
using Fenrario.Apex.Client.Common.Core.Controls.Behaviors;
using Fenrario.Apex.Client.Common.Core.Controls.Details;
using Fenrario.Apex.Client.Common.Core.Controls.Details.Routes;
using Fenrario.Apex.Client.Common.Core.Converters;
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

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extension methods for the LayoverDepartureType enumeration
    /// </summary>
    public static class LayoverDepartureTypeExtensions
    {
        /// <summary>
        /// Returns the display text for self.
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static string ToLocalizedString(this LayoverDepartureType self)
        {
            switch (self)
            {
                case LayoverDepartureType.FixedDuration:
                    return ProjectResources.FixedDurationCaption;
                case LayoverDepartureType.FixedDeparture:
                    return ProjectResources.FixedDepartureCaption;
                case LayoverDepartureType.FixedArrival:
                    return ProjectResources.FixedArrivalAtNextStopCaption;
                default:
                    return ProjectResources.UnknownCaption;

            }
        }

        /// <summary>
        /// Returns a collection of all LayoverDepartureTypes including display values
        /// </summary>
        public static System.Collections.Generic.Dictionary<String, LayoverDepartureType> LayoverDepartureTypeCollection
        {
            get
            {
                return Tools.EnumeratorTool.GetEnumeratorDictionary<LayoverDepartureType>();
            }
        }
    }
}
