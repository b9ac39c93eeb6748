/*
 * Builds the territory context toolbar. The constructor sets its caption and name and turns off
 * quick customization. InitializeControl then appends seven bar buttons after whatever the base
 * EntityToolbar<Territory> adds. Each button gets a name, caption, image, optional keyboard
 * shortcut and a trailing string, all passed to CreateAndAddBarButton. Six buttons take their
 * images, and five their captions, from RouteToolbar resources rather than TerritoryToolbar ones.
 */
using System.Windows;
using System.Windows.Input;
using DevExpress.Utils;
using Fenrario.Apex.Client.Common.Core.Models;
using TerritoryToolbarResources = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls.Resources.TerritoryToolbar;
using RouteToolbarResources = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls.Resources.RouteToolbar;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls
{
    /// <summary>
    /// Presentation-layer implementation of the territory contextual menu toolbar.
    /// </summary>
    public class TerritoryToolbar : EntityToolbar<Territory>
    {
        public TerritoryToolbar()
        {
            // Turns off DevExpress quick customization for this bar.
            AllowQuickCustomization = DefaultBoolean.False;
            Caption = TerritoryToolbarResources.TitleCaption;
            Name = "TerritoryToolbar";
        }
        #region Control implementation

        /// <summary>
        /// Implementation of the initialization of the control elements.
        /// </summary>
        protected override void InitializeControl()
        {
            // Base items are created first, so the buttons below follow them in order.
            base.InitializeControl();
            // Shortcut Ctrl+T; caption and image both come from TerritoryToolbar resources.
            CreateAndAddBarButton(
                   "AssignSequentialTerritoryId",
                   TerritoryToolbarResources.AssignSequentialTerritoryIdCaption,
                   TerritoryToolbarResources.AssignSequentialTerritoryIdButtonImage,
                   new KeyGesture(System.Windows.Input.Key.T, ModifierKeys.Control),
                   "AssignIDs");

            // Shortcut Ctrl+I; caption comes from TerritoryToolbar resources but the image from
            // RouteToolbar.
            CreateAndAddBarButton(
                  "AssignSequentialRouteId",
                  TerritoryToolbarResources.AssignSequentialRouteIdCaption,
                  RouteToolbarResources.AssignSequentialRouteIdImage,
                  new KeyGesture(System.Windows.Input.Key.I, ModifierKeys.Control),
                  "AssignRouteIDs");

            // Shortcut Ctrl+Shift+N.
            CreateAndAddBarButton(
                    "CombineRoutesBarButton",
                    RouteToolbarResources.CombineRoutesButtonCaption,
                    RouteToolbarResources.CombineRoutesNoSequenceImage,
                    new KeyGesture(Key.N, ModifierKeys.Control | ModifierKeys.Shift),
                    "CombineRoutes");

            // Shortcut Ctrl+Q.
            CreateAndAddBarButton(
                    "SequenceByCostBarButton",
                    RouteToolbarResources.SequenceByCostButtonCaption,
                    RouteToolbarResources.SequenceByCostImage,
                    new KeyGesture(Key.Q, ModifierKeys.Control),
                    "SequenceByCost");

            // A null gesture gives this button no keyboard shortcut.
            CreateAndAddBarButton(
                    "SequenceByServiceWindowBarButton",
                    RouteToolbarResources.SequenceByServiceWindowButtonCaption,
                    RouteToolbarResources.SequenceByServiceWindowImage,
                    null,
                    "SequenceByTimeWindow");

            // Also has no shortcut, so it is reached only by clicking.
            CreateAndAddBarButton(
                   "SequenceByPassBarButton",
                   RouteToolbarResources.SequenceByPassButtonCaption,
                   RouteToolbarResources.SequenceByPassImage,
                   null,
                   "SequenceUsingPass");

            // Shortcut Ctrl+Shift+D; pairs the OptimizeTerritories caption with the OptimizeByCost
            // image.
            CreateAndAddBarButton(
                    "OptimizeBarButton",
                    RouteToolbarResources.OptimizeTerritoriesButtonCaption,
                    RouteToolbarResources.OptimizeByCostImage,
                    new KeyGesture(Key.D, ModifierKeys.Control | ModifierKeys.Shift),
                    "Optimize");

        }

        #endregion Control implementation
    }

}
