/*
 * Hosts an entity view inside a dialog and animates the move between the view model's items by
 * sliding two decorators from EntityEditorContentView past each other. When the view model raises
 * NextItemRequested, the outgoing entity view is replaced by a bitmap snapshot, and the live view
 * is moved into the other decorator and slides in once the view model has advanced its current
 * item. When the slide finishes, NextAnimationCompleted swaps the two decorator references,
 * restores tab selection and focus, and reports completion to the view model. The
 * _isNavigationInProgress flag blocks overlapping navigations until that point. Deleting the
 * current item slides it downward and then hands control back to the view model.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    /// <summary>
    /// Generic Entity Editor View.
    /// </summary>
    /// <typeparam name="T">Type of entity.</typeparam>
    public class EntityEditorView<T> : BaseDialogView, IEntityEditorView<T>
    {
        #region Fields

        private IUnityContainer _container;
        private ICustomLogger _logger;
        /// <summary>
        /// Decorator that receives the live entity view for the next slide-in. It starts as
        /// firstDecorator holding the view and trades roles with _currentDecorator after every
        /// navigation.
        /// </summary>
        private EditorDecorator _nextDecorator;
        /// <summary>
        /// Decorator for the outgoing item. It starts as secondDecorator with no content, which is
        /// why UpdateDecoratorContent has a branch for empty content.
        /// </summary>
        private EditorDecorator _currentDecorator;
        /// <summary>
        /// Set when navigation starts and cleared only in NextAnimationCompleted, so requests that
        /// arrive during the slide are dropped.
        /// </summary>
        private bool _isNavigationInProgress;
        /// <summary>
        /// Tab index of the outgoing entity view, captured before its snapshot is taken and used
        /// after the swap to keep the new selection within range.
        /// </summary>
        private int _selectedIndexTabPreviousEntity;

        #endregion

        #region Constructors

        public EntityEditorView(IUnityContainer container, ICustomLogger logger, IEntityEditorViewModel<T> viewModel,
            IEntityView<T> currentEntityView)
        {
            _container = container;
            _logger = logger;

            // ViewModel is the DataContext. It must be set before Initialize, which binds to it
            // and subscribes to its events.
            ViewModel = viewModel;

            Initialize(currentEntityView);

            this.HelpIdentifier = null;
        }

        protected EntityEditorView()
        {
        } // For Unit testing only 

        #endregion

        #region Public Methods

        public override void Close()
        {
            // The cast yields null while the decorator holds a snapshot Image or a placeholder
            // object; in that case only the view model is disposed.
            var currentEntityView = _currentDecorator.Content as IEntityView<T>;

            if (currentEntityView != null)
            {
                currentEntityView.Close();
            }

            this.ViewModel.Dispose();

            base.Close();
        }

        #endregion

        #region Private Methods

        protected void Initialize(IEntityView<T> currentEntityView)
        {
            IsResizingAllowed = currentEntityView.IsResizingAllowed;
            SizeToContentMode = currentEntityView.SizeToContentMode;
            DefaultSize = currentEntityView.DefaultSize;
            DefaultWidth = currentEntityView.DefaultWidth;
            DefaultHeight = currentEntityView.DefaultHeight;

            // Binding the entity view's DataContext to CurrentItemViewModel lets the same view
            // instance follow whichever item the view model exposes, instead of a new view being
            // built per item.
            var currentViewModelBinding = new Binding
            {
                Source = ViewModel,
                Path = new PropertyPath("CurrentItemViewModel")
            };

            ((FrameworkElement)currentEntityView).SetBinding(FrameworkElement.DataContextProperty, currentViewModelBinding);

            var editorView = new EntityEditorContentView
            {
                DataContext = ViewModel
            };

            // The live view starts in the "next" decorator, and the "current" decorator starts
            // empty.
            _nextDecorator = editorView.firstDecorator;
            _nextDecorator.Content = currentEntityView;

            _currentDecorator = editorView.secondDecorator;
            editorView.ParentView = this;

            Content = editorView;

            ViewModel.NextItemRequested += OnNextItemRequested;
            ViewModel.CurrentItemDeleted += OnDeletingCurrentItem;
        }

        private void OnNextItemRequested(bool forward)
        {
            // Prevent navigation re-entrance.
            if (_isNavigationInProgress)
            {
                return;
            }
            _isNavigationInProgress = true;

            var editorView = Content as EntityEditorContentView;
            // This must run before the animations are built: it swaps in the snapshot, moves the
            // live view, and calls UpdateCurrentItemViewModel, so CurrentItemNumber below is read
            // after that call.
            UpdateDecoratorContent();

            var isRollOver = false;

            // A forward step that lands on item 1, or a backward step that lands on the last item,
            // counts as wrapping around. For example, with 5 items, going forward from item 5 to
            // item 1 is a rollover.
            if (forward)
            {
                if (ViewModel.CurrentItemNumber == 1)
                {
                    isRollOver = true;
                }
            }
            else
            {
                if (ViewModel.CurrentItemNumber == ViewModel.Items.Count)
                {
                    isRollOver = true;
                }
            }

            var currentAnimation = new DoubleAnimation();
            var nextAnimation = new DoubleAnimation();

            currentAnimation.From = 0;
            nextAnimation.To = 0;

            currentAnimation.Duration = TimeSpan.FromMilliseconds(230);
            nextAnimation.Duration = TimeSpan.FromMilliseconds(230);

            if (isRollOver)
            {
                // On rollover the incoming view waits until the outgoing one has fully left, so
                // the move takes 460 ms instead of 230 ms.
                nextAnimation.BeginTime = TimeSpan.FromMilliseconds(230);
            }

            // With a content width of 800, a forward step moves the current view from 0 to -800
            // and the next view from 800 to 0; a backward step mirrors these values.
            if (forward)
            {
                currentAnimation.To = -editorView.grdContent.ActualWidth;
                nextAnimation.From = editorView.grdContent.ActualWidth;
            }
            else
            {
                currentAnimation.To = editorView.grdContent.ActualWidth;
                nextAnimation.From = -editorView.grdContent.ActualWidth;
            }

            // Only the incoming animation ends the navigation. With a rollover delay it is also
            // the one that finishes last.
            nextAnimation.Completed += NextAnimationCompleted;

            // Queued at Background priority, so the slides begin only after higher-priority
            // dispatcher work, such as layout and rendering of the changed content, has run.
            Dispatcher.BeginInvoke((System.Action)(() =>
            {
                _currentDecorator.RenderTransform.BeginAnimation(TranslateTransform.XProperty, currentAnimation);
                _nextDecorator.RenderTransform.BeginAnimation(TranslateTransform.XProperty, nextAnimation);
            }), DispatcherPriority.Background);
        }

        private void NextAnimationCompleted(object sender, EventArgs e)
        {
            var editorView = Content as EntityEditorContentView;

            // The decorator that slid in becomes current, and the one holding the snapshot becomes
            // the next target.
            var temp = _nextDecorator;
            _nextDecorator = _currentDecorator;
            _currentDecorator = temp;

            // This only ever lowers the selection. If the previous entity had tab 3 selected and
            // the new one has 2 tabs, then 1 < 3, so tab 1 is selected.
            var tabbedView = _currentDecorator.Content as IEntityView<T> as ITabbed;
            if (tabbedView != null && tabbedView.TabControl != null &&
                tabbedView.TabControl.Items.Count - 1 < _selectedIndexTabPreviousEntity)
            {
                tabbedView.TabControl.SelectedIndex = tabbedView.TabControl.Items.Count - 1;
            }

            // Parks the spare decorator off-screen to the right and hides it.
            // UpdateDecoratorContent makes it visible again when it receives the live view.
            _nextDecorator.SetTranslateTransformX(editorView.grdContent.ActualWidth);
            _nextDecorator.Visibility = Visibility.Collapsed;

            var focusableView = _currentDecorator.Content as IFocusable;
            if (focusableView != null)
            {
                Dispatcher.BeginInvoke((System.Action)focusableView.SetInitialFocus, DispatcherPriority.Normal);
            }

            ViewModel.SaveCurrentItem.CanExecute(this);
            ViewModel.HandleNextItemRequestedComplete();
            // Cleared last, so a new navigation can start only after the view model has been told
            // that this one is done.
            _isNavigationInProgress = false;
        }

        /// <summary>
        /// Slides the current decorator down by one content height over 460 ms. The view model
        /// finishes the removal when the slide ends.
        /// </summary>
        private void OnDeletingCurrentItem()
        {
            var editorView = Content as EntityEditorContentView;

            var currentAnimation = new DoubleAnimation();

            currentAnimation.From = 0;
            currentAnimation.To = editorView.grdContent.ActualHeight;

            currentAnimation.Duration = TimeSpan.FromMilliseconds(460);

            currentAnimation.Completed += DeleteAnimationCompleted;

            _currentDecorator.RenderTransform.BeginAnimation(TranslateTransform.YProperty, currentAnimation);
        }

        private void DeleteAnimationCompleted(object sender, EventArgs e)
        {
            ViewModel.HandleRemoveComplete(this);
        }

        private void UpdateDecoratorContent()
        {
            if (_currentDecorator.Content != null)
            {
                var currentEntityView = _currentDecorator.Content as IEntityView<T>;

                // The snapshot has to be taken here, while the view still shows the outgoing item,
                // before UpdateCurrentItemViewModel changes the bound item.
                _currentDecorator.Content = ConvertToImage(currentEntityView as FrameworkElement);

                var tabbedView = currentEntityView as ITabbed;
                if (tabbedView != null && tabbedView.TabControl != null)
                {
                    _selectedIndexTabPreviousEntity = tabbedView.TabControl.SelectedIndex;
                }

                // Outside edit mode the view returns to its default tab; while editing, the user's
                // tab stays selected.
                if (tabbedView != null && !ViewModel.IsEditing)
                {
                    tabbedView.SelectDefaultTab();
                }

                _nextDecorator.Content = currentEntityView;
                _nextDecorator.Visibility = Visibility.Visible;
            }
            else
            {
                // On the first navigation the live view is still in the other decorator, so a
                // placeholder object is used instead of a snapshot.
                _currentDecorator.Content = new object();
            }

            // When the view model cannot supply a current item, the Close command is queued on the
            // UI thread at Send priority; the animation below is still set up.
            if (!ViewModel.UpdateCurrentItemViewModel())
            {
                ThreadHelper.RunOnUI(DispatcherPriority.Send, () => ViewModel.Close.Execute(this));
            }
        }

        // Taken from here, where it explains the hows and whys and gives it the 'best in class' rating (without the
        // cleanup leak detection  and a fix which causes a different kind of problem).
        // http://www.codeproject.com/Articles/12010/Control-to-bitmap-in-C-the-WindowsForms-RenderTarg
        private Image ConvertToImage(FrameworkElement control)
        {
            // Renders the control at 96 DPI, with its size truncated to whole pixels (640.7
            // becomes 640). Any failure is logged and null becomes the decorator content.
            try
            {
                var bitmapImage = new Image {Stretch = Stretch.None};

                var renderTargetBitmap = new RenderTargetBitmap(
                    (int)control.ActualWidth, (int)control.ActualHeight, 96, 96,
                    PixelFormats.Pbgra32);

                renderTargetBitmap.Render(control);
                var encoder = new PngBitmapEncoder();

                encoder.Frames.Add(BitmapFrame.Create(renderTargetBitmap));

                // Stretch.None shows the bitmap at its rendered pixel size.
                bitmapImage.Source = renderTargetBitmap;
                return bitmapImage;
            }
            catch (Exception exception)
            {
                _logger.LogError("Error creating image.", exception, false);
                return null;
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the viewmodel.
        /// </summary>
        public IEntityEditorViewModel<T> ViewModel
        {
            get { return DataContext as IEntityEditorViewModel<T>; }
            set { DataContext = value; }
        }

        #endregion
    }
}
