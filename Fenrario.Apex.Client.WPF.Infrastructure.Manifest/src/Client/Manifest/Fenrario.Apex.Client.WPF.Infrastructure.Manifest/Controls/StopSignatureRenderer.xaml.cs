using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls
{
    /// <summary>
    ///     Interaction logic for StopSignatureRenderer.xaml.
    /// </summary>
    public partial class StopSignatureRenderer : UserControl, IStopSignatureRenderer
    {
        #region Fields

        /// <summary>
        /// Binds two-way by default and writes back on every change. Each change reruns Initialize.
        /// </summary>
        public static readonly DependencyProperty StopToDrawProperty =
            DependencyProperty.Register("StopToDraw", typeof(Stop), typeof(StopSignatureRenderer),
                new FrameworkPropertyMetadata(OnStopToDrawChanged) { BindsTwoWayByDefault = true, DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });


        /// <summary>
        ///     Identifies the Signature dependency property.
        /// </summary>
        public static readonly DependencyProperty SignatureProperty =
            DependencyProperty.Register("Signature", typeof(BitmapSource), typeof(StopSignatureRenderer), new UIPropertyMetadata());

        public static readonly DependencyProperty HasSignatureProperty =
            DependencyProperty.Register("HasSignature", typeof(bool), typeof(StopSignatureRenderer), new UIPropertyMetadata(false));

        public static readonly DependencyProperty IsServiceableStopProperty =
            DependencyProperty.Register("IsServiceableStop", typeof(bool), typeof(StopSignatureRenderer), new UIPropertyMetadata(false));
        #endregion

        #region Constructor

        /// <summary>
        ///     Constructs a <see cref="StopSignatureRenderer" /> object.
        /// </summary>
        public StopSignatureRenderer()
        {
            InitializeComponent();
            // Expects a data context whose Value exposes an Entity that is the stop.
            SetBinding(StopToDrawProperty, new Binding("Value.Entity"));
        }
        #endregion
        #region Private Methods
        /// <summary> Gets the drawn image the render area</summary>
        private BitmapSource GetImage(Bitmap imgBitmap)
        {
            var closestToFit = ImageTool.BitmapToBitmapSource(imgBitmap);
            return closestToFit;
        }

        #endregion
        #region Public Properties
        /// <summary> Gets the StopToDraw which will be rendered</summary>
        public Stop StopToDraw
        {
            get { return (Stop)GetValue(StopToDrawProperty); }
            set { SetValue(StopToDrawProperty, value); }
        }

        /// <summary> Gets the stop's signature</summary>
        public BitmapSource Signature
        {
            get { return (BitmapSource)GetValue(SignatureProperty); }
            set { SetValue(SignatureProperty, value); }
        }

        /// <summary> Indicates whether the stop is a ServiceableStop</summary>
        public bool IsServiceableStop
        {
            get { return (bool)GetValue(IsServiceableStopProperty); }
            set { SetValue(IsServiceableStopProperty, value); }
        }

        /// <summary> Indicates whether the stop has a signature</summary>
        public bool HasSignature
        {
            get { return (bool)GetValue(HasSignatureProperty); }
            set { SetValue(HasSignatureProperty, value); }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        ///     Renderer_MouseEnter, signature is loaded and displayed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="mouseEventArgs">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void Renderer_MouseEnter(object sender, MouseEventArgs mouseEventArgs)
        {
            // No popup opens while a mouse button is held, for example during a drag.
            if (mouseEventArgs.LeftButton == MouseButtonState.Pressed ||
                mouseEventArgs.RightButton == MouseButtonState.Pressed)
            {
                return;
            }

            // Only serviceable stops that have a signature open the popup.
            if (ServiceableStop == null || !ServiceableStop.HasSignature)
            {
                return;
            }

            // The popup is a named part of the template of the ContentControl that hosts the
            // sender's ContentPresenter, so it is looked up there.
            var parent = ((sender as ContentPresenter).TemplatedParent as ContentControl);
            var popup = parent.Template.FindName("SignaturePopup", parent) as Popup;
            popup.IsOpen = true;

            if (ServiceableStop.HasSignature)
            {
                var stopSignatureCache = ServiceLocator.Current.GetInstance<IUnityContainer>().Resolve<Caches.StopSignatureCache>();
                // The bitmap from the cache is disposed once converted. Only the converted
                // BitmapSource is kept.
                using (var bitmapImage = stopSignatureCache.RetrieveSignature(ServiceableStop))
                {
                    Signature = GetImage(bitmapImage);
                    // Freezing makes the image read-only and usable from other threads.
                    Signature.Freeze();
                }
            }
        }

        /// <summary>
        ///     Renderer_MouseLeave, closes the signature popup once the mouse has left it and the renderer.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="mouseEventArgs">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void Renderer_MouseLeave(object sender, MouseEventArgs mouseEventArgs)
        {
            // If the mouse-leave event occurs because the mouse moves onto the popup
            // rather than leaving the stop renderer and popup entirely, execute a timer to 
            // check shortly afterwards if the mouse is over either surface.
            var renderer = sender as ContentPresenter;
            var parent = renderer.TemplatedParent as ContentControl;
            var popup = parent.Template.FindName("SignaturePopup", parent) as Popup;
            // The 400 ms delay lets the mouse cross from the renderer onto the popup. The popup
            // closes only if the mouse is over neither surface when the timer ticks.
            var rendererLeaveTimer = new DispatcherTimer(DispatcherPriority.Normal);
            rendererLeaveTimer.Interval = TimeSpan.FromMilliseconds(400);
            rendererLeaveTimer.Tick += (obj, e) =>
            {
                if (!popup.IsMouseOver && !renderer.IsMouseOver)
                {
                    popup.IsOpen = false;
                }

                // Each leave event runs exactly one check. A new timer is created per event.
                rendererLeaveTimer.Stop();
            };
            rendererLeaveTimer.Start();
        }

        /// <summary>
        ///     Renderer_MouseDown.  Closes the popup when the renderer, not the popup, is clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void Renderer_MouseDown(object sender, MouseEventArgs e)
        {
            var renderer = (ContentPresenter)sender;
            var parent = (ContentControl)renderer.TemplatedParent;
            var popup = parent.Template.FindName("SignaturePopup", parent) as Popup;

            // Only clicks on the renderer close the popup. Clicks inside the popup leave it open.
            if (!popup.IsMouseOver && renderer.IsMouseOver)
            {
                popup.IsOpen = false;
            }
        }

        /// <summary>
        ///     SignaturePopup_MouseLeave closes the popup.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="MouseEventArgs" /> instance containing the event data.</param>
        private void SignaturePopup_MouseLeave(object sender, MouseEventArgs e)
        {
            (sender as Popup).IsOpen = false;
            // Drops the image. The next hover reloads it from the cache.
            Signature = null;
            UpdateLayout();
        }

        /// <summary>
        ///     Stop Signature Renderer Load.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void StopSignatureRenderer_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded, stop changes and resizes all run Initialize, so the flags follow the current
            // StopToDraw.
            Initialize();
        }

        /// <summary>
        ///     Handles changes to the stop to draw. Call initialize.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs" /> instance containing the event data.</param>
        private static void OnStopToDrawChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var stopSignatureRenderer = sender as StopSignatureRenderer;
            Debug.Assert(stopSignatureRenderer != null, "stopSignatureRenderer != null");
            stopSignatureRenderer.Initialize();
        }

        /// <summary>
        ///     Called when the size of the renderer is being rendered.
        /// </summary>
        /// <param name="sizeInfo">The size information.</param>
        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            Debug.Assert(sizeInfo != null, "sizeInfo != null");
            base.OnRenderSizeChanged(sizeInfo);

            Initialize();
        }
        #endregion

        private void Initialize()
        {
            if (ServiceableStop != null)
            {
                IsServiceableStop = true;
                // HasSignature is written only for serviceable stops. For any other stop it keeps
                // its previous value.
                HasSignature = ServiceableStop.HasSignature;
            }
            else
            {
                IsServiceableStop = false;
            }
        }

        /// <summary>
        ///     Gets the serviceable stop.
        /// </summary>
        /// <value>
        ///     The serviceable stop.
        /// </value>
        public ServiceableStop ServiceableStop
        {
            // This is null when StopToDraw is null or is not a ServiceableStop.
            get { return StopToDraw as ServiceableStop; }
        }
    }
}
