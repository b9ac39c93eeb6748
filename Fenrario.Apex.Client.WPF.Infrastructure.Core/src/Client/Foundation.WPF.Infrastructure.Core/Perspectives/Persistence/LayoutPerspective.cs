/*
 * Describes one saved screen layout: lists of workspace and peripheral view perspectives plus the
 * session picker type, persisted through the server persistence base class. Computed properties
 * work out what the current user may do with the layout from its canned and shared state, the
 * enterprise default flag, the user's permissions and the purchased features. Two layouts are
 * equal when their Identifier strings match, and hashing follows the same rule. Schema version 2
 * added the session picker type, and loading an older version fills it in from the user's routing
 * or planning access.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Windows;

    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Core.Persistence;

    [DataContract]
    public class LayoutPerspective : ServerPersistableData
    {
        private const string LayoutPerspectiveGroupingString = "LayoutPerspective";

        #region Properties

        [DataMember]
        public bool IsCannedPerspective { get; set; }

        [DataMember]
        public List<WorkspaceViewPerspective> WorkspaceViewPerspectives { get; set; }

        [DataMember]
        public List<PeripheralViewPerspective> PeripheralViewPerspectives { get; set; }

        [DataMember]
        public string SessionPickerType { get; set; }

        /// <summary>
        /// A canned perspective can never be deleted. Every action check below also needs
        /// PerspectiveDelete.
        /// </summary>
        public bool CanDelete => !IsCannedPerspective && UserPermissions.Current.HasPermission(Permission.PerspectiveDelete);

        /// <summary>
        /// A layout can be shared only if it is not already shared and is not canned.
        /// </summary>
        public bool CanShare => !IsShared && !IsCannedPerspective && UserPermissions.Current.HasPermission(Permission.PerspectiveDelete);

        public bool CanUnshare => IsShared && UserPermissions.Current.HasPermission(Permission.PerspectiveDelete);

        /// <summary>
        /// With the enterprise default feature purchased, a shared layout that is also the
        /// enterprise default does not count here; without that feature, every shared layout does.
        /// </summary>
        public bool IsSharedNotDefault => PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.EnterpriseDefaultPerspective) ? IsShared && !IsEnterpriseDefault : IsShared;

        public bool IsEnterpriseDefaultEnabled => PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.EnterpriseDefaultPerspective) && IsEnterpriseDefault;

        /// <summary>
        /// Marking and cancelling never apply together: marking needs IsEnterpriseDefault false and
        /// cancelling needs it true. Both need PerspectiveDelete and PerspectiveMarkAsDefault.
        /// </summary>
        public bool CanMarkAsDefault => !IsEnterpriseDefault && !IsCannedPerspective && UserPermissions.Current.HasPermission(Permission.PerspectiveDelete) && UserPermissions.Current.HasPermission(Permission.PerspectiveMarkAsDefault);

        public bool CanCancelDefault => IsEnterpriseDefault && UserPermissions.Current.HasPermission(Permission.PerspectiveDelete) && UserPermissions.Current.HasPermission(Permission.PerspectiveMarkAsDefault);
        #endregion
        public override string ToString()
        {
            return Identifier;
        }

        /// <summary>
        /// Compares only Identifier, in step with GetHashCode, so separate instances with the same
        /// Identifier count as one layout in lists and dictionaries.
        /// </summary>
        public override bool Equals(object obj)
        {
            var objAsLayout = obj as LayoutPerspective;
            if (objAsLayout == null)
            {
                return false;
            }
            return objAsLayout.Identifier == Identifier;
        }

        public override int GetHashCode()
        {
            // A null Identifier hashes to 0, so such instances share one bucket and are also equal
            // to each other.
            return Identifier != null ? Identifier.GetHashCode() : 0;
        }

        public override void SetDefaults()
        {
            WorkspaceViewPerspectives = new List<WorkspaceViewPerspective>();
            PeripheralViewPerspectives = new List<PeripheralViewPerspective>();
            // Both lists start empty rather than null.
            SetDefaultSessionPickerType();
        }

        /// <summary>
        /// The value assigned to users who have planning access but no routing access.
        /// </summary>
        public static readonly string StrategicSessionPickerString = typeof(StrategicRoutingSession).AssemblyQualifiedName;

        protected override void Reconcile()
        {
            base.Reconcile();
            // Upgrade Action for older versions
            if (SchemaVersion < 2)
            {
                // Layouts stored before version 2 have no picker type, so one is assigned just as
                // SetDefaults would.
                SetDefaultSessionPickerType();
            }
        }

        protected override int CurrentSchemaVersion => 2;

        private void SetDefaultSessionPickerType()
        {
            // Routing access takes priority over planning. With neither, SessionPickerType is left
            // unchanged and can stay null.
            if (UserPermissions.HasRouting)
            {
                SessionPickerType = typeof(DailyRoutingSession).AssemblyQualifiedName;
            }
            else if (UserPermissions.HasPlanning)
            {
                SessionPickerType = StrategicSessionPickerString;
            }
        }
    }
}
