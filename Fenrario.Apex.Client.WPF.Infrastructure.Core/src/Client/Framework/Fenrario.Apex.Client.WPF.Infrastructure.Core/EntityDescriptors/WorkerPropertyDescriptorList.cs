/*
 * Decides which Worker properties a multi-region entity list exposes, and which Worker properties
 * are saved, based on the current user's permissions and purchased features. Every descriptor is
 * an instance field built by its own initializer, so all of them exist before the constructor body
 * runs. The constructor then retags some of them and appends a selection to one ordered list. That
 * list goes to Initialize together with a newly built WorkerPropertyOptions, and only afterwards
 * are the cost save flags set on the options object the list holds as SavePropertyOptions. Cost,
 * mobile, Hos, Cdl and manager descriptors join the list only when their permission checks pass.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Descriptor list specialised for Worker. Every descriptor field below also names Worker as
    /// its owning type.
    /// </summary>
    public class WorkerPropertyDescriptorList : VisibleInMultipleRegionsEntityPropertyDescriptorList<Worker>
    {
        #region [Construction]

        /// <summary>
        /// The container and region context go straight to the base class. The body builds one
        /// ordered list: eleven descriptors for every user, then either the twenty-two cost
        /// descriptors or the single hidden-costs placeholder, then contact number and key fob,
        /// then the permission-gated groups. The order of appending is the order Initialize
        /// receives. For example, a user without ViewCosts, dispatch, compliance or DSD management
        /// gets 11 + 1 + 2 = 14 descriptors. The same user with ViewCosts gets 11 + 22 + 2 = 35.
        /// </summary>
        public WorkerPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Always properties
            var alwaysPropertyDescriptors = new List<EntityPropertyDescriptor>
                                {
                                    _active,
                                    _identifier,
                                    _name,
                                    _color,
                                    _workerType,
                                    _equipment,
                                    _depot,
                                    _adjustServiceTimePercent,
                                    _firstName,
                                    _middleName,
                                    _lastName
                                };

            // Read once and used twice: to choose between the cost descriptors and the
            // placeholder, and for the save flags set at the end. The cost columns offered and the
            // cost data saved therefore follow the same answer.
            var permittedToViewCosts = UserPermissions.Current.HasPermission(Permission.ViewCosts);

            // Without the FullLicense flag, only the eleven helper cost descriptors are retagged;
            // the main cost descriptors keep the confidential header from their initializers. The
            // retagging runs even when the user lacks ViewCosts, in which case the helper
            // descriptors are never added below. The descriptors are instance fields, so this
            // changes only this list's objects.
            if (!PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.FullLicense))
            {
                // Replaces the confidential header renderer set in the field initializer with the
                // purchasable renderer, and records FullLicense as the feature tied to the column.
                // The same pair of assignments repeats for each helper descriptor that follows.
                _regularPayRateHelper.ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer);
                _regularPayRateHelper.PurchasableFeature = PurchasableFeaturesEx.FullLicense;

                _overtimePayRateHelper.ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer);
                _overtimePayRateHelper.PurchasableFeature = PurchasableFeaturesEx.FullLicense;

                _overtimeHoursBeginHelper.ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer);
                _overtimeHoursBeginHelper.PurchasableFeature = PurchasableFeaturesEx.FullLicense;

                _fixedRouteCostHelper.ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer);
                _fixedRouteCostHelper.PurchasableFeature = PurchasableFeaturesEx.FullLicense;

                _minimumDistanceHelper.ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer);
                _minimumDistanceHelper.PurchasableFeature = PurchasableFeaturesEx.FullLicense;

                _minimumSizeCountHelper.ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer);
                _minimumSizeCountHelper.PurchasableFeature = PurchasableFeaturesEx.FullLicense;

                _minimumTimeHelper.ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer);
                _minimumTimeHelper.PurchasableFeature = PurchasableFeaturesEx.FullLicense;

                _minimumStopsHelper.ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer);
                _minimumStopsHelper.PurchasableFeature = PurchasableFeaturesEx.FullLicense;

                _perStopRateHelper.ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer);
                _perStopRateHelper.PurchasableFeature = PurchasableFeaturesEx.FullLicense;

                _perDistanceRateHelper.ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer);
                _perDistanceRateHelper.PurchasableFeature = PurchasableFeaturesEx.FullLicense;

                _perSizeOverMinimumHelper.ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer);
                _perSizeOverMinimumHelper.PurchasableFeature = PurchasableFeaturesEx.FullLicense;
            }

            // Permitted to view costs
            if (permittedToViewCosts)
            {
                // The first four main cost descriptors are listed together, followed by their four
                // helpers. From the minimum distance onward, each main descriptor is immediately
                // followed by its helper counterpart.
                var permittedToViewCostsPropertyDescriptors = new List<EntityPropertyDescriptor>
                {
                    _regularPayRate,
                    _overtimePayRate,
                    _overtimeHoursBegin,
                    _fixedRouteCost,
                    _regularPayRateHelper,
                    _overtimePayRateHelper,
                    _overtimeHoursBeginHelper,
                    _fixedRouteCostHelper,
                    _minimumDistance,
                    _minimumDistanceHelper,
                    _minimumSizeCount,
                    _minimumSizeCountHelper,
                    _minimumTime,
                    _minimumTimeHelper,
                    _minimumStops,
                    _minimumStopsHelper,
                    _perStopRate,
                    _perStopRateHelper,
                    _perDistanceRate,
                    _perDistanceRateHelper,
                    _perSizeOverMinimum,
                    _perSizeOverMinimumHelper
                };
                // Appended after the eleven descriptors every user gets, so cost entries sit
                // between them and the contact number. When costs are not permitted, the else
                // branch appends only the placeholder descriptor, so the list still carries an
                // entry standing in for the withheld costs.
                alwaysPropertyDescriptors.AddRange(permittedToViewCostsPropertyDescriptors);
            }
            else
                alwaysPropertyDescriptors.Add(_confidentialCostsHiddenPropertyDescriptor);

            // Options
            alwaysPropertyDescriptors.Add(_contactNumber);
            // Contact number and key fob identifier are appended for every user, after whichever
            // cost entries were chosen.
            alwaysPropertyDescriptors.Add(_keyFobIdentifier);

            // Dispatch and Compliance Properties
            if (UserPermissions.HasDispatch || UserPermissions.HasCompliance)
            {
                // Mobile Credentials
                var complianceProperties = new List<EntityPropertyDescriptor>
                {
                    _mobileLogin,
                    _mobileCredentials,
                    _mobileApplicationType,
                    _enableAutoArriveDepart,
                    _enableStopResequencing
                };
                // Either dispatch or compliance is enough for these five mobile descriptors. A
                // compliance user therefore always gets them, ahead of the Hos and Cdl groups
                // added by the next block.
                alwaysPropertyDescriptors.AddRange(complianceProperties);
            }

            // Compliance Properties
            if (UserPermissions.HasCompliance)
            {
                // Seven Hos status values, none of them mass-editable, appended only with
                // compliance.
                var complianceProperties = new List<EntityPropertyDescriptor>
                {
                    _hosLastKnownDutyStatus,
                    _hosRemainingDutyTimeToday,
                    _hosRemainingDriveTimeToday,
                    _hosOnDutyTimeToday,
                    _hosOffDutyTimeToday,
                    _hosDriveTimeToday,
                    _hosBerthTimeToday
                };
                alwaysPropertyDescriptors.AddRange(complianceProperties);

                // Cdl, medical exam and Hos rule fields. These are also compliance-only, hidden in
                // the list view by default, and appended after the status values.
                var cpqProperties = new List<EntityPropertyDescriptor>
                {
                    _cdlNumber,
                    _cdlExpiration,
                    _cdlIssuingCountry,
                    _cdlIssuingState,
                    _cdlEndorsements,
                    _medicalExamExpiration,
                    _hosEnabledRules,
                    _hosMaxConveyanceDistance
                };
                alwaysPropertyDescriptors.AddRange(cpqProperties);
            }

            // Manager is the last descriptor appended, and only for users with DSD management.
            if (UserPermissions.HasDSDManagement)
                alwaysPropertyDescriptors.Add(_manager);

            // Hands the ordered list and a new save options object to the base class.
            // _savePropertyOptions is read here once, so the flags it sets reflect the compliance
            // check at this moment.
            Initialize(alwaysPropertyDescriptors, _savePropertyOptions, true, true);

            // Must run after Initialize. _savePropertyOptions builds a new object on every read,
            // so the cost flags have to be set on the instance held as SavePropertyOptions rather
            // than on a fresh one. With false, Costs and HelperCosts are excluded from saving,
            // even though EnableAllProperties had switched them on.
            SetConfidentialSaveProperties(permittedToViewCosts);
        }

        /// <summary>
        /// Sets both cost save flags to one value. The constructor passes the same ViewCosts result
        /// that decided whether the cost descriptors were listed.
        /// </summary>
        private void SetConfidentialSaveProperties(bool value)
        {
            // The cast relies on SavePropertyOptions holding a WorkerPropertyOptions, such as the
            // one built by _savePropertyOptions and passed to Initialize.
            var options = SavePropertyOptions as WorkerPropertyOptions;

            options.HelperCosts = value;
            options.Costs = value;
        }

        #region [Properties]

        /// <summary>
        /// Builds the default save options. Every property is enabled first, then seven fields are
        /// excluded for all users, then twenty-two compliance settings are excluded when the user
        /// lacks compliance. Each read returns a new object, so edits to one result never reach
        /// another.
        /// </summary>
        private WorkerPropertyOptions _savePropertyOptions
        {
            get
            {
                var propertyOptions = new WorkerPropertyOptions();
                // Must come before the false assignments: those assignments are the only
                // exclusions, and calling EnableAllProperties after them would switch them back
                // on.
                propertyOptions.EnableAllProperties();
                // These seven fields are excluded from saving regardless of any permission.
                propertyOptions.QuavitecDriverId = false;
                propertyOptions.QuavitecDriverSid = false;
                propertyOptions.HosStatus = false;
                propertyOptions.FCMDeviceRegistrationId = false;
                propertyOptions.FCMDeviceRegistrationTimeStamp = false;
                propertyOptions.EnhancedMessagingEnabled = false;
                propertyOptions.EnhancedMessagingUserId = false;
                // Without compliance, the compliance-related settings in this block are excluded
                // as well. Costs and HelperCosts are not touched here;
                // SetConfidentialSaveProperties sets them later.
                if (!UserPermissions.HasCompliance)
                {
                    propertyOptions.QuavitecEnableDriverPortal = false;
                    propertyOptions.QuavitecEnableTimeClock = false;
                    propertyOptions.CdlIssuingCountryISO3Abbr = false;
                    propertyOptions.CdlIssuingState = false;
                    propertyOptions.CdlEndorsements = false;
                    propertyOptions.MedicalExamExpiration = false;
                    propertyOptions.HosIsEldExempt = false;
                    propertyOptions.HosEldExemptExplanation = false;
                    propertyOptions.HosUseOrganizationSettings = false;
                    propertyOptions.HosEnableBigDay = false;
                    propertyOptions.HosEnableAdverseWeather = false;
                    propertyOptions.HosEnabledRules = false;
                    propertyOptions.HosEnablePersonalConveyance = false;
                    propertyOptions.HosAllowSplitPairings = false;
                    propertyOptions.HosMaxConveyanceDistance = false;
                    propertyOptions.HosEnableYardMove = false;
                    propertyOptions.HosEnablePromptForYardMove = false;
                    propertyOptions.HosEnableRestrictYardMove = false;
                    propertyOptions.HosEnableYardMovePowerCycle = false;
                    propertyOptions.HosEnableYardMoveSpeed = false;
                    propertyOptions.HosEnableYardMoveGeoFence = false;
                    propertyOptions.HosDefaultReportingLocationEntityKey = false;
                }

                return propertyOptions;
            }
        }

        #endregion [Properties]

        #endregion [Construction]

        #region [PropertyDescriptors]

        /// <summary>
        /// Boolean active flag fixed to the left side of the list view.
        /// </summary>
        private readonly EntityPropertyDescriptor _active = new EntityPropertyDescriptor("active", "Active", typeof(Worker))
        {
            Title = ProjectResources.ActiveCaption,
            Type = typeof(bool),
            ListViewLockMode = DevExpress.Xpf.Grid.FixedStyle.Left
        };

        /// <summary>
        /// Comes from the shared factory on EntityPropertyDescriptorList&lt;Worker&gt; instead of
        /// being configured here.
        /// </summary>
        private readonly EntityPropertyDescriptor _identifier = EntityPropertyDescriptorList<Worker>.CreateIdentifierPropertyDescriptor();

        /// <summary>
        /// The whole name as one composite PersonName value, not queryable and not mass-editable.
        /// Describer properties are taken from PersonName under the Name prefix, and the separate
        /// first, middle and last name descriptors cover the individual parts.
        /// </summary>
        private readonly CompositePropertyDescriptor _name = new CompositePropertyDescriptor("name", "Name", typeof(Worker))
        {
            Title = ProjectResources.NameTitle,
            Type = typeof(PersonName),
            IsQueryable = false,
            AllowMassEdit = false,
            DescriberProperties = CompositeModelDescriber.GetDescriberProperties<PersonName>("Name")
        };

        /// <summary>
        /// Related-entity descriptors in this class use the related model as Type and render it
        /// with IDomainEntitiesRenderer of that model. Their describer properties come from that
        /// model under the given prefix, and each passes null as the last constructor argument.
        /// </summary>
        private readonly RelatedEntityPropertyDescriptor _workerType = new RelatedEntityPropertyDescriptor("worker_type", "WorkerType", typeof(Worker), null)
        {
            Title = ProjectResources.WorkerTypeTitle,
            Type = typeof(WorkerType),
            DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<WorkerType>),
            DescriberProperties = EntityDescriber.GetDescriberProperties<WorkerType>("WorkerType")
        };

        /// <summary>
        /// Same related-entity pattern, applied to the worker's Equipment.
        /// </summary>
        private readonly RelatedEntityPropertyDescriptor _equipment = new RelatedEntityPropertyDescriptor("equipment", "Equipment", typeof(Worker), null)
        {
            Title = ProjectResources.EquipmentTitle,
            Type = typeof(Equipment),
            DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Equipment>),
            DescriberProperties = EntityDescriber.GetDescriberProperties<Equipment>("Equipment")
        };

        /// <summary>
        /// Same related-entity pattern, applied to the worker's Depot, with describer prefix Depot.
        /// </summary>
        private readonly RelatedEntityPropertyDescriptor _depot = new RelatedEntityPropertyDescriptor("depot", "Depot", typeof(Worker), null)
        {
            Title = ProjectResources.DepotTitle,
            Type = typeof(Depot),
            DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Depot>),
            DescriberProperties = EntityDescriber.GetDescriberProperties<Depot>("Depot")
        };

        /// <summary>
        /// The key is contact_number, while the bound member is CountryFormatContactNumber, so key
        /// and bound name differ.
        /// </summary>
        private readonly EntityPropertyDescriptor _contactNumber = new EntityPropertyDescriptor("contact_number", "CountryFormatContactNumber", typeof(Worker))
        {
            Title = ProjectResources.ContactNumberCaption,
            Type = typeof(string),
        };

        /// <summary>
        /// Shown through a colour swatch renderer, with both auto filter and querying switched off
        /// for this column.
        /// </summary>
        private readonly EntityPropertyDescriptor _color = new EntityPropertyDescriptor("color", "Color", typeof(Worker))
        {
            DisplayDataTemplateType = typeof(IColorSwatchRenderer),
            AllowAutoFilter = false,
            IsQueryable = false,
            Title = ProjectResources.ColorTitle,
            Type = typeof(Color)
        };

        /// <summary>
        /// String identifier that can be changed only per worker, since mass edit is off.
        /// </summary>
        private readonly EntityPropertyDescriptor _keyFobIdentifier = new EntityPropertyDescriptor("key_fob_identifier", "KeyFobIdentifier", typeof(Worker))
        {
            Title = ProjectResources.KeyFobIdentifierCaption,
            Type = typeof(string),
            AllowMassEdit = false
        };

        /// <summary>
        /// Whether this double can be mass-edited depends on CanModifyServiceTime. The permission
        /// is read from the current user when this list instance is created, not each time a value
        /// is edited.
        /// </summary>
        private readonly EntityPropertyDescriptor _adjustServiceTimePercent = new EntityPropertyDescriptor("adjust_service_time_percent", "AdjustServiceTimePercent", typeof(Worker))
        {
            Type = typeof(double),
            Title = ProjectResources.AdjustServiceTimePercentageTitle,
            AllowMassEdit = UserPermissions.Current.HasPermission(Permission.CanModifyServiceTime)
        };

        /// <summary>
        /// Name parts bind through the Name path and are hidden in the list view by default. With
        /// mass edit off, they change one worker at a time.
        /// </summary>
        private readonly EntityPropertyDescriptor _firstName = new EntityPropertyDescriptor("name_first", "Name.First", typeof(Worker))
        {
            ListViewDisplay = DisplayMode.Hide,
            Title = ProjectResources.FirstNameTitle,
            AllowMassEdit = false,
            Type = typeof(string)
        };

        private readonly EntityPropertyDescriptor _middleName = new EntityPropertyDescriptor("name_middle", "Name.Middle", typeof(Worker))
        {
            ListViewDisplay = DisplayMode.Hide,
            Title = ProjectResources.MiddleNameTitle,
            AllowMassEdit = false,
            Type = typeof(string)
        };

        private readonly EntityPropertyDescriptor _lastName = new EntityPropertyDescriptor("name_last", "Name.Last", typeof(Worker))
        {
            ListViewDisplay = DisplayMode.Hide,
            Title = ProjectResources.LastNameTitle,
            AllowMassEdit = false,
            Type = typeof(string)
        };

        /// <summary>
        /// Login member of MobileCredentials, shown in the list view. The whole-credentials
        /// descriptor below uses the same title but is hidden there.
        /// </summary>
        private readonly EntityPropertyDescriptor _mobileLogin = new EntityPropertyDescriptor("mobile_login", "MobileCredentials.Login", typeof(Worker))
        {
            Title = ProjectResources.MobileLoginCaption,
            AllowMassEdit = false,
            Type = typeof(string)
        };

        /// <summary>
        /// Binds the whole MobileCredentials member as a string, hidden in the list view and not
        /// mass-editable.
        /// </summary>
        private readonly EntityPropertyDescriptor _mobileCredentials = new EntityPropertyDescriptor("mobile_credentials", "MobileCredentials", typeof(Worker))
        {
            Title = ProjectResources.MobileLoginCaption,
            ListViewDisplay = DisplayMode.Hide,
            AllowMassEdit = false,
            Type = typeof(string)
        };

        /// <summary>
        /// Localized descriptor over the MobileApplicationType enum. Mass edit is explicitly
        /// allowed, as it is for the two bool switches that follow.
        /// </summary>
        private readonly EntityPropertyDescriptor _mobileApplicationType = new LocalizedPropertyDescriptor("localized_mobile_application_type", "MobileApplicationType", typeof(Worker), typeof(MobileApplicationType), "")
        {
            Title = ProjectResources.MobileApplicationTypeCaption,
            Type = typeof(MobileApplicationType),
            AllowMassEdit = true
        };

        private readonly EntityPropertyDescriptor _enableAutoArriveDepart = new EntityPropertyDescriptor("enable_auto_arrive_depart", "EnableAutoArriveDepart", typeof(Worker))
        {
            Title = ProjectResources.EnableAutoArriveDepartCaption,
            Type = typeof(bool),
            AllowMassEdit = true
        };

        private readonly EntityPropertyDescriptor _enableStopResequencing = new EntityPropertyDescriptor("enable_stop_resequencing", "EnableStopResequencing", typeof(Worker))
        {
            Title = ProjectResources.EnableStopResequencingCaption,
            Type = typeof(bool),
            AllowMassEdit = true
        };

        /// <summary>
        /// Built from two paths, the status text member and the status member of HosStatus. Type is
        /// set to WorkerDutyStatus while string is given as the constructor's type argument. It is
        /// not mass-editable.
        /// </summary>
        private readonly ClientPropertyDescriptor _hosLastKnownDutyStatus = new ClientPropertyDescriptor("localized_hosStatus_Last_Known_Duty_Status_Text", "HosStatus.LastKnownDutyStatusText", "HosStatus.LastKnownDutyStatus", typeof(Worker), typeof(string))
        {
            Title = ProjectResources.DriverHosDutyStatus,
            Type = typeof(WorkerDutyStatus),
            AllowMassEdit = false
        };

        /// <summary>
        /// Hos time values are nullable TimeSpans read from HosStatus, so a worker can hold no
        /// value for them. None of these time values can be mass-edited.
        /// </summary>
        private readonly EntityPropertyDescriptor _hosRemainingDriveTimeToday = new EntityPropertyDescriptor("hos_remaining_drive_time_today", "HosStatus.RemainingDriveTimeToday", typeof(Worker))
        {
            Title = ProjectResources.HosRemainingDriveTimeTodayTitle,
            Type = typeof(TimeSpan?),
            AllowMassEdit = false
        };

        private readonly EntityPropertyDescriptor _hosRemainingDutyTimeToday = new EntityPropertyDescriptor("hos_remaining_duty_time_today", "HosStatus.RemainingDutyTimeToday", typeof(Worker))
        {
            Title = ProjectResources.HosRemainingDutyTimeTodayTitle,
            Type = typeof(TimeSpan?),
            AllowMassEdit = false
        };

        private readonly EntityPropertyDescriptor _hosBerthTimeToday = new EntityPropertyDescriptor("hos_berth_time_today", "HosStatus.BerthTimeToday", typeof(Worker))
        {
            Title = ProjectResources.HosBerthTimeTodayTitle,
            Type = typeof(TimeSpan?),
            AllowMassEdit = false
        };

        private readonly EntityPropertyDescriptor _hosDriveTimeToday = new EntityPropertyDescriptor("hos_drive_time_today", "HosStatus.DriveTimeToday", typeof(Worker))
        {
            Title = ProjectResources.HosDriveTimeTodayTitle,
            Type = typeof(TimeSpan?),
            AllowMassEdit = false
        };

        private readonly EntityPropertyDescriptor _hosOffDutyTimeToday = new EntityPropertyDescriptor("hos_off_duty_time_today", "HosStatus.OffDutyTimeToday", typeof(Worker))
        {
            Title = ProjectResources.HosOffDutyTimeTodayTitle,
            Type = typeof(TimeSpan?),
            AllowMassEdit = false
        };

        private readonly EntityPropertyDescriptor _hosOnDutyTimeToday = new EntityPropertyDescriptor("hos_on_duty_time_today", "HosStatus.OnDutyTimeToday", typeof(Worker))
        {
            Title = ProjectResources.HosOnDutyTimeTodayTitle,
            Type = typeof(TimeSpan?),
            AllowMassEdit = false
        };

        /// <summary>
        /// Cost descriptors start with the confidential header renderer; the constructor swaps it
        /// on the helper variants when FullLicense is missing. Numeric costs borrow only the
        /// Expression of their Worker validator, as a FormatExpression.
        /// </summary>
        private readonly EntityPropertyDescriptor _fixedRouteCost = new EntityPropertyDescriptor("fixed_route_cost", "Costs.FixedRouteCost", typeof(Worker))
        {
            Title = ProjectResources.FixedRouteCostCaption,
            Type = typeof(double),
            FormatExpression = Worker.CostsFixedRouteCostValidator.Expression,
            ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
        };

        /// <summary>
        /// Helper counterpart: the same member read under HelperCosts, formatted with the helper
        /// validator's expression.
        /// </summary>
        private readonly EntityPropertyDescriptor _fixedRouteCostHelper = new EntityPropertyDescriptor("fixed_route_cost_helper", "HelperCosts.FixedRouteCost", typeof(Worker))
        {
            Title = ProjectResources.FixedRouteCostHelperCaption,
            Type = typeof(double),
            FormatExpression = Worker.HelperCostsFixedRouteCostValidator.Expression,
            ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
        };

        /// <summary>
        /// Binds the Value member of Costs.MinDistance and also carries the Costs.MinDistance path
        /// itself, with Distance as Type. The helper version below mirrors this under HelperCosts.
        /// </summary>
        private readonly ClientPropertyDescriptor _minimumDistance = new ClientPropertyDescriptor("min_distance", "Costs.MinDistance.Value", "Costs.MinDistance", typeof(Worker), null)
        {
            Title = ProjectResources.MinDistanceCaption,
            Type = typeof(Distance),
            FormatExpression = Worker.CostsMinDistanceValueValidator.Expression,
            ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
        };

        private readonly ClientPropertyDescriptor _minimumDistanceHelper = new ClientPropertyDescriptor("min_distance_helper", "HelperCosts.MinDistance.Value", "HelperCosts.MinDistance", typeof(Worker), null)
        {
            Title = ProjectResources.MinDistanceHelperCaption,
            Type = typeof(Distance),
            FormatExpression = Worker.HelperCostsMinDistanceValueValidator.Expression,
            ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
        };

        /// <summary>
        /// Double minimum size count, formatted with its validator's expression and shown under the
        /// confidential header.
        /// </summary>
        private readonly EntityPropertyDescriptor _minimumSizeCount = new EntityPropertyDescriptor("min_size_count", "Costs.MinSizeCount", typeof(Worker))
        {
            Title = ProjectResources.MinSizeCountCaption,
            Type = typeof(double),
            FormatExpression = Worker.CostsMinSizeCountValidator.Expression,
            ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
        };

        private readonly EntityPropertyDescriptor _minimumSizeCountHelper = new EntityPropertyDescriptor("min_size_count_helper", "HelperCosts.MinSizeCount", typeof(Worker))
        {
            Title = ProjectResources.MinSizeCountHelperCaption,
            Type = typeof(double),
            FormatExpression = Worker.HelperCostsMinSizeCountValidator.Expression,
            ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
        };

        /// <summary>
        /// TimeSpan costs attach the whole validator as ValidationRule, instead of borrowing only
        /// its Expression for formatting as the numeric costs do.
        /// </summary>
        private readonly EntityPropertyDescriptor _minimumTime = new EntityPropertyDescriptor("min_Time", "Costs.MinTime", typeof(Worker))
        {
            Title = ProjectResources.MinTimeCaption,
            Type = typeof(TimeSpan),
            ValidationRule = Worker.CostsMinTimeValidator,
            ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
        };

        private readonly EntityPropertyDescriptor _minimumTimeHelper = new EntityPropertyDescriptor("min_Time_helper", "HelperCosts.MinTime", typeof(Worker))
        {
            Title = ProjectResources.MinTimeHelperCaption,
            Type = typeof(TimeSpan),
            ValidationRule = Worker.HelperCostsMinTimeValidator,
            ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
        };
        /// <summary>
        /// Integer stop minimum. It has neither a format expression nor a validation rule, only the
        /// confidential header.
        /// </summary>
        private readonly EntityPropertyDescriptor _minimumStops = new EntityPropertyDescriptor("minimum_stops", "Costs.MinimumStops", typeof(Worker))
        {
            Title = ProjectResources.MinimumStopsCaption,
            Type = typeof(int),
            ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
        };

        private readonly EntityPropertyDescriptor _minimumStopsHelper = new EntityPropertyDescriptor("minimum_stops_helper", "HelperCosts.MinimumStops", typeof(Worker))
        {
            Title = ProjectResources.MinimumStopsHelperCaption,
            Type = typeof(int),
            ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
        };

        /// <summary>
        /// Overtime start is a TimeSpan and, like the minimum time, carries its validator as a
        /// ValidationRule.
        /// </summary>
        private readonly EntityPropertyDescriptor _overtimeHoursBegin = new EntityPropertyDescriptor("overtime_hours_begin", "Costs.OvertimeHoursBegin", typeof(Worker))
        {
            Title = ProjectResources.OvertimeHoursBeginCaption,
            Type = typeof(TimeSpan),
            ValidationRule = Worker.CostsOvertimeHoursBeginValidator,
            ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
        };

        private readonly EntityPropertyDescriptor _overtimeHoursBeginHelper = new EntityPropertyDescriptor("overtime_hours_begin_helper", "HelperCosts.OvertimeHoursBegin", typeof(Worker))
        {
            Title = ProjectResources.OvertimeHoursBeginHelperCaption,
            Type = typeof(TimeSpan),
            ValidationRule = Worker.HelperCostsOvertimeHoursBeginValidator,
            ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
        };

        /// <summary>
        /// Regular pay rate. From here on, each double cost is followed by its HelperCosts twin,
        /// formatted with the matching helper validator.
        /// </summary>
        private readonly EntityPropertyDescriptor _regularPayRate = new EntityPropertyDescriptor("regular_pay_rate", "Costs.RegularPayRate", typeof(Worker))
        {
            Title = ProjectResources.RegularPayRateCaption,
            Type = typeof(double),
            FormatExpression = Worker.CostsRegularPayRateValidator.Expression,
            ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
        };

        private readonly EntityPropertyDescriptor _regularPayRateHelper = new EntityPropertyDescriptor("regular_pay_ratehelper", "HelperCosts.RegularPayRate", typeof(Worker))
        {
            Title = ProjectResources.RegularPayRateHelperCaption,
            Type = typeof(double),
            FormatExpression = Worker.HelperCostsRegularPayRateValidator.Expression,
            ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
        };

        private readonly EntityPropertyDescriptor _overtimePayRate = new EntityPropertyDescriptor("overtime_pay_rate", "Costs.OvertimePayRate", typeof(Worker))
        {
            Title = ProjectResources.OvertimePayRateCaption,
            Type = typeof(double),
            FormatExpression = Worker.CostsOvertimePayRateValidator.Expression,
            ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
        };

        private readonly EntityPropertyDescriptor _overtimePayRateHelper = new EntityPropertyDescriptor("overtime_pay_rate_helper", "HelperCosts.OvertimePayRate", typeof(Worker))
        {
            Title = ProjectResources.OvertimePayRateHelperCaption,
            Type = typeof(double),
            FormatExpression = Worker.HelperCostsOvertimePayRateValidator.Expression,
            ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
        };

        private readonly EntityPropertyDescriptor _perStopRate = new EntityPropertyDescriptor("per_stop_rate", "Costs.PerStopRate", typeof(Worker))
        {
            Title = ProjectResources.PerStopRateCaption,
            Type = typeof(double),
            FormatExpression = Worker.CostsPerStopRateValidator.Expression,
            ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
        };

        private readonly EntityPropertyDescriptor _perStopRateHelper = new EntityPropertyDescriptor("per_stop_rate_helper", "HelperCosts.PerStopRate", typeof(Worker))
        {
            Title = ProjectResources.PerStopRateHelperCaption,
            Type = typeof(double),
            FormatExpression = Worker.HelperCostsPerStopRateValidator.Expression,
            ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
        };

        /// <summary>
        /// Per-distance rate typed as DistanceCost, bound through the Value member of
        /// Costs.PerDistanceRate. The helper version binds the same members under HelperCosts.
        /// </summary>
        private readonly ClientPropertyDescriptor _perDistanceRate = new ClientPropertyDescriptor("per_distance_rate", "Costs.PerDistanceRate.Value", "Costs.PerDistanceRate", typeof(Worker), null)
        {
            Title = ProjectResources.PerDistanceRateCaption,
            Type = typeof(DistanceCost),
            FormatExpression = Worker.CostsPerDistanceRateValueValidator.Expression,
            ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
        };

        private readonly ClientPropertyDescriptor _perDistanceRateHelper = new ClientPropertyDescriptor("per_distance_rate_helper", "HelperCosts.PerDistanceRate.Value", "HelperCosts.PerDistanceRate", typeof(Worker), null)
        {
            Title = ProjectResources.PerDistanceRateHelperCaption,
            Type = typeof(DistanceCost),
            FormatExpression = Worker.HelperCostsPerDistanceRateValueValidator.Expression,
            ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
        };

        /// <summary>
        /// Double charge per size over the minimum, formatted by its validator's expression.
        /// </summary>
        private readonly EntityPropertyDescriptor _perSizeOverMinimum = new EntityPropertyDescriptor("per_size_over_min", "Costs.PerSizeOverMin", typeof(Worker))
        {
            Title = ProjectResources.PerSizeOverMinCaption,
            Type = typeof(double),
            FormatExpression = Worker.CostsPerSizeOverMinValidator.Expression,
            ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
        };

        private readonly EntityPropertyDescriptor _perSizeOverMinimumHelper = new EntityPropertyDescriptor("per_size_over_min_helper", "HelperCosts.PerSizeOverMin", typeof(Worker))
        {
            Title = ProjectResources.PerSizeOverMinHelperCaption,
            Type = typeof(double),
            FormatExpression = Worker.HelperCostsPerSizeOverMinValidator.Expression,
            ColumnHeaderTemplateType = typeof(IConfidentialColumnHeaderRenderer)
        };

        /// <summary>
        /// Placeholder appended in place of all twenty-two cost descriptors for users without
        /// ViewCosts. Sorting, both filter kinds, querying and mass edit are all disabled.
        /// </summary>
        private readonly EntityPropertyDescriptor _confidentialCostsHiddenPropertyDescriptor = new EntityPropertyDescriptor("confidential_costs_hidden", "ConfidentialCostsHidden", typeof(Worker))
        {
            Title = ProjectResources.ConfidentialCostsHidden,
            Type = typeof(string),
            AllowAutoFilter = false,
            AllowColumnFilter = false,
            AllowSorting = false,
            IsQueryable = false,
            AllowMassEdit = false
        };

        /// <summary>
        /// Cdl fields are appended only with compliance, hidden in the list view by default and not
        /// mass-editable.
        /// </summary>
        private readonly EntityPropertyDescriptor _cdlNumber = new EntityPropertyDescriptor("cdl_Number", "CdlNumber", typeof(Worker))
        {
            Title = ProjectResources.CdlNumberCaption,
            AllowMassEdit = false,
            ListViewDisplay = DisplayMode.Hide,
            Type = typeof(string)
        };

        /// <summary>
        /// Expiry stored as a DateTime, like the medical exam expiry further down.
        /// </summary>
        private readonly EntityPropertyDescriptor _cdlExpiration = new EntityPropertyDescriptor("cdl_Expiration", "CdlExpiration", typeof(Worker))
        {
            Title = ProjectResources.CdlExpirationCaption,
            AllowMassEdit = false,
            ListViewDisplay = DisplayMode.Hide,
            Type = typeof(DateTime)
        };

        private readonly EntityPropertyDescriptor _cdlIssuingCountry = new EntityPropertyDescriptor("cdl_Issuing_Country", "CdlIssuingCountry", typeof(Worker))
        {
            Title = ProjectResources.CdlIssuingCountryCaption,
            AllowMassEdit = false,
            ListViewDisplay = DisplayMode.Hide,
            Type = typeof(string)
        };

        private readonly EntityPropertyDescriptor _cdlIssuingState = new EntityPropertyDescriptor("cdl_Issuing_State", "CdlIssuingState", typeof(Worker))
        {
            Title = ProjectResources.CdlIssuingStateCaption,
            AllowMassEdit = false,
            ListViewDisplay = DisplayMode.Hide,
            Type = typeof(string)
        };

        private readonly EntityPropertyDescriptor _cdlEndorsements = new EntityPropertyDescriptor("cdl_Endorsements", "CdlEndorsements", typeof(Worker))
        {
            Title = ProjectResources.CdlEndorsementsCaption,
            AllowMassEdit = false,
            ListViewDisplay = DisplayMode.Hide,
            Type = typeof(string)
        };

        /// <summary>
        /// Medical exam expiry, in the same compliance-only group as the Cdl fields.
        /// </summary>
        private readonly EntityPropertyDescriptor _medicalExamExpiration = new EntityPropertyDescriptor("medical_Exam_Expiration", "MedicalExamExpiration", typeof(Worker))
        {
            Title = ProjectResources.MedicalExamExpirationCaption,
            AllowMassEdit = false,
            ListViewDisplay = DisplayMode.Hide,
            Type = typeof(DateTime)
        };

        /// <summary>
        /// Enabled Hos rules exposed as a string, in the compliance-only group and hidden in the
        /// list view.
        /// </summary>
        private readonly EntityPropertyDescriptor _hosEnabledRules = new EntityPropertyDescriptor("hos_Enabled_Rules", "HosEnabledRules", typeof(Worker))
        {
            Title = ProjectResources.HosEnabledRulesCaption,
            AllowMassEdit = false,
            ListViewDisplay = DisplayMode.Hide,
            Type = typeof(string)
        };

        /// <summary>
        /// Maximum conveyance distance as a plain double, not the Distance type the cost minimums
        /// use.
        /// </summary>
        private readonly EntityPropertyDescriptor _hosMaxConveyanceDistance = new EntityPropertyDescriptor("hos_Max_Conveyance_Distance", "HosMaxConveyanceDistance", typeof(Worker))
        {
            Title = ProjectResources.HosMaxConveyanceDistanceCaption,
            AllowMassEdit = false,
            ListViewDisplay = DisplayMode.Hide,
            Type = typeof(double)
        };

        private readonly RelatedEntityPropertyDescriptor _defaultReportingLocation = new RelatedEntityPropertyDescriptor("depot", "Depot", typeof(Worker), null)
        {
            Title = ProjectResources.DefaultReportingLocationTitle,
            Type = typeof(Depot),
            DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Depot>),
            DescriberProperties = EntityDescriber.GetDescriberProperties<Depot>("Depot")
        };

        /// <summary>
        /// Links the worker to a User entity with describer prefix Manager and allows mass edit. It
        /// is appended only under DSD management.
        /// </summary>
        private readonly RelatedEntityPropertyDescriptor _manager = new RelatedEntityPropertyDescriptor("manager", "Manager", typeof(Worker), null)
        {
            Title = ProjectResources.ManagerTitle,
            Type = typeof(User),
            DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<User>),
            DescriberProperties = EntityDescriber.GetDescriberProperties<User>("Manager"),
            AllowMassEdit = true
        };

        #endregion [PropertyDescriptors]
    }
}
