using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Threading;
using DevExpress.Utils.Serializing;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.WPF.Foundation.Controls;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using BaseLayoutItem = DevExpress.Xpf.Docking.BaseLayoutItem;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    /// <summary>
    ///     Enables a LayoutPanel control to float and dock if the FloatGroup is the parent.
    /// </summary>
    public class LayoutPanelEx : LayoutPanel
    {
        /// <summary>
        /// An attached property. SetPanelBinding binds it to the FloatLocation of the enclosing
        /// FloatGroup.
        /// </summary>
        public static readonly DependencyProperty FloatLocationProperty =
            DependencyProperty.RegisterAttached("FloatLocation", typeof(Point?), typeof(LayoutPanelEx),
                new FrameworkPropertyMetadata
                {
                    
                });

        /// <summary>
        ///     Tries to float the layout item in its parent FloatGroup if applicable.
        /// </summary>
        /// <returns>True when end result is a float-item, false for no change</returns>
        public bool TryFloat()
        {
            FloatGroup fGroup;

            // Returns false without changing any state.
            if (!ReadyToFloat)
                return false;

            fGroup = CalcFloatGroup();

            // Sync datamodel and FloatGroup
            LastKnownFloatLocation = fGroup.FloatLocation;
            // Both values are captured now so the deferred call can reapply them to the group that
            // Float returns.
            FloatSize = fGroup.FloatSize;

            // For some reason DevEx doesn't apply the FloatPos until having floated
            // the first time. Applying this FloatPos here ensures the original parent
            // window won't jump to another position after floating it in case this f.e.
            // LayoutPanelEx is a child of a MDI document.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                // Float returns a new group, so location and size are applied to it here at Render
                // priority. LastKnownFloatLocation was set just above.
                fGroup = DockLayoutManager.DockController.Float(this);
                fGroup.FloatLocation = LastKnownFloatLocation.Value;
                fGroup.FloatSize = FloatSize;
            }), DispatcherPriority.Render);

            // Returns true before the deferred float has actually run.
            return true;
        }

        /// <summary>
        ///     Tries to dock the layout item when the conditions are met to do so.
        /// </summary>
        /// <returns>True when end result is a doc-item, false for no change</returns>
        public bool TryDock()
        {
            if (!ReadyToDock)
                return false;

            DockLayoutManager.DockController.Dock(this);

            // Activation waits until after the dock has been processed, at Render priority.
            Dispatcher.BeginInvoke(new Action(() =>
                DockLayoutManager.DockController.Activate(this, true)), DispatcherPriority.Render);

            return true;
        }
        /// <summary>
        ///     Verifies whether the conditions of an item are met so it can float.
        /// </summary>
        /// <returns>True/False</returns>
        public bool ReadyToFloat
        {
            get
            {
                if (Parent == null) return AllowFloat;

                // Only the direct parent is checked, and only an exact FloatGroup type counts as
                // floating.
                return AllowFloat &&                                // Float is allowed
                       Parent.GetType() != typeof(FloatGroup);      // We're not already floating
            }
        }

        /// <summary>
        ///     Verifies whether the conditions of an item are met so it can dock.
        /// </summary>
        /// <returns>True/False</returns>
        public bool ReadyToDock
        {
            get
            {
                // Without a parent there is nothing to dock into.
                if (Parent == null) return false;

                return AllowDock &&                                 // Dock is allowed
                       Parent.GetType() == typeof(FloatGroup);      // We're floating, so we can dock
            }
        }

        /// <summary>
        ///     XtraSerializableProperty for persistence.
        /// </summary>
        /// <remarks>Synced by TryFloat()</remarks>
        [XtraSerializableProperty]
        public Point? LastKnownFloatLocation { get; set; }

        /// <summary>
        ///     XtraSerializableProperty for persistence.
        /// </summary>
        [XtraSerializableProperty]
        public string ResolutionString { get; set; }

        /// <summary>
        ///     When floating this is the absolute position.
        /// </summary>
        public Point? FloatLocation
        {
            get { return (Point?)GetValue(FloatLocationProperty); }
            set { SetValue(FloatLocationProperty, value); }
        }

        protected override void OnParentChanged()
        {
            base.OnParentChanged();
            // The binding is rebuilt on every parent change, so it tracks whether the item is
            // currently floating.
            SetPanelBinding(Parent);
        }

        private void SetPanelBinding(LayoutGroup @group)
        {
            FloatGroup rootFloatGroup;

            if (@group == null) return;

            rootFloatGroup = FindRootFloatGroup(@group);

            // While inside a FloatGroup, FloatLocation follows that group's FloatLocation.
            if (rootFloatGroup != null)
                SetBinding(FloatLocationProperty, new Binding
                {
                    Path = new PropertyPath("FloatLocation"),
                    Source = rootFloatGroup,
                });
            else
            {
                // When the item stops floating, the last location is saved before FloatLocation is
                // cleared, so a later TryFloat can restore it.
                if (FloatLocation != null)
                    LastKnownFloatLocation = FloatLocation.Value;
                FloatLocation = null;
            }
        }

        /// <summary>
        ///     Recursive function to find the toplevel FloatGroup. The floatgroup doesn't implement the Parent-property.
        /// </summary>
        private FloatGroup FindRootFloatGroup(LayoutGroup @group)
        {
            if (@group == null) return null;
            // Walks up the Parent chain and returns the first FloatGroup found, or null at the
            // top.
            return (@group as FloatGroup) ?? FindRootFloatGroup(@group.Parent);
        }

        /// <summary>
        ///    Advanced calculation of FloatGroup to position it on screen, see ScreenBoundsChecker for more details.
        ///     <Pre><Code>
        ///     1) Set position from last-known position and LayoutPanelEx is visible in the HostWindow:
        ///         1a) Use last-known position when the header of the LayoutPanelEx is visible on the current screen(s).
        ///         1b) Otherwise position the floatgroup at a default computed position.
        ///     2) In all other cases position the floatgroup at a default computed position.
        ///     </Code></Pre>
        /// </summary>
        private FloatGroup CalcFloatGroup()
        {
            var headerIsVisible = false;            
            FloatGroup fGroup;

            // A saved position is reused only when one is known and the DockLayoutManager is
            // visible. Otherwise the default position is used.
            if (LastKnownFloatLocation.HasValue && DockLayoutManager.IsVisible)
            {
                // Create the placement rectangle using the last known position of this LayoutPanelEx
                var itemBounds = new Rect(LastKnownFloatLocation.Value, FloatSize);
                // Check the header of this LayoutPanelEx is visible on screen
                headerIsVisible = ScreenBoundsChecker.IsDockItemHeaderOnScreen(this, itemBounds);
            }

            fGroup = new FloatGroup(); // Invoke FloatGroup without parameters to avoid early firing of code defined in the default constructor of the FloatGroup.
            if (!headerIsVisible)
                fGroup.SetAtDefaultPosition(DockLayoutManager);
            else
            {
                fGroup.FloatSize = FloatSize; // When we reach this statement FloatSize is set to the last known value. Copying LastKnownFloatLocation would produce the same result.
                fGroup.FloatLocation = LastKnownFloatLocation.Value;
            }

            return fGroup;
        }

        /// <summary>
        ///     Defines where the root of this item resides and if its visible.
        /// </summary>
        private DockLayoutManager DockLayoutManager
        {
            get { return LayoutItemsHelper.GetDockLayoutManager(this); }
        }
    }
}
