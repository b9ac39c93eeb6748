namespace Fenrario.Apex.Client.WPF.Modules.Planning.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ProjectResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ProjectResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenrario.Apex.Client.WPF.Modules.Planning.Resources.ProjectResources", typeof(ProjectResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AcceptStrategicPlanCreationQuestion {
            get {
                return ResourceManager.GetString("AcceptStrategicPlanCreationQuestion", resourceCulture);
            }
        }
        
        internal static string AcceptStrategicPlanCreationTitle {
            get {
                return ResourceManager.GetString("AcceptStrategicPlanCreationTitle", resourceCulture);
            }
        }
        
        internal static string AlternateContactFormat {
            get {
                return ResourceManager.GetString("AlternateContactFormat", resourceCulture);
            }
        }
        
        internal static string AssignDaysZeroResultsErrorMessage {
            get {
                return ResourceManager.GetString("AssignDaysZeroResultsErrorMessage", resourceCulture);
            }
        }
        
        internal static string CancelStrategicPlanCreationQuestion {
            get {
                return ResourceManager.GetString("CancelStrategicPlanCreationQuestion", resourceCulture);
            }
        }
        
        internal static string CancelStrategicPlanCreationTitle {
            get {
                return ResourceManager.GetString("CancelStrategicPlanCreationTitle", resourceCulture);
            }
        }
        
        internal static string CascadeScheduleTitle {
            get {
                return ResourceManager.GetString("CascadeScheduleTitle", resourceCulture);
            }
        }
        
        internal static string ContactFormat {
            get {
                return ResourceManager.GetString("ContactFormat", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CreateStrategicPlanIconImage16x16 {
            get {
                object obj = ResourceManager.GetObject("CreateStrategicPlanIconImage16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CreateStrategicPlanTitle {
            get {
                return ResourceManager.GetString("CreateStrategicPlanTitle", resourceCulture);
            }
        }
        
        internal static string CreateTerritoriesCompleteCaption {
            get {
                return ResourceManager.GetString("CreateTerritoriesCompleteCaption", resourceCulture);
            }
        }
        
        internal static string CreateTerritoriesZeroResultsErrorMessage {
            get {
                return ResourceManager.GetString("CreateTerritoriesZeroResultsErrorMessage", resourceCulture);
            }
        }
        
        internal static string CreatingStrategicRoutePercentCompleteTitleFormat {
            get {
                return ResourceManager.GetString("CreatingStrategicRoutePercentCompleteTitleFormat", resourceCulture);
            }
        }
        
        internal static string CreatingTerritoriesComleteDateFormat {
            get {
                return ResourceManager.GetString("CreatingTerritoriesComleteDateFormat", resourceCulture);
            }
        }
        
        internal static string CreatingTerritoriesPlanPercentCompleteTitleFormat {
            get {
                return ResourceManager.GetString("CreatingTerritoriesPlanPercentCompleteTitleFormat", resourceCulture);
            }
        }
        
        internal static string DefaultPlanningPerspectiveIdentifier {
            get {
                return ResourceManager.GetString("DefaultPlanningPerspectiveIdentifier", resourceCulture);
            }
        }
        
        internal static string DeletedServicePatternCanNotBeEdited {
            get {
                return ResourceManager.GetString("DeletedServicePatternCanNotBeEdited", resourceCulture);
            }
        }
        
        internal static string DeleteRecurringOrderInBatchesCaption {
            get {
                return ResourceManager.GetString("DeleteRecurringOrderInBatchesCaption", resourceCulture);
            }
        }
        
        internal static string DeleteServicePatternsPrompt {
            get {
                return ResourceManager.GetString("DeleteServicePatternsPrompt", resourceCulture);
            }
        }
        
        internal static string DepotPlanningTooltip {
            get {
                return ResourceManager.GetString("DepotPlanningTooltip", resourceCulture);
            }
        }
        
        internal static string DepotViewCaption {
            get {
                return ResourceManager.GetString("DepotViewCaption", resourceCulture);
            }
        }
        
        internal static string DoYouWishToAutoInsertAllOfTheItemsMessage {
            get {
                return ResourceManager.GetString("DoYouWishToAutoInsertAllOfTheItemsMessage", resourceCulture);
            }
        }
        
        internal static string ErrorDuringAssignDaysFormat {
            get {
                return ResourceManager.GetString("ErrorDuringAssignDaysFormat", resourceCulture);
            }
        }
        
        internal static string ErrorDuringCreateTerritoriesFormat {
            get {
                return ResourceManager.GetString("ErrorDuringCreateTerritoriesFormat", resourceCulture);
            }
        }
        
        internal static string EstimatedCaption {
            get {
                return ResourceManager.GetString("EstimatedCaption", resourceCulture);
            }
        }
        
        internal static string ExportPlanningFileAccessErrorMsg {
            get {
                return ResourceManager.GetString("ExportPlanningFileAccessErrorMsg", resourceCulture);
            }
        }
        
        internal static string ExportPlanningSolutionDirectoryNotFoundErrorMsg {
            get {
                return ResourceManager.GetString("ExportPlanningSolutionDirectoryNotFoundErrorMsg", resourceCulture);
            }
        }
        
        internal static string ExportPlanningSolutionFileNotFoundErrorMsg {
            get {
                return ResourceManager.GetString("ExportPlanningSolutionFileNotFoundErrorMsg", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap ExportPlanningSolutionIconImage16x16 {
            get {
                object obj = ResourceManager.GetObject("ExportPlanningSolutionIconImage16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ExportPlanningSolutionNoLayoutFoundMsg {
            get {
                return ResourceManager.GetString("ExportPlanningSolutionNoLayoutFoundMsg", resourceCulture);
            }
        }
        
        internal static string ExportPlanningSolutionTitle {
            get {
                return ResourceManager.GetString("ExportPlanningSolutionTitle", resourceCulture);
            }
        }
        
        internal static string ExportPlanningSolutionTooltip {
            get {
                return ResourceManager.GetString("ExportPlanningSolutionTooltip", resourceCulture);
            }
        }
        
        internal static string GettingRecurringOrdersOriginSummaryCaption {
            get {
                return ResourceManager.GetString("GettingRecurringOrdersOriginSummaryCaption", resourceCulture);
            }
        }
        
        internal static string HideArchivedPlanningSessionsTooltip {
            get {
                return ResourceManager.GetString("HideArchivedPlanningSessionsTooltip", resourceCulture);
            }
        }
        
        internal static string InvalidParamater {
            get {
                return ResourceManager.GetString("InvalidParamater", resourceCulture);
            }
        }
        
        internal static string LicenseViolationErrorFormat {
            get {
                return ResourceManager.GetString("LicenseViolationErrorFormat", resourceCulture);
            }
        }
        
        internal static string LocationOriginSummaryConfigTitle {
            get {
                return ResourceManager.GetString("LocationOriginSummaryConfigTitle", resourceCulture);
            }
        }
        
        internal static string NoFilteredTerritoriesInfoString {
            get {
                return ResourceManager.GetString("NoFilteredTerritoriesInfoString", resourceCulture);
            }
        }
        
        internal static string NoSuggestionsInformationCaption {
            get {
                return ResourceManager.GetString("NoSuggestionsInformationCaption", resourceCulture);
            }
        }
        
        internal static string PhoneNumberFormat {
            get {
                return ResourceManager.GetString("PhoneNumberFormat", resourceCulture);
            }
        }
        
        internal static string Planning_Menu_Assign_Pass_Template_Hint {
            get {
                return ResourceManager.GetString("Planning_Menu_Assign_Pass_Template_Hint", resourceCulture);
            }
        }
        
        internal static string Planning_Menu_Cascade_Schedule_Hint {
            get {
                return ResourceManager.GetString("Planning_Menu_Cascade_Schedule_Hint", resourceCulture);
            }
        }
        
        internal static string Planning_Menu_Create_Strategic_Plan_Hint {
            get {
                return ResourceManager.GetString("Planning_Menu_Create_Strategic_Plan_Hint", resourceCulture);
            }
        }
        
        internal static string Planning_Menu_Create_Territories_Pass_Template_Hint {
            get {
                return ResourceManager.GetString("Planning_Menu_Create_Territories_Pass_Template_Hint", resourceCulture);
            }
        }
        
        internal static string Planning_Menu_Service_Pattern_Set_Hint {
            get {
                return ResourceManager.GetString("Planning_Menu_Service_Pattern_Set_Hint", resourceCulture);
            }
        }
        
        internal static string Planning_Menu_Strategic_Pass_Template_Hint {
            get {
                return ResourceManager.GetString("Planning_Menu_Strategic_Pass_Template_Hint", resourceCulture);
            }
        }
        
        internal static string Planning_Menu_Strategic_Planning_Hint {
            get {
                return ResourceManager.GetString("Planning_Menu_Strategic_Planning_Hint", resourceCulture);
            }
        }
        
        internal static string Planning_Menu_Strategic_Planning_Title {
            get {
                return ResourceManager.GetString("Planning_Menu_Strategic_Planning_Title", resourceCulture);
            }
        }
        
        internal static string Planning_Menu_Strategic_Routing_Session_Hint {
            get {
                return ResourceManager.GetString("Planning_Menu_Strategic_Routing_Session_Hint", resourceCulture);
            }
        }
        
        internal static string PlanningSessionAlreadyLockedMessage {
            get {
                return ResourceManager.GetString("PlanningSessionAlreadyLockedMessage", resourceCulture);
            }
        }
        
        internal static string PlanningSessionUnsavedChangesMessage {
            get {
                return ResourceManager.GetString("PlanningSessionUnsavedChangesMessage", resourceCulture);
            }
        }
        
        internal static string PlanningVehicleLicenseRestrictionMessage {
            get {
                return ResourceManager.GetString("PlanningVehicleLicenseRestrictionMessage", resourceCulture);
            }
        }
        
        internal static string PlanningVehicleLicenseRestrictionTitle {
            get {
                return ResourceManager.GetString("PlanningVehicleLicenseRestrictionTitle", resourceCulture);
            }
        }
        
        internal static string PrimaryCalculatorTitle {
            get {
                return ResourceManager.GetString("PrimaryCalculatorTitle", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap PrintMap16x16 {
            get {
                object obj = ResourceManager.GetObject("PrintMap16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PrintMapsCaption {
            get {
                return ResourceManager.GetString("PrintMapsCaption", resourceCulture);
            }
        }
        
        internal static string PrintMapsTooltip {
            get {
                return ResourceManager.GetString("PrintMapsTooltip", resourceCulture);
            }
        }
        
        internal static string RecurringOrdersHint {
            get {
                return ResourceManager.GetString("RecurringOrdersHint", resourceCulture);
            }
        }
        
        internal static string RecurringOrdersOriginSummaryConfigTitle {
            get {
                return ResourceManager.GetString("RecurringOrdersOriginSummaryConfigTitle", resourceCulture);
            }
        }
        
        internal static string RecurringOrdersOriginSummaryHint {
            get {
                return ResourceManager.GetString("RecurringOrdersOriginSummaryHint", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap RecurringOrdersOriginSummaryIconImage16x16 {
            get {
                object obj = ResourceManager.GetObject("RecurringOrdersOriginSummaryIconImage16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string RecurringOrdersOriginSummaryTitle {
            get {
                return ResourceManager.GetString("RecurringOrdersOriginSummaryTitle", resourceCulture);
            }
        }
        
        internal static string RecurringOrdersTitle {
            get {
                return ResourceManager.GetString("RecurringOrdersTitle", resourceCulture);
            }
        }
        
        internal static string RemoveServicePatternMessage {
            get {
                return ResourceManager.GetString("RemoveServicePatternMessage", resourceCulture);
            }
        }
        
        internal static string RemoveTransferRecurringOrdersFromSelectionMessage {
            get {
                return ResourceManager.GetString("RemoveTransferRecurringOrdersFromSelectionMessage", resourceCulture);
            }
        }
        
        internal static string ReplaceFeatureDisabledTitle {
            get {
                return ResourceManager.GetString("ReplaceFeatureDisabledTitle", resourceCulture);
            }
        }
        
        internal static string RetrievingFilteredTerritoriesCaption {
            get {
                return ResourceManager.GetString("RetrievingFilteredTerritoriesCaption", resourceCulture);
            }
        }
        
        internal static string RoutedRecurringOrderConfigTitle {
            get {
                return ResourceManager.GetString("RoutedRecurringOrderConfigTitle", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap RoutedRecurringOrders16x16 {
            get {
                object obj = ResourceManager.GetObject("RoutedRecurringOrders16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string RoutedRecurringOrdersTitle {
            get {
                return ResourceManager.GetString("RoutedRecurringOrdersTitle", resourceCulture);
            }
        }
        
        internal static string RoutingJobCanceledCaption {
            get {
                return ResourceManager.GetString("RoutingJobCanceledCaption", resourceCulture);
            }
        }
        
        internal static string RoutingJobCancelingCaption {
            get {
                return ResourceManager.GetString("RoutingJobCancelingCaption", resourceCulture);
            }
        }
        
        internal static string RoutingJobCouldNotBeCreatedError {
            get {
                return ResourceManager.GetString("RoutingJobCouldNotBeCreatedError", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap ServicePatternAnalyzer16x16 {
            get {
                object obj = ResourceManager.GetObject("ServicePatternAnalyzer16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ServicePatternAnalyzerTitle {
            get {
                return ResourceManager.GetString("ServicePatternAnalyzerTitle", resourceCulture);
            }
        }
        
        internal static string ServicePatternAnalyzerTooltip {
            get {
                return ResourceManager.GetString("ServicePatternAnalyzerTooltip", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap ShiftDaysIconImage16x16 {
            get {
                object obj = ResourceManager.GetObject("ShiftDaysIconImage16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ShiftDaysPreFilterCaption {
            get {
                return ResourceManager.GetString("ShiftDaysPreFilterCaption", resourceCulture);
            }
        }
        
        internal static string ShiftDaysPreFilterTitle {
            get {
                return ResourceManager.GetString("ShiftDaysPreFilterTitle", resourceCulture);
            }
        }
        
        internal static string ShowArchivedPlanningSessionsTooltip {
            get {
                return ResourceManager.GetString("ShowArchivedPlanningSessionsTooltip", resourceCulture);
            }
        }
        
        internal static string StrategicRoutingComleteDateFormat {
            get {
                return ResourceManager.GetString("StrategicRoutingComleteDateFormat", resourceCulture);
            }
        }
        
        internal static string StrategicRoutingCompleteCaption {
            get {
                return ResourceManager.GetString("StrategicRoutingCompleteCaption", resourceCulture);
            }
        }
        
        internal static string StrategicRoutingOnServerCaption {
            get {
                return ResourceManager.GetString("StrategicRoutingOnServerCaption", resourceCulture);
            }
        }
        
        internal static string SuggestingTerritoriesOnServerCaption {
            get {
                return ResourceManager.GetString("SuggestingTerritoriesOnServerCaption", resourceCulture);
            }
        }
        
        internal static string SuggestTerritoryTitle {
            get {
                return ResourceManager.GetString("SuggestTerritoryTitle", resourceCulture);
            }
        }
        
        internal static string Territory {
            get {
                return ResourceManager.GetString("Territory", resourceCulture);
            }
        }
        
        internal static string TerritoryCreationOnServerCaption {
            get {
                return ResourceManager.GetString("TerritoryCreationOnServerCaption", resourceCulture);
            }
        }
        
        internal static string TransferSessionCaption {
            get {
                return ResourceManager.GetString("TransferSessionCaption", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap TransferSessionIconImage16x16 {
            get {
                object obj = ResourceManager.GetObject("TransferSessionIconImage16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string TransferSessionTooltip {
            get {
                return ResourceManager.GetString("TransferSessionTooltip", resourceCulture);
            }
        }
        
        internal static string UnassignedRecurringOrderConfigTitle {
            get {
                return ResourceManager.GetString("UnassignedRecurringOrderConfigTitle", resourceCulture);
            }
        }
        
        internal static string UnknownRoutingErrorMessage {
            get {
                return ResourceManager.GetString("UnknownRoutingErrorMessage", resourceCulture);
            }
        }
        
        internal static string UnroutedRecurringOrderConfigTitle {
            get {
                return ResourceManager.GetString("UnroutedRecurringOrderConfigTitle", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap UpdateDailyRoutesIconImage16x16 {
            get {
                object obj = ResourceManager.GetObject("UpdateDailyRoutesIconImage16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string UpdateDailyRoutesPreFilterCaption {
            get {
                return ResourceManager.GetString("UpdateDailyRoutesPreFilterCaption", resourceCulture);
            }
        }
        
        internal static string UpdateDailyRoutesPreFilterTitle {
            get {
                return ResourceManager.GetString("UpdateDailyRoutesPreFilterTitle", resourceCulture);
            }
        }
        
        internal static string UpdateDailyRoutesSelectCaption {
            get {
                return ResourceManager.GetString("UpdateDailyRoutesSelectCaption", resourceCulture);
            }
        }
        
        internal static string UpdateDailyRoutesSelectTitle {
            get {
                return ResourceManager.GetString("UpdateDailyRoutesSelectTitle", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap UpdateDeliveryDaysIconImage16x16 {
            get {
                object obj = ResourceManager.GetObject("UpdateDeliveryDaysIconImage16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string UpdateDeliveryDaysPreFilterCaption {
            get {
                return ResourceManager.GetString("UpdateDeliveryDaysPreFilterCaption", resourceCulture);
            }
        }
        
        internal static string UpdateDeliveryDaysPreFilterTitle {
            get {
                return ResourceManager.GetString("UpdateDeliveryDaysPreFilterTitle", resourceCulture);
            }
        }
        
        internal static string UpdatePassTemplateQuestion {
            get {
                return ResourceManager.GetString("UpdatePassTemplateQuestion", resourceCulture);
            }
        }
        
        internal static string UpdatePassTemplatesQuestion {
            get {
                return ResourceManager.GetString("UpdatePassTemplatesQuestion", resourceCulture);
            }
        }
        
        internal static string UpdatePassTemplateTitle {
            get {
                return ResourceManager.GetString("UpdatePassTemplateTitle", resourceCulture);
            }
        }
        
        internal static string ValueCaption {
            get {
                return ResourceManager.GetString("ValueCaption", resourceCulture);
            }
        }
        
        internal static string ViewConfigurationContainsAnInvalidQueryMessage {
            get {
                return ResourceManager.GetString("ViewConfigurationContainsAnInvalidQueryMessage", resourceCulture);
            }
        }
    }
}
