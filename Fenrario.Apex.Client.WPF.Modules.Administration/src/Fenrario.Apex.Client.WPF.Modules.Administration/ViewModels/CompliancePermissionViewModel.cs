/*
 * Builds and edits a tree of tri-state nodes for a role's compliance permissions, then writes the
 * edited values back into a CompliancePermissions object. CreateViewModelTree reads current values
 * into nodes and groups them under HOS, Reports, DVIR, IFTA and Web API branches, with some nodes
 * and branches present only when UserPermissions flags allow, and wraps them in one root. Each
 * node holds a nullable flag: setting it pushes the value down to every descendant and makes each
 * ancestor recompute itself. A parent is true or false only when all its direct children agree,
 * and null otherwise. Calling PrepareItem on the root then walks the tree and copies each node's
 * flag, by reflection on its group type and property name, into the matching group object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Administration.Resources;
using Fenrario.Apex.Client.WPF.Modules.Administration.Views.Resources;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    /// <summary>
    /// A node of the permission tree. Any node with a PermissionGroup stands for one boolean
    /// property of that group, whether or not it has children. Nodes with a null group only gather
    /// their children, and PrepareItem writes nothing for them.
    /// </summary>
    public class CompliancePermissionViewModel : EditableViewModel, ICompliancePermissionViewModel
    {
        private string _title;
        /// <summary>
        /// Null means the direct children disagree. It becomes null through the aggregate in
        /// SetPermissionFromChildren, or when a caller assigns null through HasPermission.
        /// </summary>
        private bool? _hasPermission;
        /// <summary>
        /// Children in the order they were added. In this file it is filled only through
        /// AddChildPermissionViewModel, so each child also gets its Parent link.
        /// </summary>
        private List<ICompliancePermissionViewModel> _items;
        /// <summary>
        /// Runtime type of one nested group class of CompliancePermissions, for example
        /// HosPermissions. PrepareItem compares it with the type of each group instance to choose
        /// the object to write to. It is null for pure grouping nodes.
        /// </summary>
        private Type _permissionGroup;
        /// <summary>
        /// Name of the bool property on PermissionGroup that this node stands for. PrepareItem
        /// looks it up by reflection, so it must match a public property of that type or the node's
        /// value is not saved.
        /// </summary>
        private string _permissionName;
        /// <summary>
        /// Null for the root and for any node not yet added to a parent. The upward recompute stops
        /// at a node whose parent is null.
        /// </summary>
        private ICompliancePermissionViewModel _parent;

        /// <summary>
        /// The hasPermission argument holds only for nodes built without children or with an empty
        /// list. With at least one child, the constructor replaces it with the children's
        /// aggregate. Example: a parent passed true whose children are false and false ends up
        /// false.
        /// </summary>
        public CompliancePermissionViewModel(Type permissionGroup, string permissionName, string title, bool hasPermission, List<ICompliancePermissionViewModel> children = null)
        {
            // Created before any child is added, because AddChildPermissionViewModel appends to
            // it.
            _items = new List<ICompliancePermissionViewModel>();

            _permissionGroup = permissionGroup;
            _permissionName = permissionName;
            // A node starts detached and is linked only when a parent adds it.
            _parent = null;

            _title = title;
            // Set through the field, so no cascade and no change notification run while the node
            // is being built.
            _hasPermission = hasPermission;

            if (children != null)
            {
                foreach (ICompliancePermissionViewModel child in children)
                {
                    // Each child gets this node as its Parent before the aggregate below runs.
                    AddChildPermissionViewModel(child);
                }

                // Runs once, after every child is in place. _parent is still null here, so the
                // recompute goes no higher. When this node is later passed as a child, its
                // parent's constructor recomputes in turn, so trees built bottom-up are consistent
                // at every level.
                SetPermissionFromChildren();
            }

            // Reset after all setup steps, so the node starts with no pending changes whatever
            // those steps did.
            HasUnsavedChanges = false;
        }

        /// <summary>
        ///     Variable containing the AV name of the legacy DA feature flag.
        /// </summary>
        private const string ENHANCEDDRIVERLOGEDITORFEATURECODE = "enhanceddriverlogeditor";

        /// <summary>
        /// Returns the root node of the constructed tree.
        /// </summary> 
        public static ICompliancePermissionViewModel CreateViewModelTree(CompliancePermissions permissions)
        {
            // A null input becomes a fresh CompliancePermissions. Every node is then built from
            // that object's default values instead of failing on the property reads below.
            if (permissions == null)
            {
                permissions = new CompliancePermissions();
            }

            //HOS is a static sub-tree
            List<ICompliancePermissionViewModel> root = CreateStandardViewModelTree(permissions);

            //add compliance module specific sub trees
            Type miscType = typeof(CompliancePermissions.MiscPermissions);
            // Misc nodes and the Web API node write into different group objects, so each needs
            // its own type for PrepareItem to dispatch on.
            Type webApiType = typeof(CompliancePermissions.WebApiPermissions);

            // The two Performance report leaves listed here are included whenever this method
            // runs. The others are added below depending on UserPermissions flags read at the
            // moment the tree is built.
            List<ICompliancePermissionViewModel> complianceReports = new List<ICompliancePermissionViewModel>
            {
                new CompliancePermissionViewModel(
                    miscType,
                    permissions.Misc.GetProperty(p => p.PerformanceAlertReport).Name,
                    RoleCompliancePermissionEditView.PerformanceAlertReportCaption,
                    permissions.Misc.PerformanceAlertReport),

                new CompliancePermissionViewModel(
                    miscType,
                    permissions.Misc.GetProperty(p => p.PerformanceFaultCodeReport).Name,
                    RoleCompliancePermissionEditView.PerformanceFaultCodeReportCaption,
                    permissions.Misc.PerformanceFaultCodeReport)
            };

            // Legacy report nodes appear only under this flag. Permissions left out of the tree
            // are never touched by PrepareItem, so they keep whatever value the permissions object
            // already had.
            if (UserPermissions.HasLegacyComplianceReports)
            {
                // Inside the legacy block, the black box report node also requires that
                // UserPermissions.Current holds HosAuditDriverLogFileProcessor.
                if (UserPermissions.Current.HasPermission(Permission.HosAuditDriverLogFileProcessor))
                {
                    complianceReports.Add(new CompliancePermissionViewModel(
                        miscType,
                        permissions.Misc.GetProperty(p => p.PerformanceBlackBoxReport).Name,
                        RoleCompliancePermissionEditView.PerformanceBlackBoxReportCaption,
                        permissions.Misc.PerformanceBlackBoxReport));
                }
                // The idle and operation profile nodes depend on the legacy flag alone.
                complianceReports.Add(new CompliancePermissionViewModel(
                    miscType,
                    permissions.Misc.GetProperty(p => p.PerformanceIdleReport).Name,
                    RoleCompliancePermissionEditView.PerformanceIdleReportCaption,
                    permissions.Misc.PerformanceIdleReport));
                complianceReports.Add(new CompliancePermissionViewModel(
                    miscType,
                    permissions.Misc.GetProperty(p => p.PerformanceOperationProfileAnalysis).Name,
                    RoleCompliancePermissionEditView.PerformanceOperationProfileAnalysisCaption,
                    permissions.Misc.PerformanceOperationProfileAnalysis));

            }

            // Top of the Reports branch. The Performance node takes complianceReports as its
            // children, so its stored Performance value is replaced by their aggregate. The relay
            // inventory node is a leaf and keeps its stored value.
            List<ICompliancePermissionViewModel> allReports = new List<ICompliancePermissionViewModel> 
            { 
                new CompliancePermissionViewModel(
                    miscType,
                    permissions.Misc.GetProperty(p => p.Performance).Name,
                    RoleCompliancePermissionEditView.PerformanceCaption,
                    permissions.Misc.Performance,
                    complianceReports),

                new CompliancePermissionViewModel(
                    miscType,
                    permissions.Misc.GetProperty(p => p.RelayInventoryStatusReport).Name,
                    RoleCompliancePermissionEditView.RelayInventoryStatusReportCaption,
                    permissions.Misc.RelayInventoryStatusReport)
            };

            // Pure grouping node. Its null type and empty name make PrepareItem skip it, and the
            // false passed in is overwritten by the aggregate of allReports, which has two
            // entries.
            root.Add(new CompliancePermissionViewModel(null, string.Empty, RoleCompliancePermissionEditView.ReportsCaption, false, allReports));

            // The DVIR branch is added only when this flag is set. Otherwise no Dvir value is
            // written back by PrepareItem.
            if (UserPermissions.HasDVIR)
            {
                Type dvirType = typeof(CompliancePermissions.DvirPermissions);
                List<ICompliancePermissionViewModel> dvirReports = new List<ICompliancePermissionViewModel>
                {
                    new CompliancePermissionViewModel(
                        dvirType,
                        permissions.Dvir.GetProperty(p => p.DvirCertifyRepairs).Name,
                        RoleCompliancePermissionEditView.DvirCertifyRepairsCaption,
                        permissions.Dvir.DvirCertifyRepairs),

                    new CompliancePermissionViewModel(
                        dvirType,
                        permissions.Dvir.GetProperty(p => p.DvirInspectionDetailReport).Name,
                        RoleCompliancePermissionEditView.DvirInspectionDetailReportCaption,
                        permissions.Dvir.DvirInspectionDetailReport),

                    new CompliancePermissionViewModel(
                        dvirType,
                        permissions.Dvir.GetProperty(p => p.DvirInspectionFormReport).Name,
                        RoleCompliancePermissionEditView.DvirInspectionFormReportCaption,
                        permissions.Dvir.DvirInspectionFormReport),

                    new CompliancePermissionViewModel(
                        dvirType,
                        permissions.Dvir.GetProperty(p => p.DvirInspectionSummaryReport).Name,
                        RoleCompliancePermissionEditView.DvirInspectionSummaryReportCaption,
                        permissions.Dvir.DvirInspectionSummaryReport)
                };

                // Added only under the legacy flag. It is bound to dvirType, so PrepareItem writes
                // it into permissions.Dvir.
                if (UserPermissions.HasLegacyComplianceReports)
                {
                    dvirReports.Add(new CompliancePermissionViewModel(
                        dvirType,
                        permissions.Dvir.GetProperty(p => p.PerformanceOperationSummaryReports).Name,
                        RoleCompliancePermissionEditView.PerformanceOperationSummaryReportsCaption,
                        permissions.Dvir.PerformanceOperationSummaryReports));
                }

                // The Dvir node's stored value is replaced by the aggregate of dvirReports, which
                // holds at least the four entries listed above.
                CompliancePermissionViewModel dvirTree = new CompliancePermissionViewModel(
                    dvirType,
                    permissions.Dvir.GetProperty(p => p.Dvir).Name,
                    RoleCompliancePermissionEditView.DvirCaption,
                    permissions.Dvir.Dvir,
                    dvirReports);

                root.Add(dvirTree);
            }
            // The IFTA branch, added only when this flag is set, has an Ifta node over a Tools
            // subtree and a Reports grouping node.
            if (UserPermissions.HasIfta)
            {
                Type iftaType = typeof(CompliancePermissions.IftaPermissions);
                // Sorted by Title after the nodes are built. OrderBy is stable, so equal captions
                // keep the listed order. The displayed order follows the caption text, not the
                // order written here.
                List<ICompliancePermissionViewModel> iftaReports = new List<ICompliancePermissionViewModel>
                {
                    new CompliancePermissionViewModel(
                        iftaType,
                        permissions.Ifta.GetProperty(p => p.IftaDistanceDiscrepancyReport).Name,
                        RoleCompliancePermissionEditView.IftaDistanceDiscrepancyReportCaption,
                        permissions.Ifta.IftaDistanceDiscrepancyReport),
                    new CompliancePermissionViewModel(
                        iftaType,
                        permissions.Ifta.GetProperty(p => p.IftaFleetReport).Name,
                        RoleCompliancePermissionEditView.IftaFleetReportCaption,
                        permissions.Ifta.IftaFleetReport),
                    new CompliancePermissionViewModel(
                        iftaType,
                        permissions.Ifta.GetProperty(p => p.IftaFuelDetailReport).Name,
                        RoleCompliancePermissionEditView.IftaFuelDetailReportCaption,
                        permissions.Ifta.IftaFuelDetailReport),
                    new CompliancePermissionViewModel(
                        iftaType,
                        permissions.Ifta.GetProperty(p => p.IftaFuelFileTrackingReport).Name,
                        RoleCompliancePermissionEditView.IftaFuelFileTrackingReportCaption,
                        permissions.Ifta.IftaFuelFileTrackingReport),
                    new CompliancePermissionViewModel(
                        iftaType,
                        permissions.Ifta.GetProperty(p => p.IftaJurisdictionCrossingReport).Name,
                        RoleCompliancePermissionEditView.IftaJurisdictionCrossingReportCaption,
                        permissions.Ifta.IftaJurisdictionCrossingReport),
                    new CompliancePermissionViewModel(
                        iftaType,
                        permissions.Ifta.GetProperty(p => p.IftaOfficialReports).Name,
                        RoleCompliancePermissionEditView.IftaOfficialReportsCaption,
                        permissions.Ifta.IftaOfficialReports),
                    new CompliancePermissionViewModel(
                        iftaType,
                        permissions.Ifta.GetProperty(p => p.IftaFuelEfficiencyReport).Name,
                        RoleCompliancePermissionEditView.IftaFuelEfficiencyReportCaption,
                        permissions.Ifta.IftaFuelEfficiencyReport),
                    new CompliancePermissionViewModel(
                        iftaType,
                        permissions.Ifta.GetProperty(p => p.IftaReconciliationReport).Name,
                        RoleCompliancePermissionEditView.IftaReconciliationReportCaption,
                        permissions.Ifta.IftaReconciliationReport),
                    new CompliancePermissionViewModel(
                        iftaType,
                        permissions.Ifta.GetProperty(p => p.IftaDistanceByJurisdictionReport).Name,
                        RoleCompliancePermissionEditView.IftaDistanceByJurisdictionReportCaption,
                        permissions.Ifta.IftaDistanceByJurisdictionReport),
                    new CompliancePermissionViewModel(
                        iftaType,
                        permissions.Ifta.GetProperty(p => p.IftaFuelByJurisdictionReport).Name,
                        RoleCompliancePermissionEditView.IftaFuelByJurisdictionReportCaption,
                        permissions.Ifta.IftaFuelByJurisdictionReport),
                    new CompliancePermissionViewModel(
                        iftaType,
                        permissions.Ifta.GetProperty(p => p.IftaHistoricalBreadcrumbAuditReport).Name,
                        RoleCompliancePermissionEditView.IftaHistoricalBreadcrumbAuditReportCaption,
                        permissions.Ifta.IftaHistoricalBreadcrumbAuditReport)
                }.OrderBy(r => r.Title).ToList();
                
                // These locals feed only the constructor at the end. iftaTreeHasPermission is
                // overwritten there, because iftaTreeChildren is never empty.
                Type iftaTreeType = iftaType;
                string iftaTreePermissionName = permissions.Ifta.GetProperty(p => p.Ifta).Name;
                string iftaTreeTitle = RoleCompliancePermissionEditView.IftaCaption;
                bool iftaTreeHasPermission = permissions.Ifta.Ifta;
                // Two children: Tools, which holds three nodes each with their own action leaves,
                // and a Reports grouping node over iftaReports. Each inner constructor recomputes
                // as it finishes, so every level is consistent before the level above it is built.
                List<ICompliancePermissionViewModel> iftaTreeChildren = new List<ICompliancePermissionViewModel>
                {
                    new CompliancePermissionViewModel(
                        iftaType,
                        permissions.Ifta.GetProperty(p => p.IftaTools).Name,
                        RoleCompliancePermissionEditView.ToolsCaption,
                        permissions.Ifta.IftaTools,
                        // Go by child elements' titles' alphabetical order
                        new List<ICompliancePermissionViewModel>
                        {
                            new CompliancePermissionViewModel(
                                iftaType,
                                permissions.Ifta.GetProperty(p => p.IftaAssignPurchasedFuel).Name,
                                RoleCompliancePermissionEditView.IftaAssignPurchasedFuelCaption,
                                permissions.Ifta.IftaAssignPurchasedFuel,
                                new List<ICompliancePermissionViewModel>
                                {
                                    new CompliancePermissionViewModel(
                                        iftaType,
                                        permissions.Ifta.GetProperty(p => p.IftaAssignPurchasedFuelAccept).Name,
                                        RoleCompliancePermissionEditView.AcceptCaption,
                                        permissions.Ifta.IftaAssignPurchasedFuelAccept),
                                    new CompliancePermissionViewModel(
                                        iftaType,
                                        permissions.Ifta.GetProperty(p => p.IftaAssignPurchasedFuelDelete).Name,
                                        RoleCompliancePermissionEditView.DeleteCaption,
                                        permissions.Ifta.IftaAssignPurchasedFuelDelete),
                                    new CompliancePermissionViewModel(
                                        iftaType,
                                        permissions.Ifta.GetProperty(p => p.IftaAssignPurchasedFuelEdit).Name,
                                        RoleCompliancePermissionEditView.EditCaption,
                                        permissions.Ifta.IftaAssignPurchasedFuelEdit)
                                }),
                            new CompliancePermissionViewModel(
                                iftaType,
                                permissions.Ifta.GetProperty(p => p.IftaManageFuelReceipts).Name,
                                RoleCompliancePermissionEditView.IftaManageFuelReceiptsCaption,
                                permissions.Ifta.IftaManageFuelReceipts,
                                new List<ICompliancePermissionViewModel>
                                {
                                    new CompliancePermissionViewModel(
                                        iftaType,
                                        permissions.Ifta.GetProperty(p => p.IftaManageFuelReceiptsAdd).Name,
                                        RoleCompliancePermissionEditView.AddCaption,
                                        permissions.Ifta.IftaManageFuelReceiptsAdd),
                                    new CompliancePermissionViewModel(
                                        iftaType,
                                        permissions.Ifta.GetProperty(p => p.IftaManageFuelReceiptsDelete).Name,
                                        RoleCompliancePermissionEditView.DeleteCaption,
                                        permissions.Ifta.IftaManageFuelReceiptsDelete),
                                    new CompliancePermissionViewModel(
                                        iftaType,
                                        permissions.Ifta.GetProperty(p => p.IftaManageFuelReceiptsEdit).Name,
                                        RoleCompliancePermissionEditView.EditCaption,
                                        permissions.Ifta.IftaManageFuelReceiptsEdit),
                                    new CompliancePermissionViewModel(
                                        iftaType,
                                        permissions.Ifta.GetProperty(p => p.IftaManageFuelReceiptsExportFuelReceipts).Name,
                                        RoleCompliancePermissionEditView.ExportCaption,
                                        permissions.Ifta.IftaManageFuelReceiptsExportFuelReceipts),
                                    new CompliancePermissionViewModel(
                                        iftaType,
                                        permissions.Ifta.GetProperty(p => p.IftaManageFuelReceiptsImportFuelFile).Name,
                                        RoleCompliancePermissionEditView.ImportCaption,
                                        permissions.Ifta.IftaManageFuelReceiptsImportFuelFile)
                                }),
                            new CompliancePermissionViewModel(iftaType,
                                permissions.Ifta.GetProperty(p => p.IftaManageManualDistance).Name,
                                RoleCompliancePermissionEditView.IftaManageManualDistanceCaption,
                                permissions.Ifta.IftaManageManualDistance,
                                new List<ICompliancePermissionViewModel>
                                {
                                    new CompliancePermissionViewModel(
                                        iftaType,
                                        permissions.Ifta.GetProperty(p => p.IftaManageManualDistanceAdd).Name,
                                        RoleCompliancePermissionEditView.AddCaption,
                                        permissions.Ifta.IftaManageManualDistanceAdd),
                                    new CompliancePermissionViewModel(
                                        iftaType,
                                        permissions.Ifta.GetProperty(p => p.IftaManageManualDistanceEdit).Name,
                                        RoleCompliancePermissionEditView.EditCaption,
                                        permissions.Ifta.IftaManageManualDistanceEdit)
                                })
                        }),
                    new CompliancePermissionViewModel(null,
                        string.Empty,
                        RoleCompliancePermissionEditView.ReportsCaption,
                        false,
                        iftaReports)
                };

                CompliancePermissionViewModel iftaTree = new CompliancePermissionViewModel(
                    iftaTreeType,
                    iftaTreePermissionName,
                    iftaTreeTitle,
                    iftaTreeHasPermission,
                    iftaTreeChildren);

                // Appended after Reports and DVIR, so the top-level order is HOS, Reports, then
                // DVIR and IFTA when present, and Web API last.
                root.Add(iftaTree);
            }

            // add in the category that won't be obsolete 
            root.Add(
                new CompliancePermissionViewModel(webApiType, permissions.WebApi.GetProperty(p => p.WebApiWebServices).Name, RoleCompliancePermissionEditView.WebApiWebServicesCaption, permissions.WebApi.WebApiWebServices));

            // Root node spanning all branches. Its null group means nothing is written for it. Its
            // state is the aggregate of the top-level nodes: for example, it turns null as soon as
            // one of them differs from the rest.
            return new CompliancePermissionViewModel(null, string.Empty, ProjectResources.AllPermissionsCaption, false, root);
        }

        /// <summary>
        /// Caption shown for the node. Sibling lists were sorted by it once when built, so changing
        /// it later does not reorder them.
        /// </summary>
        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                OnPropertyChanged("Title");
            }
        }

        /// <summary>
        /// Changing this after construction changes which group object PrepareItem writes into. A
        /// type matching no group makes PrepareItem throw.
        /// </summary>
        public Type PermissionGroup
        {
            get { return _permissionGroup; }
            set
            {
                _permissionGroup = value;
                OnPropertyChanged("PermissionGroup");
            }
        }

        /// <summary>
        /// Looked up by reflection in PrepareItem. A name that the group type lacks makes the node
        /// write nothing.
        /// </summary>
        public string PermissionName
        {
            get { return _permissionName; }
            set
            {
                _permissionName = value;
                OnPropertyChanged("PermissionName");
            }
        }

        /// <summary>
        /// The node's tri-state value. The aggregate is stored eagerly whenever children change, so
        /// reading it never computes anything; setting it cascades down and then up.
        /// </summary>
        public bool? HasPermission
        {
            get { return _hasPermission; }
            set
            {
                // Ignores repeat assignments. This also stops a cascade from re-entering a node
                // that already holds the value.
                if (_hasPermission == value)
                {
                    return;
                }

                _hasPermission = value;

                // Each child's setter repeats this on its own subtree and then calls this node's
                // SetPermissionFromChildren, so _hasPermission can change mid-loop. Example:
                // setting true on a node whose children are false and false gives null after the
                // first child (true, false) and true again after the second.
                foreach (ICompliancePermissionViewModel item in Items)
                {
                    item.HasPermission = value;
                }

                // For a leaf, this is the only way ancestors learn of the change. For an inner
                // node, the children's calls have already done it, and this repeats it with the
                // final value.
                if (Parent != null)
                {
                    Parent.SetPermissionFromChildren();
                }

                // Raised last, after the subtree and the ancestors are updated.
                OnPropertyChanged("HasPermission");
            }
        }

        /// <summary>
        /// Exposed as the live list. Code that adds to it directly skips the Parent link and the
        /// recompute that AddChildPermissionViewModel and the constructor provide.
        /// </summary>
        public List<ICompliancePermissionViewModel> Items
        {
            get { return _items; }
            private set
            {
                _items = value;
                OnPropertyChanged("Items");
            }
        }

        /// <summary>
        /// Set by AddChildPermissionViewModel. The setter does not remove the node from an old
        /// parent's Items or add it to a new one.
        /// </summary>
        public ICompliancePermissionViewModel Parent
        {
            get { return _parent; }
            set
            {
                _parent = value; 
                OnPropertyChanged("Parent");
            }
        }

        /// <summary>
        /// Links a child without recomputing this node's state. Callers other than the constructor
        /// must call SetPermissionFromChildren afterwards for HasPermission to reflect the new
        /// child.
        /// </summary>
        public void AddChildPermissionViewModel(ICompliancePermissionViewModel viewModel)
        {
            viewModel.Parent = this;
            AddChild(viewModel);
            Items.Add(viewModel);
        }

        /// <summary>
        /// Recomputes this node from its direct children only, then moves up one parent per call
        /// until it reaches the root.
        /// </summary>
        public void SetPermissionFromChildren()
        {
            // Leaves keep their own value, since there is nothing to compare.
            if (Items.Count == 0)
            {
                return;
            }

            // Starts from the first child and drops to null at the first child that differs.
            // Example: true, true, false gives null at index 2; false, false gives false; null,
            // null gives null; a single child's value is copied as is.
            bool? permissionCheck = Items[0].HasPermission;
            for (int index = 1; index < Items.Count; index++)
            {
                if (permissionCheck != Items[index].HasPermission)
                {
                    permissionCheck = null;
                    break;
                }
            }

            // Written to the field, not the property. Going through the setter would push the
            // aggregate back down onto the children and erase a mixed state.
            _hasPermission = permissionCheck;

            if (Parent != null)
            {
                Parent.SetPermissionFromChildren();
            }

            // Raised on every call, even when the value did not change.
            OnPropertyChanged("HasPermission");
        }

        /// <summary>
        /// Copies the tree into permissions, visiting this node before its children. Nodes with a
        /// null PermissionGroup write nothing, but their children are still visited.
        /// </summary>
        public void PrepareItem(ref CompliancePermissions permissions)
        {
            // if a permission group is found, update the permissions object with the latest setup
            if (PermissionGroup != null)
            {
                // Looks up the property named by PermissionName on the group type. If no such
                // public property exists, the result is null and this node writes nothing.
                System.Reflection.PropertyInfo permissionGroup = PermissionGroup.GetProperty(PermissionName);
                // A mixed node counts as granted, because null is written as true. Example: an
                // Ifta node whose children are partly on writes Ifta = true, then each child
                // writes its own value.
                bool hasPermission = HasPermission.HasValue ? HasPermission.Value : true;

                if (permissionGroup != null)
                {
                    // Picks the group instance whose runtime type equals PermissionGroup. Each
                    // branch sets the same property on a different object.
                    if (PermissionGroup == permissions.Misc.GetType())
                    {
                        permissionGroup.SetValue(permissions.Misc, hasPermission, null);
                    }
                    else if (PermissionGroup == permissions.Hos.GetType())
                    {
                        permissionGroup.SetValue(permissions.Hos, hasPermission, null);
                    }
                    else if (PermissionGroup == permissions.Dvir.GetType())
                    {
                        permissionGroup.SetValue(permissions.Dvir, hasPermission, null);
                    }
                    else if (PermissionGroup == permissions.Ifta.GetType())
                    {
                        permissionGroup.SetValue(permissions.Ifta, hasPermission, null);
                    }
                    else if (PermissionGroup == permissions.WebApi.GetType())
                    {
                        permissionGroup.SetValue(permissions.WebApi, hasPermission, null);
                    }
                    else if (PermissionGroup == permissions.Hos3.GetType())
                    {
                        permissionGroup.SetValue(permissions.Hos3, hasPermission, null);
                    }
                    else 
                    {
                        // Reached only when the property exists but the type matches none of the
                        // six groups.
                        throw new ArgumentException(string.Format("Unsupported permission group in CompliancePermissions: {0}", PermissionGroup.Name));
                    }
                }
            }

            // The recursion covers the whole subtree, so one call on the root saves every node in
            // the tree.
            foreach (ICompliancePermissionViewModel child in Items)
            {
                child.PrepareItem(ref permissions);
            }
        }

        /// <summary> 
        /// Returns the list of nodes for the HOS category of the compliance permission tree.
        /// </summary>
        private static List<ICompliancePermissionViewModel> CreateStandardViewModelTree(CompliancePermissions permissions)
        {
            //type is used to build the HoS tree
            Type hosType = typeof(CompliancePermissions.HosPermissions);

            // Both lists are built before the HOS node, so they are complete when handed to their
            // parent constructors.
            List<ICompliancePermissionViewModel> hosTools = CreateHosToolsPermissionsSubTree(hosType, permissions);
            List<ICompliancePermissionViewModel> hosReports = CreateHosReportPermissionsSubTree(hosType, permissions);

            // A single-element list holding the HOS node, with Tools and a Reports grouping node
            // under it. CreateViewModelTree then appends the other branches to this same list.
            var returnValue = new List<ICompliancePermissionViewModel> 
            {
                new CompliancePermissionViewModel(
                    hosType,
                    permissions.Hos.GetProperty(p => p.Hos).Name,
                    RoleCompliancePermissionEditView.HosCaption,
                    permissions.Hos.Hos,
                    new List<ICompliancePermissionViewModel>
                    {
                        new CompliancePermissionViewModel(
                            hosType,
                            permissions.Hos.GetProperty(p => p.HosTools).Name,
                            RoleCompliancePermissionEditView.ToolsCaption,
                            permissions.Hos.HosTools,
                            hosTools),
                        new CompliancePermissionViewModel(null,
                            string.Empty,
                            RoleCompliancePermissionEditView.ReportsCaption,
                            false,
                            hosReports)
                    })
            };
            return returnValue;
        }

        /// <summary>
        ///     Create sub tree for HOS Tools permissions. HOS Tools includes:
        ///     Driver Log Editor
        ///     Admin Timeclock
        ///     Unassigned Vehicle Activity
        /// </summary>
        private static List<ICompliancePermissionViewModel> CreateHosToolsPermissionsSubTree(Type hosPermissionType, CompliancePermissions permissions)
        {
            // Three nodes in fixed order, not sorted. The first uses a fixed name and true. Its
            // value is replaced by its two children's aggregate, and PrepareItem writes it only if
            // HosPermissions has a property of that name.
            var result = new List<ICompliancePermissionViewModel>();

            // Driver Log Editor node contains two child nodes to reflect the two distinct permissions associated with this
            result.Add(
                new CompliancePermissionViewModel(
                    hosPermissionType,
                    "HosDriverLogEditorParent",
                    RoleCompliancePermissionEditView.HosDriverDetailLogEditorCaption,
                    true,
                    new List<ICompliancePermissionViewModel>
                    {
                        new CompliancePermissionViewModel(
                            hosPermissionType,
                            permissions.Hos.GetProperty(_ => _.HosDriverDetailLogEditor).Name,
                            RoleCompliancePermissionEditView.HosDriverDetailLogEditorViewOnlyCaption,
                            permissions.Hos.HosDriverDetailLogEditor),
                        new CompliancePermissionViewModel(
                            hosPermissionType,
                            permissions.Hos.GetProperty(_ => _.HosDriverDetailLogEditorEdit).Name,
                            RoleCompliancePermissionEditView.HosDriverDetailLogEditorEditCaption,
                            permissions.Hos.HosDriverDetailLogEditorEdit)
                    }));

            // Admin timeclock is a leaf, so its stored value is shown unchanged.
            result.Add(
                new CompliancePermissionViewModel(
                    hosPermissionType,
                    permissions.Hos.GetProperty(_ => _.HosAdminTimeclock).Name,
                    RoleCompliancePermissionEditView.HosAdminTimeclockCaption,
                    permissions.Hos.HosAdminTimeclock));

            // The unassigned vehicle activity node's stored value is replaced by the aggregate of
            // its editor and reclassify children.
            result.Add(
                new CompliancePermissionViewModel(
                    hosPermissionType,
                    permissions.Hos.GetProperty(_ => _.HosUnassignedVehicleActivity).Name,
                    RoleCompliancePermissionEditView.HosUnassignedVehicleActivityCaption,
                    permissions.Hos.HosUnassignedVehicleActivity,
                    new List<ICompliancePermissionViewModel>
                    {
                        new CompliancePermissionViewModel(
                            hosPermissionType,
                            permissions.Hos.GetProperty(_ => _.HosUnassignedVehicleActivityEditor).Name,
                            RoleCompliancePermissionEditView.HosUnassignedVehicleActivityEditorCaption,
                            permissions.Hos.HosUnassignedVehicleActivityEditor),
                        new CompliancePermissionViewModel(
                            hosPermissionType,
                            permissions.Hos.GetProperty(_ => _.HosUnassignedVehicleActivityReclassify).Name,
                            RoleCompliancePermissionEditView.HosUnassignedVehicleActivityReclassifyCaption,
                            permissions.Hos.HosUnassignedVehicleActivityReclassify)
                    }));

            return result;
        }

        /// <summary>
        ///     Create sub tree for HOS Reports permissions, sorted by title.
        /// </summary>
        private static List<ICompliancePermissionViewModel> CreateHosReportPermissionsSubTree(Type hosPermissionType, CompliancePermissions permissions)
        {
            // Report leaves in the order written here. The return below re-sorts them by Title, so
            // this order only settles ties between equal captions.
            var result = new List<ICompliancePermissionViewModel>
            {
                new CompliancePermissionViewModel(
                    hosPermissionType,
                    permissions.Hos.GetProperty(_ => _.HosAvailableTimeReport).Name,
                    RoleCompliancePermissionEditView.HosAvailableTimeReportCaption,
                    permissions.Hos.HosAvailableTimeReport),

                new CompliancePermissionViewModel(
                    hosPermissionType,
                    permissions.Hos.GetProperty(_ => _.HosDriverLogEditDetailsReport).Name,
                    RoleCompliancePermissionEditView.HosDriverLogEditDetailsReportCaption,
                    permissions.Hos.HosDriverLogEditDetailsReport),

                new CompliancePermissionViewModel(
                    hosPermissionType,
                    permissions.Hos.GetProperty(_ => _.HosRejectedEditsDetailReport).Name,
                    RoleCompliancePermissionEditView.HosRejectedEditsDetailReportCaption,
                    permissions.Hos.HosRejectedEditsDetailReport),

                new CompliancePermissionViewModel(
                    hosPermissionType,
                    permissions.Hos.GetProperty(_ => _.HosRejectedEditsSummaryReport).Name,
                    RoleCompliancePermissionEditView.HosRejectedEditsSummaryReportCaption,
                    permissions.Hos.HosRejectedEditsSummaryReport),

                new CompliancePermissionViewModel(
                    hosPermissionType,
                    permissions.Hos.GetProperty(_ => _.HosPendingEditsDetailReport).Name,
                    RoleCompliancePermissionEditView.HosPendingEditsDetailReportCaption,
                    permissions.Hos.HosPendingEditsDetailReport),

                new CompliancePermissionViewModel(
                    hosPermissionType,
                    permissions.Hos.GetProperty(_ => _.HosPendingEditsSummaryReport).Name,
                    RoleCompliancePermissionEditView.HosPendingEditsSummaryReportCaption,
                    permissions.Hos.HosPendingEditsSummaryReport),

                new CompliancePermissionViewModel(
                    hosPermissionType,
                    permissions.Hos.GetProperty(_ => _.HosDriverLogEditSummaryReport).Name,
                    RoleCompliancePermissionEditView.HosDriverLogEditSummaryReportCaption,
                    permissions.Hos.HosDriverLogEditSummaryReport),

                new CompliancePermissionViewModel(
                    hosPermissionType,
                    permissions.Hos.GetProperty(_ => _.HosDriverLogReport).Name,
                    RoleCompliancePermissionEditView.HosDriverLogReportCaption,
                    permissions.Hos.HosDriverLogReport),

                new CompliancePermissionViewModel(
                    hosPermissionType,
                    permissions.Hos.GetProperty(_ => _.HosDriverLogSummaryReport).Name,
                    RoleCompliancePermissionEditView.HosDriverLogSummaryReportCaption,
                    permissions.Hos.HosDriverLogSummaryReport),

                new CompliancePermissionViewModel(
                    hosPermissionType,
                    permissions.Hos.GetProperty(_ => _.HosPaperLogModeReport).Name,
                    RoleCompliancePermissionEditView.HosPaperLogModeReportCaption,
                    permissions.Hos.HosPaperLogModeReport),

                new CompliancePermissionViewModel(
                    hosPermissionType,
                    permissions.Hos.GetProperty(_ => _.HosPersonalConveyanceDetailReport).Name,
                    RoleCompliancePermissionEditView.HosPersonalConveyanceDetailReportCaption,
                    permissions.Hos.HosPersonalConveyanceDetailReport),

                new CompliancePermissionViewModel(
                    hosPermissionType,
                    permissions.Hos.GetProperty(_ => _.HosPersonalConveyanceSummaryReport).Name,
                    RoleCompliancePermissionEditView.HosPersonalConveyanceSummaryReportCaption,
                    permissions.Hos.HosPersonalConveyanceSummaryReport),

                new CompliancePermissionViewModel(
                    hosPermissionType,
                    permissions.Hos.GetProperty(_ => _.HosSensorFailureReports).Name,
                    RoleCompliancePermissionEditView.HosSensorFailureReportsCaption,
                    permissions.Hos.HosSensorFailureReports),

                new CompliancePermissionViewModel(
                    hosPermissionType,
                    permissions.Hos.GetProperty(_ => _.HosViolationsDetailReport).Name,
                    RoleCompliancePermissionEditView.HosViolationsDetailReportCaption,
                    permissions.Hos.HosViolationsDetailReport),

                new CompliancePermissionViewModel(
                    hosPermissionType,
                    permissions.Hos.GetProperty(_ => _.HosViolationsSummaryReport).Name,
                    RoleCompliancePermissionEditView.HosViolationsSummaryReportCaption,
                    permissions.Hos.HosViolationsSummaryReport),

                new CompliancePermissionViewModel(
                    hosPermissionType,
                    permissions.Hos.GetProperty(_ => _.HosViolationsSummaryByDriverReport).Name,
                    RoleCompliancePermissionEditView.HosViolationsSummaryByDriverReportCaption,
                    permissions.Hos.HosViolationsSummaryByDriverReport),

                new CompliancePermissionViewModel(
                    hosPermissionType,
                    permissions.Hos.GetProperty(_ => _.HosDiagnosticAndMalfunctionSummary).Name,
                    RoleCompliancePermissionEditView.HosDiagnosticAndMalfunctionSummaryCaption,
                    permissions.Hos.HosDiagnosticAndMalfunctionSummary),

                new CompliancePermissionViewModel(
                    hosPermissionType,
                    permissions.Hos.GetProperty(_ => _.HosDiagnosticAndMalfunctionDetail).Name,
                    RoleCompliancePermissionEditView.HosDiagnosticAndMalfunctionDetailCaption,
                    permissions.Hos.HosDiagnosticAndMalfunctionDetail),

                new CompliancePermissionViewModel(
                    hosPermissionType,
                    permissions.Hos.GetProperty(_ => _.HosEldErodsExtract).Name,
                    RoleCompliancePermissionEditView.HosEldErodsExtractCaption,
                    permissions.Hos.HosEldErodsExtract),

                new CompliancePermissionViewModel(
                    hosPermissionType,
                    permissions.Hos.GetProperty(_ => _.HosSpecialDrivingConditionsReport).Name,
                    RoleCompliancePermissionEditView.HosSpecialDrivingConditionsReportCaption,
                    permissions.Hos.HosSpecialDrivingConditionsReport),

                new CompliancePermissionViewModel(
                    hosPermissionType,
                    permissions.Hos.GetProperty(_ => _.HosDriverPayrollSummaryReport).Name,
                    RoleCompliancePermissionEditView.HosDriverPayrollSummaryReportCaption,
                    permissions.Hos.HosDriverPayrollSummaryReport),

                new CompliancePermissionViewModel(
                    hosPermissionType,
                    permissions.Hos.GetProperty(_ => _.HosEldDataTransferCanReport).Name,
                    RoleCompliancePermissionEditView.HosEldDataTransferCanReportCaption,
                    permissions.Hos.HosEldDataTransferCanReport),

                new CompliancePermissionViewModel(
                    hosPermissionType,
                    permissions.Hos.GetProperty(_ => _.HosDriverLogReportCanada).Name,
                    RoleCompliancePermissionEditView.HosDriverLogReportCanadaCaption,
                    permissions.Hos.HosDriverLogReportCanada),

                new CompliancePermissionViewModel(
                    hosPermissionType,
                    permissions.Hos.GetProperty(_ => _.HosUncertifiedLogsSummaryReport).Name,
                    RoleCompliancePermissionEditView.HosUncertifiedLogsSummaryReportCaption,
                    permissions.Hos.HosUncertifiedLogsSummaryReport),

                new CompliancePermissionViewModel(
                    hosPermissionType,
                    permissions.Hos.GetProperty(_ => _.HosUncertifiedLogsDetailReport).Name,
                    RoleCompliancePermissionEditView.HosUncertifiedLogsDetailReportCaption,
                    permissions.Hos.HosUncertifiedLogsDetailReport),

                new CompliancePermissionViewModel(
                    hosPermissionType,
                    permissions.Hos.GetProperty(_ => _.HosOdometerJumpsReport).Name,
                    RoleCompliancePermissionEditView.HosOdometerJumpsReportCaption,
                    permissions.Hos.HosOdometerJumpsReport),

                new CompliancePermissionViewModel(
                    hosPermissionType,
                    permissions.Hos.GetProperty(_ => _.HosEntityHistoryReport).Name,
                    RoleCompliancePermissionEditView.HosEntityHistoryReportCaption,
                    permissions.Hos.HosEntityHistoryReport)
            };

            // Linq will preserve the previous order
            return result.OrderBy(r => r.Title).ToList();
        }
    }
}
