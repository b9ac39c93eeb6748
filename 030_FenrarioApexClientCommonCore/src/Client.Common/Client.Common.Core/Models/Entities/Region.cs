using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using log4net;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Authentication.Parameters;
using Fenrario.Apex.Client.Common.Core.Extensions;
using Fenrario.Apex.Client.Common.Core.Factories;
using Fenrario.Apex.Client.Common.Core.Interfaces.Models;
using Fenrario.Apex.Client.Common.Core.Interfaces.Services.Contracts.Data;
using Fenrario.Apex.Client.Common.Core.Models.Context;
using Fenrario.Apex.Client.Common.Core.Models.Criteria;
using Fenrario.Apex.Client.Common.Core.Models.Objects;
using Fenrario.Apex.Client.Common.Core.Models.References;
using Fenrario.Apex.Client.Common.Core.Pages;
using Fenrario.Apex.Client.Common.Core.Pages.Commands;
using Fenrario.Apex.Client.Common.Core.Properties;
using Fenrario.Apex.Client.Common.Core.Proxies;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Stores;
using Fenrario.Apex.Client.Common.Core.Stores.Data.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Presentation.Common.Foundation.Ui.Pages.Presenters;
using Fenrario.Apex.Presentation.Drawing.Ui.Icons.Small;
using Fenrario.Base.QueryExpressions.Enumerations;
using Fenrario.Base.Regional;
using Fenrario.Base.Regional.Definitions.Calculations;
using Fenrario.Base.Regional.Definitions.Optional;
using Fenrario.Base.Spatial;
using Fenrario.Base.TimeZone;
using Fenrario.Base.TimeZone.Definitions;
using Fenrario.Apex.Presentation.Common.Foundation.Ui.Icons;
using Fenrario.Apex.Client.Common.Core.Resources.Templates.Details;
using TZDefinition = Fenrario.Base.TimeZone.Definitions.TimeZoneDefinition;
using Fenrario.Apex.Client.Common.Core.Models.Objects.Optional;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extension methods for the BreakArrivalDepartureMethod enumerations.
    /// </summary>
    public static class RegionBreakArrivalDepartureMethodExtensions
    {
        public static string ToLocalizedString(this Region.BreakArrivalDepartureMethod self)
        {
            switch (self)
            {
                case Region.BreakArrivalDepartureMethod.AccordingToSequence:
                    return ProjectResources.BreakArrivalDepartureMethodAccordingToSequenceCaption;
                case Region.BreakArrivalDepartureMethod.BestFit:
                    return ProjectResources.BreakArrivalDepartureMethodBestFitCaption;
                case Region.BreakArrivalDepartureMethod.OnDutyStatusChanged:
                    return ProjectResources.BreakArrivalDepartureMethodOnDutyStatusChangedCaption;
                default:
                    return ProjectResources.UnknownCaption;

            }
        }

        /// <summary>
        /// Returns a collection of all BreakArrivalDepartureMethods including integer values and display values
        /// </summary>
        public static System.Collections.Generic.Dictionary<String, Region.BreakArrivalDepartureMethod> BreakArrivalDepartureMethodCollection
        {
            get
            {
                return Tools.EnumeratorTool.GetEnumeratorDictionary<Region.BreakArrivalDepartureMethod>();
            }
        }
    }
}
