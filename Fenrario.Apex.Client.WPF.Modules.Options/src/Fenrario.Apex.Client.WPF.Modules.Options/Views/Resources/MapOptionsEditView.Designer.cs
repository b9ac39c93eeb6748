namespace Fenrario.Apex.Client.WPF.Modules.Options.Views.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class MapOptionsEditView {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MapOptionsEditView() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenrario.Apex.Client.WPF.Modules.Options.Views.Resources.MapOptionsEditView", typeof(MapOptionsEditView).Assembly);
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
        internal static string CancelCaption {
            get {
                return ResourceManager.GetString("CancelCaption", resourceCulture);
            }
        }
        internal static string CloseTooltip {
            get {
                return ResourceManager.GetString("CloseTooltip", resourceCulture);
            }
        }
        internal static string ColorCaption {
            get {
                return ResourceManager.GetString("ColorCaption", resourceCulture);
            }
        }
        internal static string ColorRoutesByHeader {
            get {
                return ResourceManager.GetString("ColorRoutesByHeader", resourceCulture);
            }
        }
        internal static string Dispatching {
            get {
                return ResourceManager.GetString("Dispatching", resourceCulture);
            }
        }
        internal static string DisplaySizeAsBox {
            get {
                return ResourceManager.GetString("DisplaySizeAsBox", resourceCulture);
            }
        }
        internal static string FadeColorHeader {
            get {
                return ResourceManager.GetString("FadeColorHeader", resourceCulture);
            }
        }
        internal static string FadedCaption {
            get {
                return ResourceManager.GetString("FadedCaption", resourceCulture);
            }
        }
        internal static string FadeMapHeader {
            get {
                return ResourceManager.GetString("FadeMapHeader", resourceCulture);
            }
        }
        internal static string FillTerritoryCaption {
            get {
                return ResourceManager.GetString("FillTerritoryCaption", resourceCulture);
            }
        }
        internal static string Friday {
            get {
                return ResourceManager.GetString("Friday", resourceCulture);
            }
        }
        internal static string HighlightCommerciallyRestrictedStreetsCaption {
            get {
                return ResourceManager.GetString("HighlightCommerciallyRestrictedStreetsCaption", resourceCulture);
            }
        }
        internal static string LineStyle {
            get {
                return ResourceManager.GetString("LineStyle", resourceCulture);
            }
        }
        internal static string LineWidth {
            get {
                return ResourceManager.GetString("LineWidth", resourceCulture);
            }
        }
        internal static string MapOptionDashed {
            get {
                return ResourceManager.GetString("MapOptionDashed", resourceCulture);
            }
        }
        internal static string MapOptionDay {
            get {
                return ResourceManager.GetString("MapOptionDay", resourceCulture);
            }
        }
        internal static string MapOptionDayOfWeek {
            get {
                return ResourceManager.GetString("MapOptionDayOfWeek", resourceCulture);
            }
        }
        internal static string MapOptionDayWeek {
            get {
                return ResourceManager.GetString("MapOptionDayWeek", resourceCulture);
            }
        }
        internal static string MapOptionDepotColor {
            get {
                return ResourceManager.GetString("MapOptionDepotColor", resourceCulture);
            }
        }
        internal static string MapOptionLocationCategoryId {
            get {
                return ResourceManager.GetString("MapOptionLocationCategoryId", resourceCulture);
            }
        }
        internal static string MapOptionLocationId {
            get {
                return ResourceManager.GetString("MapOptionLocationId", resourceCulture);
            }
        }
        internal static string MapOptionOrderClass {
            get {
                return ResourceManager.GetString("MapOptionOrderClass", resourceCulture);
            }
        }
        internal static string MapOptionOrderUrgency {
            get {
                return ResourceManager.GetString("MapOptionOrderUrgency", resourceCulture);
            }
        }
        internal static string MapOptionOrigin {
            get {
                return ResourceManager.GetString("MapOptionOrigin", resourceCulture);
            }
        }
        internal static string MapOptionOriginColor {
            get {
                return ResourceManager.GetString("MapOptionOriginColor", resourceCulture);
            }
        }
        internal static string MapOptionOriginDestination {
            get {
                return ResourceManager.GetString("MapOptionOriginDestination", resourceCulture);
            }
        }
        internal static string MapOptionRouteColor {
            get {
                return ResourceManager.GetString("MapOptionRouteColor", resourceCulture);
            }
        }
        internal static string MapOptionRouteId {
            get {
                return ResourceManager.GetString("MapOptionRouteId", resourceCulture);
            }
        }
        internal static string MapOptionsColorsCaption {
            get {
                return ResourceManager.GetString("MapOptionsColorsCaption", resourceCulture);
            }
        }
        internal static string MapOptionServiceLocationCategory {
            get {
                return ResourceManager.GetString("MapOptionServiceLocationCategory", resourceCulture);
            }
        }
        internal static string MapOptionServicePattern {
            get {
                return ResourceManager.GetString("MapOptionServicePattern", resourceCulture);
            }
        }
        internal static string MapOptionServicePatternSet {
            get {
                return ResourceManager.GetString("MapOptionServicePatternSet", resourceCulture);
            }
        }
        internal static string MapOptionServicePatternSetColor {
            get {
                return ResourceManager.GetString("MapOptionServicePatternSetColor", resourceCulture);
            }
        }
        internal static string MapOptionServiceTimeType {
            get {
                return ResourceManager.GetString("MapOptionServiceTimeType", resourceCulture);
            }
        }
        internal static string MapOptionServiceTimeTypeColor {
            get {
                return ResourceManager.GetString("MapOptionServiceTimeTypeColor", resourceCulture);
            }
        }
        internal static string MapOptionServiceWindowType {
            get {
                return ResourceManager.GetString("MapOptionServiceWindowType", resourceCulture);
            }
        }
        internal static string MapOptionServiceWindowTypeColor {
            get {
                return ResourceManager.GetString("MapOptionServiceWindowTypeColor", resourceCulture);
            }
        }
        internal static string MapOptionSolid {
            get {
                return ResourceManager.GetString("MapOptionSolid", resourceCulture);
            }
        }
        internal static string MapOptionsRoutesTabHeader {
            get {
                return ResourceManager.GetString("MapOptionsRoutesTabHeader", resourceCulture);
            }
        }
        internal static string MapOptionsRoutesTabToolTip {
            get {
                return ResourceManager.GetString("MapOptionsRoutesTabToolTip", resourceCulture);
            }
        }
        internal static string MapOptionsSaveError {
            get {
                return ResourceManager.GetString("MapOptionsSaveError", resourceCulture);
            }
        }
        internal static string MapOptionStopNumber {
            get {
                return ResourceManager.GetString("MapOptionStopNumber", resourceCulture);
            }
        }
        internal static string MapOptionStopNumberWithSelector {
            get {
                return ResourceManager.GetString("MapOptionStopNumberWithSelector", resourceCulture);
            }
        }
        internal static string MapOptionTerritoryColor {
            get {
                return ResourceManager.GetString("MapOptionTerritoryColor", resourceCulture);
            }
        }
        internal static string MapOptionTerritoryId {
            get {
                return ResourceManager.GetString("MapOptionTerritoryId", resourceCulture);
            }
        }
        internal static string MapOptionWeek {
            get {
                return ResourceManager.GetString("MapOptionWeek", resourceCulture);
            }
        }
        internal static string MapOptionWeekColor {
            get {
                return ResourceManager.GetString("MapOptionWeekColor", resourceCulture);
            }
        }
        internal static string MarkerColorBy {
            get {
                return ResourceManager.GetString("MarkerColorBy", resourceCulture);
            }
        }
        internal static string Markers {
            get {
                return ResourceManager.GetString("Markers", resourceCulture);
            }
        }
        internal static string MediumDisplaySizeCaption {
            get {
                return ResourceManager.GetString("MediumDisplaySizeCaption", resourceCulture);
            }
        }
        internal static string Monday {
            get {
                return ResourceManager.GetString("Monday", resourceCulture);
            }
        }
        internal static string NormalCaption {
            get {
                return ResourceManager.GetString("NormalCaption", resourceCulture);
            }
        }
        internal static string OpenRouteMapInScrollingModeCaption {
            get {
                return ResourceManager.GetString("OpenRouteMapInScrollingModeCaption", resourceCulture);
            }
        }
        internal static string PlanningMarkerText {
            get {
                return ResourceManager.GetString("PlanningMarkerText", resourceCulture);
            }
        }
        internal static string RestrictedAreasCaption {
            get {
                return ResourceManager.GetString("RestrictedAreasCaption", resourceCulture);
            }
        }
        internal static string RouteMarkers {
            get {
                return ResourceManager.GetString("RouteMarkers", resourceCulture);
            }
        }
        internal static string RoutePlanning {
            get {
                return ResourceManager.GetString("RoutePlanning", resourceCulture);
            }
        }
        internal static string RushHourAreasCaption {
            get {
                return ResourceManager.GetString("RushHourAreasCaption", resourceCulture);
            }
        }
        internal static string Saturday {
            get {
                return ResourceManager.GetString("Saturday", resourceCulture);
            }
        }
        internal static string SaveCaption {
            get {
                return ResourceManager.GetString("SaveCaption", resourceCulture);
            }
        }
        internal static string SaveTooltip {
            get {
                return ResourceManager.GetString("SaveTooltip", resourceCulture);
            }
        }
        internal static string ShowAllDepots {
            get {
                return ResourceManager.GetString("ShowAllDepots", resourceCulture);
            }
        }
        internal static string ShowBordersCaption {
            get {
                return ResourceManager.GetString("ShowBordersCaption", resourceCulture);
            }
        }
        internal static string ShowCellSetsCaption {
            get {
                return ResourceManager.GetString("ShowCellSetsCaption", resourceCulture);
            }
        }
        internal static string ShowDepots {
            get {
                return ResourceManager.GetString("ShowDepots", resourceCulture);
            }
        }
        internal static string ShowEquipment {
            get {
                return ResourceManager.GetString("ShowEquipment", resourceCulture);
            }
        }
        internal static string ShowFullPaths {
            get {
                return ResourceManager.GetString("ShowFullPaths", resourceCulture);
            }
        }
        internal static string ShowLocations {
            get {
                return ResourceManager.GetString("ShowLocations", resourceCulture);
            }
        }
        internal static string ShowRestrictedCaption {
            get {
                return ResourceManager.GetString("ShowRestrictedCaption", resourceCulture);
            }
        }
        internal static string ShowRouteDepots {
            get {
                return ResourceManager.GetString("ShowRouteDepots", resourceCulture);
            }
        }
        internal static string ShowRouteExceptions {
            get {
                return ResourceManager.GetString("ShowRouteExceptions", resourceCulture);
            }
        }
        internal static string ShowRoutePathsGroupHeader {
            get {
                return ResourceManager.GetString("ShowRoutePathsGroupHeader", resourceCulture);
            }
        }
        internal static string ShowRushHourCaption {
            get {
                return ResourceManager.GetString("ShowRushHourCaption", resourceCulture);
            }
        }
        internal static string ShowServiceLocations {
            get {
                return ResourceManager.GetString("ShowServiceLocations", resourceCulture);
            }
        }
        internal static string ShowServiceLocationsInTemplates {
            get {
                return ResourceManager.GetString("ShowServiceLocationsInTemplates", resourceCulture);
            }
        }
        internal static string ShowStopExceptions {
            get {
                return ResourceManager.GetString("ShowStopExceptions", resourceCulture);
            }
        }
        internal static string ShowUnassigneds {
            get {
                return ResourceManager.GetString("ShowUnassigneds", resourceCulture);
            }
        }
        internal static string SizeMarkerByCycleQty {
            get {
                return ResourceManager.GetString("SizeMarkerByCycleQty", resourceCulture);
            }
        }
        internal static string SmallDisplaySizeCaption {
            get {
                return ResourceManager.GetString("SmallDisplaySizeCaption", resourceCulture);
            }
        }
        internal static string Sunday {
            get {
                return ResourceManager.GetString("Sunday", resourceCulture);
            }
        }
        internal static string TerritoriesCaption {
            get {
                return ResourceManager.GetString("TerritoriesCaption", resourceCulture);
            }
        }
        internal static string TerritoryMarkersCaption {
            get {
                return ResourceManager.GetString("TerritoryMarkersCaption", resourceCulture);
            }
        }
        internal static string TerritoryShowUnassigneds {
            get {
                return ResourceManager.GetString("TerritoryShowUnassigneds", resourceCulture);
            }
        }
        internal static string Thursday {
            get {
                return ResourceManager.GetString("Thursday", resourceCulture);
            }
        }
        internal static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
        internal static string Tuesday {
            get {
                return ResourceManager.GetString("Tuesday", resourceCulture);
            }
        }
        internal static string UpToCaption {
            get {
                return ResourceManager.GetString("UpToCaption", resourceCulture);
            }
        }
        internal static string Wednesday {
            get {
                return ResourceManager.GetString("Wednesday", resourceCulture);
            }
        }
        internal static string WeekColors {
            get {
                return ResourceManager.GetString("WeekColors", resourceCulture);
            }
        }
        internal static string WithDepotCaption {
            get {
                return ResourceManager.GetString("WithDepotCaption", resourceCulture);
            }
        }
        internal static string WithoutDepotCaption {
            get {
                return ResourceManager.GetString("WithoutDepotCaption", resourceCulture);
            }
        }
        internal static string WithTerritoryIdCaption {
            get {
                return ResourceManager.GetString("WithTerritoryIdCaption", resourceCulture);
            }
        }
    }
}
