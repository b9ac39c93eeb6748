/*
 * Code-behind for a single entity renderer. It exposes the AllowEdit, IsDeleted and IsRegionShared
 * flags, each defaulting to false, which the list renderers set. It also drives a hover popup
 * named "EntityPopup", found in the template of the sender's templated parent. Entering opens the
 * popup after 400 ms, leaving closes it 400 ms later unless the pointer is over the popup or the
 * renderer, and a mouse press cancels a pending open. On unload the DataContext is disposed if it
 * is disposable.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    /// <summary>
    /// Interaction logic for DomainEntityRenderer.xaml
    /// </summary>
    public partial class DomainEntityRenderer
    {
        public static readonly DependencyProperty AllowEditProperty = DependencyProperty.Register("AllowEdit",
            typeof(bool), typeof(DomainEntityRenderer), new UIPropertyMetadata(false));

        public static readonly DependencyProperty IsDeletedProperty = DependencyProperty.Register("IsDeleted",
            typeof(bool), typeof(DomainEntityRenderer), new UIPropertyMetadata(false));

        public static readonly DependencyProperty IsRegionSharedProperty = DependencyProperty.Register("IsRegionShared",
            typeof(bool), typeof(DomainEntityRenderer), new UIPropertyMetadata(false));

        /// <summary>
        /// One timer per control is reused across hovers. The current tick handler is kept so it
        /// can be detached before a new one is attached, leaving at most one handler.
        /// </summary>
        private DispatcherTimer _popupTimer;
        private EventHandler _popupTimerTick;

        public DomainEntityRenderer()
        {
            InitializeComponent();
            _popupTimer = new DispatcherTimer(DispatcherPriority.Normal);

            Unloaded += DomainEntityRenderer_Unloaded;
        }

        public bool AllowEdit
        {
            get { return (bool)GetValue(AllowEditProperty); }
            set { SetValue(AllowEditProperty, value); }
        }

        public bool IsDeleted
        {
            get { return (bool)GetValue(IsDeletedProperty); }
            set { SetValue(IsDeletedProperty, value); }
        }

        public bool IsRegionShared
        {
            get { return (bool)GetValue(IsRegionSharedProperty); }
            set { SetValue(IsRegionSharedProperty, value); }
        }

        private void Renderer_MouseEnter(object sender, MouseEventArgs mouseEventArgs) 
        {
            // No popup is scheduled while a mouse button is held, for example during a drag.
            if (mouseEventArgs.LeftButton == MouseButtonState.Pressed || mouseEventArgs.RightButton == MouseButtonState.Pressed)
            {
                return;
            }

            // The sender is expected to be a ContentPresenter whose templated parent is a
            // ContentControl with an "EntityPopup" part.
            ContentControl domainEntityRelatedRenderer = (sender as ContentPresenter).TemplatedParent as ContentControl;
            Popup popup = domainEntityRelatedRenderer.Template.FindName("EntityPopup", domainEntityRelatedRenderer) as Popup;            

            _popupTimer.Interval = TimeSpan.FromMilliseconds(400);
            if (_popupTimerTick != null)
            {
                _popupTimer.Tick -= _popupTimerTick;
            }
            // The handler captures this hover's popup and stops the timer, so the popup opens once
            // per entry.
            _popupTimerTick = delegate
            {                                
                popup.IsOpen = true;
                _popupTimer.Stop();
            };
            _popupTimer.Tick += _popupTimerTick;
            _popupTimer.Start();            
        }

        private void Renderer_MouseLeave(object sender, MouseEventArgs mouseEventArgs)
        {
            _popupTimer.Stop();
            ContentPresenter renderer = sender as ContentPresenter;
            ContentControl domainEntityRelatedRenderer = renderer.TemplatedParent as ContentControl;
            Popup popup = domainEntityRelatedRenderer.Template.FindName("EntityPopup", domainEntityRelatedRenderer) as Popup;
            // Each leave gets its own timer, so a later enter, which restarts the shared timer,
            // does not cancel this close check.
            DispatcherTimer rendererLeaveTimer = new DispatcherTimer(DispatcherPriority.Normal);

            rendererLeaveTimer.Interval = TimeSpan.FromMilliseconds(400);
            rendererLeaveTimer.Tick += delegate
            {
                // Both checks are needed so that moving the pointer from the renderer into the
                // popup keeps the popup open.
                if (popup.IsMouseOver == false && renderer.IsMouseOver == false)
                {
                    popup.IsOpen = false;
                }
                rendererLeaveTimer.Stop();
            };
            rendererLeaveTimer.Start();
        }

        private void Renderer_MouseDown(object sender, MouseEventArgs e)
        {
            _popupTimer.Stop();
            ContentPresenter renderer = (ContentPresenter)sender;
            ContentControl domainEntityRelatedRenderer = (ContentControl)renderer.TemplatedParent;
            Popup popup = domainEntityRelatedRenderer.Template.FindName("EntityPopup", domainEntityRelatedRenderer) as Popup;
            // Only a press on the renderer itself closes the popup. Presses inside the popup leave
            // it open.
            if (popup.IsMouseOver == false && renderer.IsMouseOver == true)
            {
                popup.IsOpen = false;
            }
        }

        private void EntityPopup_MouseLeave(object sender, MouseEventArgs e)
        {
            Popup popup = sender as Popup;
            // Leaving the popup closes it at once, with no delay.
            popup.IsOpen = false;            
        }

        private void DomainEntityRenderer_Unloaded(object sender, RoutedEventArgs e)
        {
            // The list renderers resolve a fresh view model for every DomainEntityRenderer, so it
            // is released here together with the control.
            IDisposable disposableRendererData = DataContext as IDisposable;
            if (disposableRendererData != null)
            {
                disposableRendererData.Dispose();
            }
        }
    }
}
