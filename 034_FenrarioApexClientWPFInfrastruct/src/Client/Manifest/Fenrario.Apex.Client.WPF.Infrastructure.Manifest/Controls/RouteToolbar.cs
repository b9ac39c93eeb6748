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
            AllowQuickCustomization = DefaultBoolean.True;
            Caption = Resources.RouteToolbar.TitleCaption;
            Name = "RouteToolbar";
        }
        #endregion

        #region Overrides
        protected override void InitializeControl()
        {
            base.InitializeControl();

            CreateAndAddBarButton("AssignSequentialRouteId", Resources.RouteToolbar.AssignSequentialRouteIdButtonCaption,
                Resources.RouteToolbar.AssignSequentialRouteIdImage, new KeyGesture(Key.I, ModifierKeys.Control), "AssignIDs");

            CreateAndAddBarButton("CombineRoutesBarButton", Resources.RouteToolbar.CombineRoutesButtonCaption,
                Resources.RouteToolbar.CombineRoutesNoSequenceImage, new KeyGesture(Key.N, ModifierKeys.Control | ModifierKeys.Shift), "CombineRoutes");

            CreateAndAddBarButton("SequenceByCostBarButton", Resources.RouteToolbar.SequenceByCostButtonCaption,
                Resources.RouteToolbar.SequenceByCostImage, new KeyGesture(Key.Q, ModifierKeys.Control),
                "SequenceByCost", PurchasableFeaturesEx.Cube, "EntityActionCommand", PurchasableModules.Core);

            CreateAndAddBarButton("SequenceByServiceWindowBarButton", Resources.RouteToolbar.SequenceByServiceWindowButtonCaption,
                Resources.RouteToolbar.SequenceByServiceWindowImage, null, "SequenceByTimeWindow", PurchasableFeaturesEx.Cube,
                "EntityActionCommand", PurchasableModules.Core);

            CreateAndAddBarButton("SequenceByPassBarButton", Resources.RouteToolbar.SequenceByPassButtonCaption,
                Resources.RouteToolbar.SequenceByPassImage, null, "SequenceUsingPass");

            CreateAndAddBarButton("OptimizeByCostBarButton", Resources.RouteToolbar.OptimizeByCostButtonCaption,
                Resources.RouteToolbar.OptimizeByCostImage, new KeyGesture(Key.D, ModifierKeys.Control | ModifierKeys.Shift),
                "OptimizeByCost", PurchasableFeaturesEx.Mobius, "EntityActionCommand", PurchasableModules.Core);

            CreateAndAddBarButton("OptimizeByServiceWindowBarButton", Resources.RouteToolbar.OptimizeByServiceWindowButtonCaption,
                Resources.RouteToolbar.OptimizeByServiceWindowImage, new KeyGesture(Key.S, ModifierKeys.Control | ModifierKeys.Shift),
                "OptimizeByTimeWindow", PurchasableFeaturesEx.Mobius, "EntityActionCommand", PurchasableModules.Core);

            CreateAndAddBarButton("OptimizeByLoadBarButton", Resources.RouteToolbar.OptimizeByLoadButtonCaption,
                Resources.RouteToolbar.OptimizeByLoadImage, new KeyGesture(Key.L, ModifierKeys.Control | ModifierKeys.Shift),
                "OptimizeByLoadBalance", PurchasableFeaturesEx.Mobius, "EntityActionCommand", PurchasableModules.Core);

            CreateAndAddBarButton("OptimizeByPercentCapacityBarButton", Resources.RouteToolbar.OptimizeByPercentCapacityButtonCaption,
                Resources.RouteToolbar.OptimizeByPercentCapacityImage, new KeyGesture(Key.C, ModifierKeys.Control | ModifierKeys.Shift),
                "OptimizeByPercentCapacity", PurchasableFeaturesEx.Mobius, "EntityActionCommand", PurchasableModules.Core);

            CreateAndAddBarButton("OptimizeByTimeBarButton", Resources.RouteToolbar.OptimizeByTimeButtonCaption,
                Resources.RouteToolbar.OptimizeByTimeImage, new KeyGesture(Key.T, ModifierKeys.Control | ModifierKeys.Shift),
                "OptimizeByRuntimeBalance", PurchasableFeaturesEx.Mobius, "EntityActionCommand", PurchasableModules.Core);

            CreateAndAddBarButton("OptimizeByPassBarButton", Resources.RouteToolbar.OptimizeByPassButtonCaption,
                Resources.RouteToolbar.OptimizeByPassImage, new KeyGesture(Key.P, ModifierKeys.Control | ModifierKeys.Shift),
                "OptimizeUsingPass", PurchasableFeaturesEx.Mobius, "EntityActionCommand", PurchasableModules.Core);
        }
        #endregion
    }
}
