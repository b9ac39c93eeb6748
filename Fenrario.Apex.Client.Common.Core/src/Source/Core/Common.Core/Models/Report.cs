/*
 * Adds client-side behaviour to the generated Report data contract. Each typed enum property wraps
 * one of the generated string fields: the getter parses the text with Enum.TryParse and the setter
 * stores the enum's ToString(), so the contract carries enum names as text. Other members are read
 * from those parsed values or from CriteriaSettings.RouteCriteriaSettings.RouteFilters. Status and
 * RequiresPrinting have no DataMember attribute, so under the class's DataContract they are not
 * serialized and live only on the client.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public partial class Report
    {
        /// <summary>
        /// Metadata shared by every Report instance. All permission, import, caching and
        /// related-display flags are false.
        /// </summary>
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes()
        {
            TitlePlural = ProjectResources.ReportEntityTitlePlural,
            TitleSingular = ProjectResources.ReportEntityTitleSingular,
            IconImageSmall = ProjectResources.ReportIconImageSmall,
            FunctionalGroup = EntityFunctionalGroup.Resources,
            HasPermissions = false,
            HasImportOptions = false,
            IsCacheable = false,
            HasRelatedEntityDisplaySettings = false,
            HasImportPermission = false,
            HasDeletePermission = false
        };

        /// <summary>
        /// A single static validator instance shared by all reports.
        /// </summary>
        public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule();

        public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();

        public override String ToString()
        {
            return EntityDescriber.Describe(this);
        }

        /// <summary>
        /// This property is not part of the data contract, so a deserialized report starts with the
        /// enum's default value.
        /// </summary>
        public ReportExecuteState Status { get; set; }

        public string LocalizedStatus
        {
            get
            {
                // Any value not listed here, including values outside the enum, falls through to
                // the Ready text.
                switch (this.Status)
                {
                    case ReportExecuteState.Ready:
                        return ProjectResources.ReportStatusReady;

                    case ReportExecuteState.Preparing:
                        return ProjectResources.ReportStatusPreparing;

                    case ReportExecuteState.Executing:
                        return ProjectResources.ReportStatusExecuting;

                    case ReportExecuteState.Error:
                        return ProjectResources.ReportStatusError;

                    case ReportExecuteState.Complete:
                        return ProjectResources.ReportStatusComplete;

                    default:
                        return ProjectResources.ReportStatusReady;
                }
            }
        }

        public string ReportsOn
        {
            get
            {
                // Type is parsed from ReportType_Type on every read. A null or unrecognized string
                // yields ReportType.Custom, the zero value, so ReportsOn then describes a custom
                // report.
                return Type.ToReportsOnString();
            }
        }

        public ExecuteReportParameters ExecuteParameters { get; set; }

        public bool RequiresPrinting { get; set; }

        public bool IsStrategicPlannerReport()
        {
            // Only these two report types count; every other type returns false.
            if (Type == ReportType.StrategicSessionSummary || Type == ReportType.RerouteAnalysis)
            {
                return true;
            }
            return false;
        }

        public bool IncludeOnlyCompletedRoutes
        {
            get
            {
                var filters = CriteriaSettings.RouteCriteriaSettings.RouteFilters;
                if (filters != null && filters.Any())
                {
                    // The result is true only when at least one filter is a RouteState filter
                    // whose non-null value is Completed and which is not marked Exclusive. For
                    // example, {RouteState, Completed, Exclusive=false} gives true, while the same
                    // filter with Exclusive=true gives false.
                    if (filters.Any(item => item.Type == ReportRouteCriteriaSettingsFilter.ReportRouteCriteriaSettingsFilterType.RouteState 
                                                                                        && item.Value != null 
                                                                                        && (RouteState)item.Value == RouteState.Completed 
                                                                                        && !item.Exclusive))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public bool SupportsUnplannedRoutes
        {
            get
            {
                bool supportsUnplannedRoutes = false;
                var filters = CriteriaSettings.RouteCriteriaSettings.RouteFilters;
                if (filters != null && filters.Any())
                {
                    // The flag is set when an Exclusive CriteriaType filter with the value
                    // Unplanned exists, and the property returns its negation. So {CriteriaType,
                    // Unplanned, Exclusive=true} returns false, while a null or empty filter list
                    // returns true.
                    if (CriteriaSettings.RouteCriteriaSettings.RouteFilters.Any(item => item.Type == ReportRouteCriteriaSettingsFilter.ReportRouteCriteriaSettingsFilterType.CriteriaType 
                                                                                        && item.Value != null 
                                                                                        && (ReportRouteCriteriaSettingsFilter.ReportRoutePlanType)item.Value == ReportRouteCriteriaSettingsFilter.ReportRoutePlanType.Unplanned 
                                                                                        && item.Exclusive))
                    {
                        supportsUnplannedRoutes = true;
                    }
                }
                return !supportsUnplannedRoutes;
            }
        }

        [DataMember]
        public ExecuteReportParameters.OutputFormatType ForcedOutputFormatType
        {
            get
            {
                ExecuteReportParameters.OutputFormatType type;
                // TryParse's return value is ignored. On a null or unparsable string, the out
                // value is the enum's zero value, so the getter never throws.
                Enum.TryParse(ExecuteReportParameters_OutputFormatType_ForcedOutputFormatType, out type);
                return type;
            }
            set
            {
                ExecuteReportParameters_OutputFormatType_ForcedOutputFormatType = value.ToString();
            }
        }

        [DataMember]
        public PurchasableModules ApplicablePurchasedOptions
        {
            get
            {
                PurchasableModules type;
                Enum.TryParse(PurchasableModules_ApplicablePurchasedOptions, out type);
                return type;
            }
            set
            {
                // The value is stored as its name, or as a comma-separated list of names for
                // combined flag values, and the getter parses it back.
                PurchasableModules_ApplicablePurchasedOptions = (value).ToString();
            }
        }

        [DataMember]
        public ReportApplicableRoutePhaseFlags ApplicableRoutePhases
        {
            get
            {
                ReportApplicableRoutePhaseFlags type;
                // Combined flags round-trip through text. For example, Scheduled|Planned (3) is
                // stored as "Scheduled, Planned" and parses back to 3. The value 31 is stored as
                // "All".
                Enum.TryParse(ReportApplicableRoutePhaseFlags_ApplicableRoutePhases, out type);
                return type;
            }
            set
            {
                ReportApplicableRoutePhaseFlags_ApplicableRoutePhases = value.ToString();
            }
        }

        [DataMember]
        public ReportApplication Application
        {
            get
            {
                ReportApplication type;
                // ReportApplication is a flags enum, so HOS|DVIR (5) is stored as "HOS, DVIR". An
                // unknown name in the stored text makes the parse fail, and the getter then
                // returns None.
                Enum.TryParse(ReportApplication_Application, out type);
                return type;
            }
            set
            {
                ReportApplication_Application = value.ToString();
            }
        }

        [DataMember]
        public ReportCriteriaType CriteriaType
        {
            get
            {
                ReportCriteriaType type;
                // CriteriaType is not a flags enum, so one name is stored. A numeric string such
                // as "2" also parses, here to DateRange.
                Enum.TryParse(ReportCriteriaType_CriteriaType, out type);
                return type;
            }
            set
            {
                ReportCriteriaType_CriteriaType = value.ToString();
            }
        }

        [DataMember]
        public ReportDisplayCategory DisplayCategory
        {
            get
            {
                ReportDisplayCategory type;
                Enum.TryParse(ReportDisplayCategory_DisplayCategory, out type);
                return type;
            }
            set
            {
                ReportDisplayCategory_DisplayCategory = value.ToString();
            }
        }

        [DataMember]
        public ReportType Type
        {
            get
            {
                ReportType type;
                // Type drives both ReportsOn and IsStrategicPlannerReport. Setting it replaces the
                // stored string, which changes what both of them report.
                Enum.TryParse(ReportType_Type, out type);
                return type;
            }
            set
            {
                ReportType_Type = value.ToString();
            }
        }

    }
}
