/*
 * Extends the DevExpress dock layout manager so that closed items are removed at once, and
 * repositioning of floating windows and key handling on the owner window are skipped while the
 * manager is disposing. An InvalidOperationException raised by the base load step is swallowed.
 * Layout panels and the serialization controller are swapped for the Ex variants. On disposal the
 * floating and auto-hide groups are emptied before base disposal runs. When loaded, it hooks the
 * serializer so item captions are never written to a saved layout.
 */
using System;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Core.Serialization;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    /// <summary>
    /// Represents a dock layout manager that skips work while disposing and uses custom layout panels and serialization.
    /// </summary>
    public class BaseDockLayoutManager : DockLayoutManager
    {
        /// <summary>
        /// initializes a new instance of the <see cref="BaseDockLayoutManager"/> class.
        /// </summary>
        public BaseDockLayoutManager()
            : base()
        {
            // Closed items are removed from the layout immediately.
            ClosingBehavior = ClosingBehavior.ImmediatelyRemove;
            // Loaded can fire more than once, so the handler it triggers must tolerate being
            // registered repeatedly.
            this.Loaded += BaseDockLayoutManager_Loaded;
        }

        protected override void FloatingWindowsReposition()
        {
            // Repositioning is skipped once disposal has begun.
            if (IsDisposing)
                return;
            base.FloatingWindowsReposition();
        }

        protected override void OwnerWindowPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Key events from the owner window are ignored once disposal has begun.
            if (IsDisposing)
                return;

            base.OwnerWindowPreviewKeyDown(sender, e);
        }

        protected override void OwnerWindowPreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (IsDisposing)
                return;

            base.OwnerWindowPreviewKeyUp(sender, e);
        }

        protected override void OnLoaded()
        {
            try
            {
                // Only InvalidOperationException is suppressed; any other exception from the base
                // load still propagates.
                base.OnLoaded();
            }
            catch (InvalidOperationException)
            {
            }
        }

        protected override LayoutPanel CreateLayoutPanel()
        {
            return new LayoutPanelEx();
        }

        protected override ISerializationController CreateSerializationController()
        {
            return new SerializationControllerEx(this);
        }

        protected override void OnDispose()
        {
            // Both group collections are cleared before base disposal runs.
            FloatGroups.Clear();
            AutoHideGroups.Clear();
            base.OnDispose();
        }

        private void BaseDockLayoutManager_Loaded(object sender, RoutedEventArgs e)
        {
            // Exclude the Caption from saving when the layout is serialized.
            RemoveHandler(DXSerializer.AllowPropertyEvent, new AllowPropertyEventHandler(baseDockLayoutManager_AllowProperty));
            // Removing first means repeated Loaded events leave exactly one registration, so each
            // property check runs once.
            AddHandler(DXSerializer.AllowPropertyEvent, new AllowPropertyEventHandler(baseDockLayoutManager_AllowProperty));
        }

        private void baseDockLayoutManager_AllowProperty(object sender, AllowPropertyEventArgs e)
        {
            // Only the caption is vetoed; every other property keeps whatever Allow value the
            // serializer set.
            if (e.DependencyProperty == BaseLayoutItem.CaptionProperty)
                e.Allow = false;
        }
    }
}
