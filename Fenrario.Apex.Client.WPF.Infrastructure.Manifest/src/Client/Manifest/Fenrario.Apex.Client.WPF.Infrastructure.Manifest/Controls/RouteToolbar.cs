/*
 * Builds the route toolbar. The constructor sets its caption, name and quick-customization flag.
 * InitializeControl lets the base toolbar initialize first, then adds eleven bar buttons through
 * the inherited CreateAndAddBarButton helper. Each call passes a button name, a caption and image
 * from the RouteToolbar resources, an optional key gesture and an action string. Eight of the
 * calls also pass a purchasable feature, the "EntityActionCommand" name and
 * PurchasableModules.Core.
 */
using Resources = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls.Resources;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Windows.Input;
using DevExpress.Utils;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls
{
    /// <summary>
    /// Defines a bar control for the application-specific context menu at the plan toolbar.
    /// </summary>
    public class RouteToolbar : EntityToolbar<Route>
    {
        #region Constructors

        /// <summary>
        /// Creates instance of the <see cref="RouteToolbar"/> type.
        /// </summary>
        public RouteToolbar()
        {
            // DefaultBoolean.True is the three-state flag value that turns quick customization on
            // for this bar.
            AllowQuickCustomization = DefaultBoolean.True;
            Caption = Controls.Resources.RouteToolbar.TitleCaption;
            // The control name is a fixed string set apart from the localized caption, so it does
            // not change with the resources.
            Name = "RouteToolbar";
        }
        #endregion

        #region Overrides
        protected override void InitializeControl()
        {
            // The base initialization runs before any route button is added, so what it sets up is
            // already in place when the buttons are created.
            base.InitializeControl();

            // Shortcuts already used on this bar are Ctrl+I, Ctrl+Q, and Ctrl+Shift with N, D, S,
            // L, C, T and P, so a new button's gesture should avoid these.
            CreateAndAddBarButton("AssignSequentialRouteId", Controls.Resources.RouteToolbar.AssignSequentialRouteIdButtonCaption,
                Controls.Resources.RouteToolbar.AssignSequentialRouteIdImage, new KeyGesture(Key.I, ModifierKeys.Control), "AssignIDs");

            // Like the assign-IDs button, this one passes only the five basic arguments, with no
            // feature or module.
            CreateAndAddBarButton("CombineRoutesBarButton", Controls.Resources.RouteToolbar.CombineRoutesButtonCaption,
                Controls.Resources.RouteToolbar.CombineRoutesNoSequenceImage, new KeyGesture(Key.N, ModifierKeys.Control | ModifierKeys.Shift), "CombineRoutes");

            // The two sequence-by buttons that carry a feature pass PurchasableFeaturesEx.Cube,
            // while the six optimize buttons below pass PurchasableFeaturesEx.Mobius.
            CreateAndAddBarButton("SequenceByCostBarButton", Controls.Resources.RouteToolbar.SequenceByCostButtonCaption,
                Controls.Resources.RouteToolbar.SequenceByCostImage, new KeyGesture(Key.Q, ModifierKeys.Control),
                "SequenceByCost", PurchasableFeaturesEx.Cube, "EntityActionCommand", PurchasableModules.Core);

            // A null gesture gives this button no keyboard shortcut, and the sequence-by-pass
            // button after it is the same.
            CreateAndAddBarButton("SequenceByServiceWindowBarButton", Controls.Resources.RouteToolbar.SequenceByServiceWindowButtonCaption,
                Controls.Resources.RouteToolbar.SequenceByServiceWindowImage, null, "SequenceByTimeWindow", PurchasableFeaturesEx.Cube,
                "EntityActionCommand", PurchasableModules.Core);

            // This button passes no feature or module argument, like AssignSequentialRouteId and
            // CombineRoutes.
            CreateAndAddBarButton("SequenceByPassBarButton", Controls.Resources.RouteToolbar.SequenceByPassButtonCaption,
                Controls.Resources.RouteToolbar.SequenceByPassImage, null, "SequenceUsingPass");

            // The action strings do not always echo the button names: the service-window buttons
            // use "...ByTimeWindow" and the load button uses "OptimizeByLoadBalance".
            CreateAndAddBarButton("OptimizeByCostBarButton", Controls.Resources.RouteToolbar.OptimizeByCostButtonCaption,
                Controls.Resources.RouteToolbar.OptimizeByCostImage, new KeyGesture(Key.D, ModifierKeys.Control | ModifierKeys.Shift),
                "OptimizeByCost", PurchasableFeaturesEx.Mobius, "EntityActionCommand", PurchasableModules.Core);

            CreateAndAddBarButton("OptimizeByServiceWindowBarButton", Controls.Resources.RouteToolbar.OptimizeByServiceWindowButtonCaption,
                Controls.Resources.RouteToolbar.OptimizeByServiceWindowImage, new KeyGesture(Key.S, ModifierKeys.Control | ModifierKeys.Shift),
                "OptimizeByTimeWindow", PurchasableFeaturesEx.Mobius, "EntityActionCommand", PurchasableModules.Core);

            CreateAndAddBarButton("OptimizeByLoadBarButton", Controls.Resources.RouteToolbar.OptimizeByLoadButtonCaption,
                Controls.Resources.RouteToolbar.OptimizeByLoadImage, new KeyGesture(Key.L, ModifierKeys.Control | ModifierKeys.Shift),
                "OptimizeByLoadBalance", PurchasableFeaturesEx.Mobius, "EntityActionCommand", PurchasableModules.Core);

            CreateAndAddBarButton("OptimizeByPercentCapacityBarButton", Controls.Resources.RouteToolbar.OptimizeByPercentCapacityButtonCaption,
                Controls.Resources.RouteToolbar.OptimizeByPercentCapacityImage, new KeyGesture(Key.C, ModifierKeys.Control | ModifierKeys.Shift),
                "OptimizeByPercentCapacity", PurchasableFeaturesEx.Mobius, "EntityActionCommand", PurchasableModules.Core);

            // The button is named for time, but its action string is "OptimizeByRuntimeBalance".
            CreateAndAddBarButton("OptimizeByTimeBarButton", Controls.Resources.RouteToolbar.OptimizeByTimeButtonCaption,
                Controls.Resources.RouteToolbar.OptimizeByTimeImage, new KeyGesture(Key.T, ModifierKeys.Control | ModifierKeys.Shift),
                "OptimizeByRuntimeBalance", PurchasableFeaturesEx.Mobius, "EntityActionCommand", PurchasableModules.Core);

            CreateAndAddBarButton("OptimizeByPassBarButton", Controls.Resources.RouteToolbar.OptimizeByPassButtonCaption,
                Controls.Resources.RouteToolbar.OptimizeByPassImage, new KeyGesture(Key.P, ModifierKeys.Control | ModifierKeys.Shift),
                "OptimizeUsingPass", PurchasableFeaturesEx.Mobius, "EntityActionCommand", PurchasableModules.Core);
        }
        #endregion
    }
}
