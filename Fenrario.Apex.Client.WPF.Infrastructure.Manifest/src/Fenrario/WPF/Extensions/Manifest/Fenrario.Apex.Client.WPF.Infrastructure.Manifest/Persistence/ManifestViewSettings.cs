using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Base.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models.Planning;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Windows;
using System.Xml.Linq;
using System.Xml.XPath;
using DayOfWeek = System.DayOfWeek;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence
{
    /// <summary>
    /// Saved per-user layouts and choices for the manifest views. SetDefaults fills in a fresh
    /// instance. Reconcile upgrades data written under an older SchemaVersion so it matches
    /// CurrentSchemaVersion.
    /// </summary>
    [DataContract]
    public class ManifestViewSettings : SerializableObject
    {
        /// <summary>
        /// Persists the XML representation of the last used manifest layout for the Route Planning view.
        /// </summary>
        [DataMember]
        public string RoutePlanManifestLayout { get; set; }
        /// <summary>
        /// Persists the XML representation of the last used scoreboard layout for the Route Planning view.
        /// </summary>
        [DataMember]
        public ScoreboardConfiguration RoutePlanScoreboardConfiguration { get; set; }
        /// <summary>
        /// Persists information about which order/task filtering elements are to be included in a Route Plan stop query.
        /// </summary>
        [DataMember]
        public RoutePlanStopQueryConfiguration RoutePlanStopQueryConfiguration { get; set; }
        /// <summary>
        /// Persists the XML representation of the last used manifest layout for the Route Template view.
        /// </summary>
        [DataMember]
        public string RouteTemplateManifestLayout { get; set; }
        /// <summary>
        /// Persists the width for the Route Template's Routes panel... the left panel that contains the Routes listview in tabular form.
        /// </summary>
        [DataMember]
        public GridLength RouteTemplateManifestRoutesListWidth { get; set; }
        /// <summary>
        /// Persists the XML representation of the last used manifest layout for the Route Dispatching view.
        /// </summary>
        [DataMember]
        public string RouteDispatchManifestLayout { get; set; }
        /// <summary>
        /// Persists the XML representation of the last used scoreboard layout for the Route Dispatching view.
        /// </summary>
        [DataMember]
        public ScoreboardConfiguration RouteDispatchScoreboardConfiguration { get; set; }
        /// <summary>
        /// Persists information (keyed off of the entity type name) about which view configuration was last used for a list (ex: drivers vs. vehicles, routes vs. stops, stops vs. orders, etc.).
        /// </summary>
        /// <remarks>
        /// The keys are types (since each ListEntity and this class are in different ASs, string is used for the key).
        /// First added in 4.5.
        /// </remarks>
        [DataMember]
        public Dictionary<string, Guid> LastUsedViewConfigurationDictionary { get; set; }
        /// <summary>
        /// Persists the XML representation of the last used manifest layout for the Route Explorer, Canceled Stop Query, and Unassigned Route Maintenance views.
        /// </summary>
        [DataMember]
        public string RouteQueryManifestLayout { get; set; }
        /// <summary>
        /// Persists the width for the Route Query's Routes panel... the left panel that contains the Routes listview in tabular form.
        /// </summary>
        /// <remarks>This is a single width persisted across all maps being used in the client instance.</remarks>
        [DataMember]
        public GridLength RouteQueryManifestRoutesListWidth { get; set; }
        /// <summary>
        /// Persists the XML representation of the last used scoreboard layout for the Route Explorer, Canceled Stop Query, and Unassigned Route Maintenance views.
        /// </summary>
        [DataMember]
        public ScoreboardConfiguration RouteQueryScoreboardConfiguration { get; set; }
        /// <summary>
        /// Persists the last used toolbar layout for each listview that has a toolbar defined.
        /// </summary>
        /// <remarks>
        /// The keys are <see cref="View"/>.UniqueIdentifier instances.  Guid is used instead of View directly as there are issues with how that interface gets resolved by
        /// the DataContractSerializer.
        /// First added in 4.5.
        /// </remarks>
        [DataMember]
        public Dictionary<Guid, string> ListViewToolbarLayouts { get; set; }
        /// <summary>
        /// Persists the last used toolbar layout for each map that has a toolbar defined.
        /// </summary>
        /// <remarks>
        /// The keys are <see cref="View"/>.UniqueIdentifier instances.  Guid is used instead of View directly as there are issues with how that interface gets resolved by
        /// the DataContractSerializer.
        /// First added in 4.5.
        /// </remarks>
        [DataMember]
        public Dictionary<Guid, string> MapToolbarLayouts { get; set; }
        /// <summary>
        /// SetDefaults sets this to TenMinutes.
        /// </summary>
        [DataMember]
        public AutoRefreshInterval DispatchingAutoRefreshInterval { get; set; }
        [DataMember]
        public bool DispatchingFitMapOnRefresh { get; set; }
        /// <summary>
        /// Persists the starting point for the date range for the Unassigned stop/task lists in the Route Dispatch view.
        /// </summary>
        /// <remarks>
        /// The properties starting with "Relative" were first added to this class in 4.5.
        /// </remarks>
        [DataMember]
        public RelativeDateTime DispatchingUnassignedsRelativeStartDate { get; set; }
        /// <summary>
        /// Persists the XML representation of the Canceled Stop Analyzer Layout.
        /// </summary>
        [DataMember]
        public string CanceledStopAnalyzerLayout { get; set; }
        /// <summary>
        /// Persists the XML representation of the last used manifest layout for the Insert on Built Routes process's Results screen.
        /// </summary>
        [DataMember]
        public string InsertOnBuiltRoutesResultsManifestLayout { get; set; }
        /// <summary>
        /// Persists the XML representation of the last used scoreboard layout for the Insert on Built Routes process's Results screen.
        /// </summary>
        [DataMember]
        public ScoreboardConfiguration InsertOnBuiltRoutesResultsScoreboardConfiguration { get; set; }
        /// <summary>
        /// Persists the last XML representation of the last used manifest layout for the Strategic Planning view.
        /// </summary>
        [DataMember]
        public string StrategicPlannningManifestLayout { get; set; }
        /// <summary>
        /// Persists the XML representation of the last used manifest layout for the Depot Planning view.
        /// </summary>
        [DataMember]
        public string DepotPlannningManifestLayout { get; set; }
        [DataMember]
        public Color DepotPlanningUnassignedLocationColor { get; set; }
        [DataMember]
        public DepotPlannerCalculationMode DepotPlanningCalculationMode { get; set; }
        /// <summary>
        /// SetDefaults sets this to true.
        /// </summary>
        [DataMember]
        public bool DepotPlanningAssignRequiredOrigin { get; set; }
        /// <summary>
        /// SetDefaults starts this empty. It is never null after defaults are applied.
        /// </summary>
        [DataMember]
        public Dictionary<long, List<long>> DepotPlanningUnselectedDepots { get; set; }
        /// <summary>
        /// Persists the last selected "DayOfWeek" filters on the Scorecard pane of the DQuery/DDispatch/DReplay views.
        /// </summary>
        /// <remarks>
        /// This property was first added in 4.6.6.
        /// </remarks>
        [DataMember]
        public List<DayOfWeek> ScoreboardDayOfWeekFilter { get; set; }
        /// <summary>
        /// Persists the last selected "DayOfWeek" settings for the Last Built Session date-range option when choosing a date range.
        /// </summary>
        /// <remarks>
        /// This property was first added in 4.7.
        /// </remarks>
        [DataMember]
        public DayOfWeekFlags LastSessionBusinessDays { get; set; }
        /// <summary>
        /// Persists the XML representation of the last used manifest layout for the Strategic Route Planning view's recurring orders tab.
        /// </summary>
        [DataMember]
        public StrategicPlanningRecurringOrdesrViewConfiguration StrategicPlanningRecurringOrdersViewConfiguration { get; set; }
        /// <summary>
        /// Persists the last selected ComplyingFlag value for the ...StrategicPlanningAllRoutesView.
        /// </summary>
        [DataMember]
        public StrategicPlanningAllRoutesViewConfiguration StrategicPlanningAllRoutesViewConfiguration { get; set; }
        /// <summary>
        /// Persists the last XML representation of the last used scoreboard layout for the Strategic Routing view's Routes listView in tabular form.
        /// </summary>
        [DataMember]
        public ScoreboardConfiguration StrategicRouteScoreboardConfiguration { get; set; }
        /// <summary>
        /// Persists the last XML representation of the last used scoreboard layout for the Strategic Routing view's Routes-By-Territory listView in tabular form.
        /// </summary>
        [DataMember]
        public ScoreboardConfiguration StrategicTerritoryScoreboardConfiguration { get; set; }
        /// <summary>
        /// Persists the last XML representation of the last used scoreboard layout for the Depot Planning view's Routes-By-Territory listView in tabular form.
        /// </summary>
        [DataMember]
        public ScoreboardConfiguration DepotPlanningTerritoryScoreboardConfiguration { get; set; }
        /// <summary>
        /// Persists the last setup values selected for optimize territories using RED.
        /// </summary>
        /// <remarks>
        /// This property was first added in 4.6.6.
        /// </remarks>
        [DataMember]
        public OptimizeTerritoriesParameters.IgnoreFlags OptimizeTerritoriesIgnoreFlags { get; set; }
        /// <summary>
        /// Persists the XML representation of the Compartment Details layout.
        /// </summary>
        /// <remarks>
        /// This property was first added in v4.9.3.
        /// </remarks>
        [DataMember]
        public string CompartmentDetailsLayout { get; set; }
        /// <summary>
        /// Persists the value of the optional route ID prefix to use when automatically sequencing Route IDs for new routes with Sequential Route IDs option.
        /// </summary>
        /// <remarks>
        /// This property was added in v4.9.1.
        /// </remarks>
        [DataMember]
        public string AssignSequentialRouteIdsPrefix { get; set; }
        /// <summary>
        /// Persists the value of the starting Route ID to use when automatically sequencing Route IDs for new routes with Sequential Route IDs option.
        /// </summary>
        /// <remarks>
        /// This property was added in v4.9.1.
        /// </remarks>
        [DataMember]
        public string AssignSequentialRouteIdsStartingRouteNumber { get; set; }
        /// <remarks>
        /// This property was added in v4.9.1
        /// </remarks>
        [DataMember]
        public bool ReviewNewRoutesInScrollMode { get; set; }
        /// <remarks>
        /// This property was added in v4.9.1
        /// </remarks>
        [DataMember]
        public NewRouteIdentifierMethod NewRouteIdentifierMethod { get; set; }
        /// <remarks>
        /// This property was added in v4.9.1
        /// </remarks>
        [DataMember]
        public int NewRouteIdentifierMinDigits { get; set; }
        /// <remarks>
        /// This property was added in v4.9.1
        /// </remarks>
        [DataMember]
        public NewRouteIdentifierStartFrom NewRouteIdentifierStartFrom { get; set; }
        /// <remarks>
        /// This property was added in v4.9.1
        /// </remarks>
        [DataMember]
        public NewRouteIdentifierPrefixMode NewRouteIdentifierPrefixMode { get; set; }
        /// <remarks>
        /// This property was added in v4.9.1
        /// </remarks>
        [DataMember]
        public string NewRouteIdentifierConstantPrefix{ get; set; }
        /// <remarks>
        /// This property was added in v4.9.1
        /// </remarks>
        [DataMember]
        public bool NewRouteIdentifierUseSeparator { get; set; }


        /// <summary>
        /// Restores the canned route plan layout and also resets the stop query configuration, so
        /// the layout and its query settings start over together.
        /// </summary>
        public void ResetPlanManifestLayout()
        {
            // Each view's Reset method picks its RAClassic variant from this setting. Route
            // template, canceled stop, compartment, insert, strategic and depot layouts have only
            // one canned file.
            var cannedlayoutName = this.UseRAClassicManifestLayouts ? "CannedRoutePlanManifestLayoutRAClassic.xml" : "CannedRoutePlanManifestLayout.xml";

            this.RoutePlanManifestLayout = SerializeHelper.GetXmlFromResource(this.GetLayoutResourcePathName(cannedlayoutName), this.GetType().Assembly);

            this.RoutePlanStopQueryConfiguration = new RoutePlanStopQueryConfiguration();
        }

        public void ResetDispatchManifestLayout()
        {
            var cannedlayoutName = this.UseRAClassicManifestLayouts ? "CannedRouteDispatchManifestLayoutRAClassic.xml" : "CannedRouteDispatchManifestLayout.xml";
            this.RouteDispatchManifestLayout = SerializeHelper.GetXmlFromResource(this.GetLayoutResourcePathName(cannedlayoutName), this.GetType().Assembly);
        }

        public void ResetRouteTemplateManifestLayout()
        {
            this.RouteTemplateManifestLayout = SerializeHelper.GetXmlFromResource(this.GetLayoutResourcePathName("CannedRouteTemplateManifestLayout.xml"), this.GetType().Assembly);
        }

        public void ResetRouteQueryManifestLayout()
        {
            var cannedlayoutName = this.UseRAClassicManifestLayouts ? "CannedRouteQueryManifestLayoutRAClassic.xml" : "CannedRouteQueryManifestLayout.xml";
            this.RouteQueryManifestLayout = SerializeHelper.GetXmlFromResource(this.GetLayoutResourcePathName(cannedlayoutName), this.GetType().Assembly);
        }

        public void ResetCanceledStopAnalyzerLayout()
        {
            this.CanceledStopAnalyzerLayout = SerializeHelper.GetXmlFromResource(this.GetLayoutResourcePathName("CannedCanceledStopAnalyzerLayout.xml"), this.GetType().Assembly);
        }

        public void ResetInsertOnBuiltRoutesResultsManifestLayout()
        {
            this.InsertOnBuiltRoutesResultsManifestLayout = SerializeHelper.GetXmlFromResource(this.GetLayoutResourcePathName("CannedInsertOnBuiltRoutesResultsManifestLayout.xml"), this.GetType().Assembly);
        }

        /// <summary>
        /// The strategic layout is reset together with both of its tab configurations, so stale tab
        /// settings do not outlive the layout.
        /// </summary>
        public void ResetStrategicPlanningManifestLayout()
        {
            this.StrategicPlannningManifestLayout = SerializeHelper.GetXmlFromResource(this.GetLayoutResourcePathName("CannedStrategicPlanningManifestLayout.xml"), this.GetType().Assembly);
            this.StrategicPlanningRecurringOrdersViewConfiguration = new StrategicPlanningRecurringOrdesrViewConfiguration();
            this.StrategicPlanningAllRoutesViewConfiguration = new StrategicPlanningAllRoutesViewConfiguration();
        }

        public void ResetDepotPlanningManifestLayout()
        {
            this.DepotPlannningManifestLayout = SerializeHelper.GetXmlFromResource(this.GetLayoutResourcePathName("CannedDepotPlanningManifestLayout.xml"), this.GetType().Assembly);
        }

        public void ResetCompartmentDetailsLayout()
        {
            this.CompartmentDetailsLayout = SerializeHelper.GetXmlFromResource(this.GetLayoutResourcePathName("CannedCompartmentDetailsLayout.xml"), this.GetType().Assembly);
        }

        /// <summary>
        /// Read from the application config on each access. Convert.ToBoolean accepts only "true"
        /// or "false" (case and surrounding whitespace ignored) and throws FormatException for
        /// anything else, such as "1".
        /// </summary>
        private bool UseRAClassicManifestLayouts
        {
            get
            {
                var appSetting = ConfigurationManager.AppSettings["UseRAClassicManifestLayouts"];

                // Defaults to true if the setting is missing from the config.
                return appSetting == null || Convert.ToBoolean(appSetting);
            }
        }

        /// <summary>
        /// Builds a manifest resource name from this object's runtime namespace. For example,
        /// "Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence" +
        /// ".CannedManifestLayouts." + "CannedRouteTemplateManifestLayout.xml". A subclass in
        /// another namespace or assembly would look in a different place.
        /// </summary>
        private string GetLayoutResourcePathName(string cannedManifestLayoutName)
        {
            var strItem = new StringBuilder();
            strItem.AppendFormat("{0}{1}{2}", this.GetType().Namespace, ".CannedManifestLayouts.", cannedManifestLayoutName);
            return strItem.ToString();
        }

        /// <summary>
        /// Copies the panel that holds an element whose text equals addAfterPanelName, renames the
        /// copy, inserts it right after the original, then renumbers the Items collection.
        /// XDocument.Parse throws on null or malformed XML, and each First call throws
        /// InvalidOperationException when nothing matches.
        /// </summary>
        private string AddNewPanelToXmlLayout(string xml, string addAfterPanelName, string newPanelName)
        {
            var xDoc = XDocument.Parse(xml);

            // An element's Value is the joined text of all its descendants. The first exact match
            // is therefore usually the innermost element holding only the panel name, and its
            // Parent is the whole panel.
            var panelToCopy = xDoc.Descendants().First(d => d.Value == addAfterPanelName).Parent;
            // The XElement copy constructor makes a deep copy, so the new panel starts with every
            // child and attribute of the original, including its name.
            var newPanel = new XElement(panelToCopy);

            // The first descendant carrying an attribute whose value is "Name" is taken to be the
            // panel's name property, and its text is replaced.
            newPanel.Descendants().First(d => d.Attributes().Any(a => a.Value == "Name")).Value = newPanelName;

            panelToCopy.AddAfterSelf(newPanel);

            // The collection element is found by an attribute valued "Items". Its "value"
            // attribute holds the item count.
            var tabs = xDoc.Descendants().First(d => d.Attributes().Any(a => a.Value == "Items"));

            var itemElements = tabs.Elements().ToArray();
            // The count is taken after the insert. For example, 5 items before gives 6 here.
            tabs.SetAttributeValue("value", itemElements.Length);
            for (int i = 0; i < itemElements.Length; i++)
            {
                // Children are renamed Item1..ItemN in document order, which also gives the copied
                // item its own name instead of its source's.
                itemElements[i].SetAttributeValue("name", String.Format("Item{0}", i + 1));
            }

            return xDoc.ToString();
        }

        /// <summary>
        /// Every canned layout is reloaded and the collections are replaced with empty ones.
        /// Members not set here or by the Reset methods, such as the scoreboard configurations and
        /// widths, keep their type defaults.
        /// </summary>
        public override void SetDefaults()
        {
            // ResetPlanManifestLayout also replaces RoutePlanStopQueryConfiguration, and
            // ResetStrategicPlanningManifestLayout replaces both strategic view configurations.
            this.ResetPlanManifestLayout();

            this.ResetDispatchManifestLayout();

            this.ResetRouteTemplateManifestLayout();

            this.ResetRouteQueryManifestLayout();

            this.ResetCanceledStopAnalyzerLayout();

            this.ResetCompartmentDetailsLayout();

            this.ResetInsertOnBuiltRoutesResultsManifestLayout();

            this.ResetStrategicPlanningManifestLayout();

            this.ResetDepotPlanningManifestLayout();

            this.LastUsedViewConfigurationDictionary = new Dictionary<string, Guid>();

            this.ListViewToolbarLayouts = new Dictionary<Guid, string>();

            this.MapToolbarLayouts = new Dictionary<Guid, string>();

            this.DispatchingAutoRefreshInterval = AutoRefreshInterval.TenMinutes;

            this.ScoreboardDayOfWeekFilter = new List<DayOfWeek>();

            this.LastSessionBusinessDays = DayOfWeekFlags.None;

            this.DepotPlanningAssignRequiredOrigin = true;

            this.DepotPlanningCalculationMode = DepotPlannerCalculationMode.MinimizeRouteMileage;

            this.DepotPlanningUnselectedDepots = new Dictionary<long, List<long>>();

            // Empty strings rather than null, so consumers can use these values without a null
            // check.
            this.AssignSequentialRouteIdsPrefix = string.Empty;
            this.AssignSequentialRouteIdsStartingRouteNumber = string.Empty;

            this.ReviewNewRoutesInScrollMode = true;
            this.NewRouteIdentifierMethod = NewRouteIdentifierMethod.Sequential;
            this.NewRouteIdentifierMinDigits = 0;
            this.NewRouteIdentifierStartFrom = NewRouteIdentifierStartFrom.NextSequential;
            this.NewRouteIdentifierPrefixMode = NewRouteIdentifierPrefixMode.Template;
            this.NewRouteIdentifierConstantPrefix = string.Empty;
            this.NewRouteIdentifierUseSeparator = false;
        }

        /// <summary>
        /// The gates are cumulative. A file saved at version 2 runs all three steps, and a file at
        /// version 6 runs only the last.
        /// </summary>
        protected override void Reconcile()
        {
            if (this.SchemaVersion < 3)
            {
                ServiceLocator.Current.GetInstance<ICustomLogger>().LogInfo("Updating RouteDispatchManifestLayout and RouteQueryManifestLayout with the RouteNotesPanel");
                // Both layouts get the new panel copied from RouteExceptionsPanel. This step runs
                // only for files saved before version 3.
                this.RouteDispatchManifestLayout = this.AddNewPanelToXmlLayout(this.RouteDispatchManifestLayout, "RouteExceptionsPanel", "RouteNotesPanel");
                this.RouteQueryManifestLayout = this.AddNewPanelToXmlLayout(this.RouteQueryManifestLayout, "RouteExceptionsPanel", "RouteNotesPanel");
            }

            if (this.SchemaVersion < 6)
            {
                // Saved toolbar layouts from before version 6 are discarded, not converted, so
                // those users lose them once.
                this.ListViewToolbarLayouts.Clear();
                this.MapToolbarLayouts.Clear();
            }
            if (this.SchemaVersion < 7)
            {
                //add stop template panel to existed layout
                var doc = XElement.Parse(this.RouteTemplateManifestLayout);
                // The insert is skipped when a property named 'Name' with text 'StopTemplatePanel'
                // already exists, so a layout that already has the panel is left unchanged.
                if (doc.XPathSelectElement("//property[@name='Name'][text()='StopTemplatePanel']") == null)
                    this.RouteTemplateManifestLayout = this.AddNewPanelToXmlLayout(this.RouteTemplateManifestLayout, "ServiceLocationsPanel", "StopTemplatePanel");
            }
        }

        /// <summary>
        /// This must be at least the highest SchemaVersion gate in Reconcile. A new upgrade step
        /// guarded by "&lt; 8" needs this to return 8.
        /// </summary>
        protected override int CurrentSchemaVersion
        {
            get
            {
                return 7;
            }
        }
    }
}
