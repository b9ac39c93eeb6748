/*
 * Draws one highlighter per property transfer template over a grid header and keeps the grid
 * scrolled so the current one is centered. Highlighters live in a list keyed by Identifier, which
 * is matched against the view model Name. Their visuals go into a VisualCollection that serves as
 * this adorner's visual children. Setting SelectedPropertyTransferTemplateViewModel creates, binds
 * and draws a highlighter the first time, and later redraws it and scrolls to it. Mouse down, move
 * and up from the adorner and from the grid's scroll presenter go to abstract handlers that
 * subclasses implement. Mouse down and up from the presenter are dropped when the grid reports no
 * template file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Controls
{
    using ViewModels;
    internal abstract class EntityTransferGridHeaderAdorner : Adorner
    {
        #region Fields
        /// <summary>
        /// Pixel spacing summed into VerticalOffsetTop and VerticalOffsetBottom; the left margin is
        /// only exposed through GridCellMarginLeft.
        /// </summary>
        private double _gridHeaderOffset = 2.0;
        private double _gridCellMarginLeft = 4.0;
        private double _gridCellMarginTop = 2.0;
        private double _gridCellMarginBottom = 2.0;
        /// <summary>
        /// Backing field for the selection; it is only ever replaced by a non-null view model.
        /// </summary>
        private PropertyTransferTemplateViewModel _selectedPropertyTransferTemplateViewModel;
        #endregion Fields

        #region Construction

        /// <summary>
        /// The grid's View must be a ScrollableTableView whose ScrollPresenter already exists,
        /// because the handlers are attached below without null checks.
        /// </summary>
        internal EntityTransferGridHeaderAdorner(EntityTransferGridHeaderControl adornedControl
            , EntityTransferGridControl gridControl) : base(adornedControl)
        {
            // The collection is parented to this adorner so that VisualChildrenCount and
            // GetVisualChild can report highlighter visuals as its children.
            Visual = new VisualCollection(this);
            EntityTransferPropertyHighlighters = new List<EntityTransferPropertyHighlighter>();
            AdornerControl = adornedControl;
            ContainerGridControl = gridControl;
            ScrollableView = ContainerGridControl.View as ScrollableTableView;
            VerticalScrollOffSetBottom = 5.0;
            // Presenter handlers catch mouse input over the grid body; the three below catch input
            // on the adorner itself.
            ScrollableView.ScrollPresenter.MouseDown += ScrollPresenter_MouseDownHandler;
            ScrollableView.ScrollPresenter.MouseMove += ScrollPresenter_MouseMoveHandler;
            ScrollableView.ScrollPresenter.MouseUp += ScrollPresenter_MouseUpHandler;
            ScrollableView.ScrollPresenter.MouseLeave += ScrollPresenter_MouseLeave;
            this.MouseDown += EntityTransferGridHeaderAdorner_MouseDown;
            this.MouseMove += EntityTransferGridHeaderAdorner_MouseMove;
            this.MouseUp += EntityTransferGridHeaderAdorner_MouseUp;
            
        }
        #endregion Construction

        #region Properties
        /// <summary>
        /// Assigning null is ignored and keeps the previous selection and current highlighter.
        /// </summary>
        internal PropertyTransferTemplateViewModel SelectedPropertyTransferTemplateViewModel
        {
            get
            {
                return _selectedPropertyTransferTemplateViewModel;
            }
            set
            {
                if (value != null)
                {
                    _selectedPropertyTransferTemplateViewModel = value;
                    // Highlighters are found by Identifier against the view model Name, so two
                    // templates with the same Name share one highlighter.
                    int index = EntityTransferPropertyHighlighters.FindIndex(
                        imph => imph.Identifier == value.Name);
                    if (index < 0)
                    {
                        // CurrentHighlighter is set first because SetHighlighterDataBindings binds
                        // CurrentHighlighter, and AssignHighlighterProperties runs before the
                        // bindings exist.
                        CurrentHighlighter = new EntityTransferPropertyHighlighter(this, value);
                        AssignHighlighterProperties();
                        SetHighlighterDataBindings(value);
                        // The visual is added before drawing; DrawHighlighter then registers the
                        // highlighter in the list.
                        Visual.Add(CurrentHighlighter.Visual);
                        DrawHighlighter(CurrentHighlighter);
                    }
                    else
                    {
                        CurrentHighlighter = EntityTransferPropertyHighlighters[index];
                        DrawHighlighter(CurrentHighlighter);
                        // Scrolling happens only when both StartPoint.X and EndPoint.X are
                        // non-zero, so a highlighter with either edge still at 0 is redrawn but
                        // not scrolled to; a newly created one is never scrolled here.
                        if (CurrentHighlighter.StartPoint.X != 0)
                        {
                            if (CurrentHighlighter.EndPoint.X != 0)
                            {
                                ScrollToCurrentHighlighter();
                            }
                        }
                    }
                }
            }
        }

        internal EntityTransferPropertyHighlighter CurrentHighlighter { get; set; }

        internal VisualCollection Visual { get; set; }

        internal EntityTransferGridControl ContainerGridControl { get; set; }

        #endregion Properties

        #region Methods
        /// <summary>
        /// Detaches the presenter's down, move and up handlers; the handlers on the adorner itself
        /// need no detaching since they target this object.
        /// </summary>
        internal void CleanUp()
        {
            if (ScrollableView != null && ScrollableView.ScrollPresenter != null)
            {
                ScrollableView.ScrollPresenter.MouseDown -= ScrollPresenter_MouseDownHandler;
                ScrollableView.ScrollPresenter.MouseMove -= ScrollPresenter_MouseMoveHandler;
                ScrollableView.ScrollPresenter.MouseUp -= ScrollPresenter_MouseUpHandler;
            }
        }

        /// <summary>
        /// Subclasses recompute positions from bound values first, so the scroll uses the updated
        /// start and end points.
        /// </summary>
        internal void ReDraw()
        {
            DrawHighlighterByBoundValues();
            ScrollToCurrentHighlighter();
        }

        /// <summary>
        /// Selecting each assigned property in turn makes sure every one has a bound highlighter
        /// before the subclass draws it from its template.
        /// </summary>
        internal void DrawExistingHighlighters()
        {
            if (ContainerGridControl.AssignedProperties != null)
            {
                foreach (PropertyTransferTemplateViewModel ptvm in ContainerGridControl.AssignedProperties)
                {
                    SelectedPropertyTransferTemplateViewModel = ptvm;
                    DrawByPropertyTransferTemplate(ptvm);
                }
                // The first highlighter reporting IsRendered becomes the selection; if none does,
                // the last assigned property stays selected and the grid is not updated.
                EntityTransferPropertyHighlighter currentIMPH = EntityTransferPropertyHighlighters.
                    Find(imph => imph.IsRendered);
                if (currentIMPH != null)
                {
                    // The chained assignment runs the selection setter first, then passes the same
                    // view model to the grid control.
                    ContainerGridControl.PropertyTransferTemplateViewModel
                        = SelectedPropertyTransferTemplateViewModel = currentIMPH.ViewModel;
                }
            }
        }

        /// <summary>
        /// Every highlighter is reset with the given type, but only ResetType.All also empties the
        /// list.
        /// </summary>
        internal void Reset(ResetType type)
        {
            EntityTransferPropertyHighlighters.ForEach(imph => imph.Reset(type));
            if (type == ResetType.All)
            {
                EntityTransferPropertyHighlighters.Clear();
            }
        }

        internal void SetupCurrentHighlighter()
        {
            SetupCurrentHighlighterByBoundValues();
        }

        /// <summary>
        /// Empty hook for subclasses; the base class never calls it.
        /// </summary>
        internal virtual void UpdatePropertiesForCurrentHighlighter()
        {

        }

        #endregion Methods

        #region Override Methods
        protected override int VisualChildrenCount
        {
            get
            {
                return Visual.Count;
            }
        }

        /// <summary>
        /// An index past the end yields a new empty DrawingVisual instead of throwing.
        /// </summary>
        protected override global::System.Windows.Media.Visual GetVisualChild(int index)
        {
            if (Visual.Count > index)
            {
                return Visual[index];
            }
            return new DrawingVisual();
        }
        #endregion Override Methods

        #region Protected Properties
        /// <summary>
        /// Holds at most one highlighter per Identifier, because DrawHighlighter only adds one
        /// whose Identifier is not already present.
        /// </summary>
        protected List<EntityTransferPropertyHighlighter> EntityTransferPropertyHighlighters { get; set; }

        protected EntityTransferGridHeaderControl AdornerControl { get; set; }

        protected ScrollableTableView ScrollableView { get; set; }

        protected double VerticalScrollOffSetBottom { get; set; }

        /// <summary>
        /// For example, a header Height of 20 gives 20 + 2 + 2 + 2 = 26.
        /// </summary>
        protected double VerticalOffsetTop
        {
            get
            {
                return AdornerControl.Height + _gridCellMarginTop + _gridCellMarginBottom + _gridHeaderOffset;
            }
        }

        /// <summary>
        /// With VerticalOffsetTop 26 and a presenter ActualHeight of 300, this is 300 + 26 - 2 - 1
        /// = 323.
        /// </summary>
        protected double VerticalOffsetBottom
        {
            get
            {
                return ScrollableView.ScrollPresenter.ActualHeight + VerticalOffsetTop - _gridCellMarginBottom - 1;
            }
        }

        protected double GridCellMarginLeft
        {
            get { return _gridCellMarginLeft; }
        }
        #endregion Protected Properties

        #region Protected Methods
        /// <summary>
        /// The step is truncated to an int inside ScrollableTableView.
        /// </summary>
        protected void ScrollIfNeeded(Point scrollPoint, double scrollStep)
        {
            ScrollableView.ScrollHorizontalStepIfNeeded(scrollPoint, scrollStep);
        }

        /// <summary>
        /// Drops every highlighter whose IsMapped is false; a null list is tolerated.
        /// </summary>
        protected void RemoveUnMappedHighlighters()
        {
            if (EntityTransferPropertyHighlighters != null)
            {
                EntityTransferPropertyHighlighters.RemoveAll(imph => imph.IsMapped == false);
            }
        }
        #endregion Protected Methods

        /// <summary>
        /// Scrolls horizontally so the highlighter's midpoint sits at the center of the visible
        /// presenter area, with both borders measured in adorner coordinates. Example: Start 100
        /// and End 300 give a midpoint of 200. With the left border at 50 and the right at 450
        /// (width 400), the offset is 200 - 250 = -50, a step of 50 to the left. A midpoint of 600
        /// gives 600 - 450 + 200 = 350 to the right.
        /// </summary>
        protected void ScrollToCurrentHighlighter()
        {
            double moveToScrollOffset = 0;
            Vector v = CurrentHighlighter.EndPoint - CurrentHighlighter.StartPoint;
            double middlePoint = CurrentHighlighter.StartPoint.X + v.X / 2;
            double scrollPresenterWidth = ScrollableView.ScrollPresenter.ActualWidth;
            Point rightVisibleBorder = ScrollableView.ScrollPresenter.TranslatePoint(
                    new Point(scrollPresenterWidth, 0), this);
            Point leftVisibleBorder = ScrollableView.ScrollPresenter.TranslatePoint(new Point(0, 0), this);
            // A right border at or left of 0 means the presenter is not placed to the right of
            // this adorner's origin, and nothing is scrolled.
            if (rightVisibleBorder.X > 0)
            {
                if (middlePoint >= rightVisibleBorder.X)
                {
                    moveToScrollOffset = (middlePoint - rightVisibleBorder.X) + scrollPresenterWidth / 2;
                }
                else if (middlePoint <= leftVisibleBorder.X)
                {
                    moveToScrollOffset = (middlePoint - leftVisibleBorder.X) - scrollPresenterWidth / 2;
                }
                else if (middlePoint > leftVisibleBorder.X && middlePoint < rightVisibleBorder.X)
                {
                    moveToScrollOffset = middlePoint - (leftVisibleBorder.X + (rightVisibleBorder.X - leftVisibleBorder.X) / 2);
                }
            }
            if (moveToScrollOffset != 0)
            {
                ScrollableView.ScrollHorizontalStep(moveToScrollOffset);
                // Forces layout so that positions read afterwards reflect the new scroll offset.
                ContainerGridControl.View.UpdateLayout();
            }
        }

        /// <summary>
        /// Hit-tests only on X and skips highlighters mapped by a constant operation. When several
        /// overlap, the current one wins, otherwise the first in list order. With no hit it returns
        /// CurrentHighlighter, which may be null.
        /// </summary>
        protected virtual EntityTransferPropertyHighlighter GetHighlighterByPoint(Point point)
        {
            List<EntityTransferPropertyHighlighter> entityTransferPropertyHighlighters = 
                EntityTransferPropertyHighlighters.FindAll(imph => imph.IsMappedByConstantOperation == false
                && (point.X >= imph.StartPoint.X && point.X <= imph.EndPoint.X));
           
            if (entityTransferPropertyHighlighters != null && entityTransferPropertyHighlighters.Count > 0)
            {
                if (entityTransferPropertyHighlighters.Contains(CurrentHighlighter))
                {
                    return CurrentHighlighter;
                }
                return entityTransferPropertyHighlighters[0];
            }
            return CurrentHighlighter;
        }

        /// <summary>
        /// Registers the highlighter if its Identifier is new, then redraws every highlighter,
        /// passing true only for the one with the matching Identifier.
        /// </summary>
        protected virtual void DrawHighlighter(EntityTransferPropertyHighlighter highlighter)
        {
            if (highlighter != null)
            {
                if (EntityTransferPropertyHighlighters.Find(imph => imph.Identifier == highlighter.Identifier) == null)
                {
                    EntityTransferPropertyHighlighters.Add(highlighter);
                }
                EntityTransferPropertyHighlighters.ForEach(imph =>
                {
                    if (imph.Identifier == highlighter.Identifier)
                    {
                        imph.Draw(true);
                    }
                    else
                    {
                        imph.Draw(false);
                    }
                });
            }
        }

        /// <summary>
        /// Fully resets the highlighter, then takes it out of the list when one with its Identifier
        /// is present.
        /// </summary>
        protected virtual void ResetHighlighter(EntityTransferPropertyHighlighter highlighter)
        {
            if (highlighter != null)
            {
                highlighter.Reset(ResetType.All);
                if (EntityTransferPropertyHighlighters.Find(imph => imph.Identifier == highlighter.Identifier) != null)
                {
                    EntityTransferPropertyHighlighters.Remove(highlighter);
                }
            }
        }

        protected abstract void DrawHighlighterByBoundValues();

        protected abstract void SetupCurrentHighlighterByBoundValues();

        protected abstract void DrawByPropertyTransferTemplate(PropertyTransferTemplateViewModel propertyTransferTemplateViewModel);

        /// <summary>
        /// State owned by the view model (mapping flags, color) flows one way into the highlighter.
        /// Offset, length, column sequence, overlap and exceeds-width flags are two-way, so values
        /// the highlighter sets are written back to the view model. Path strings must match view
        /// model property names; WPF reports a mismatch only as a binding trace error.
        /// </summary>
        private void SetHighlighterDataBindings(PropertyTransferTemplateViewModel viewModel)
        {
            Binding b1 = new Binding()
            {
                Source = viewModel,
                Path = new PropertyPath("IsMapped"),
                Mode = BindingMode.OneWay
            };
            CurrentHighlighter.SetBinding(EntityTransferPropertyHighlighter.IsMappedProperty, b1);

            Binding b2 = new Binding()
            {
                Source = viewModel,
                Path = new PropertyPath("IsMappedByConstantOperation"),
                Mode = BindingMode.OneWay
            };
            CurrentHighlighter.SetBinding(EntityTransferPropertyHighlighter.IsMappedByConstantOperationProperty, b2);

            Binding b5 = new Binding()
            {
                Source = viewModel,
                Path = new PropertyPath("Color"),
                Mode = BindingMode.OneWay
            };
            CurrentHighlighter.SetBinding(EntityTransferPropertyHighlighter.DrawingColorProperty, b5);

            Binding b6 = new Binding()
            {
                Source = viewModel,
                Path = new PropertyPath("StartOffset"),
                Mode = BindingMode.TwoWay
            };
            CurrentHighlighter.SetBinding(EntityTransferPropertyHighlighter.StartIndexProperty, b6);

            Binding b7 = new Binding()
            {
                Source = viewModel,
                Path = new PropertyPath("Length"),
                Mode = BindingMode.TwoWay
            };
            CurrentHighlighter.SetBinding(EntityTransferPropertyHighlighter.LengthProperty, b7);

            Binding b8 = new Binding()
            {
                Source = viewModel,
                Path = new PropertyPath("Sequence"),
                Mode = BindingMode.TwoWay
            };
            CurrentHighlighter.SetBinding(EntityTransferPropertyHighlighter.ColumnIndexProperty, b8);

            Binding b9 = new Binding()
            {
                Source = viewModel,
                Path = new PropertyPath("IsOverlapping"),
                Mode = BindingMode.TwoWay
            };
            CurrentHighlighter.SetBinding(EntityTransferPropertyHighlighter.IsOverlappingProperty, b9);

            Binding b10 = new Binding()
            {
                Source = viewModel,
                Path = new PropertyPath("IsMappingExceedingFileWidth"),
                Mode = BindingMode.TwoWay
            };
            CurrentHighlighter.SetBinding(EntityTransferPropertyHighlighter.IsMappingExceedingFileWidthProperty, b10);
        }

        /// <summary>
        /// Rejects points in the bottom band taken by the horizontal scroll bar, or beyond the
        /// presenter width plus the vertical scroll bar width. For example, with ActualHeight 300
        /// and a bar height of 17, any Y above 283 is out of range.
        /// </summary>
        private bool PointInRange(Point point)
        {
            if ((point.Y > ScrollableView.ActualHeight - ContainerGridControl.HorizontalScrollBarHeight) ||
                (point.X) > (ScrollableView.ScrollPresenter.ActualWidth + ContainerGridControl.VerticalScrollBarWidth))
            {
                return false;
            }
            return true;
        }

        #region Private Event Methods
        private void EntityTransferGridHeaderAdorner_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender is EntityTransferGridHeaderAdorner)
            {
                HandleMouseMove(e);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Clicking a different highlighter pushes its view model to the grid before the
        /// template-file check. The selection therefore changes even when the drag handling below
        /// is skipped.
        /// </summary>
        private void EntityTransferGridHeaderAdorner_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (sender is EntityTransferGridHeaderAdorner)
            {
                ((EntityTransferGridHeaderAdorner)sender).Focus();
                EntityTransferPropertyHighlighter highlighter = GetHighlighterByPoint(e.GetPosition(this));
                if (highlighter != CurrentHighlighter)
                {
                    ContainerGridControl.PropertyTransferTemplateViewModel = highlighter.ViewModel;
                }
                if (ContainerGridControl.DoesTemplateFileExist == false)
                {
                    return;
                }
                HandleMouseDown(e);
                e.Handled = true;
            }
        }

        private void EntityTransferGridHeaderAdorner_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (sender is EntityTransferGridHeaderAdorner)
            {
                HandleMouseUp(e);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Focuses the presenter so it receives keyboard input, then skips drag handling and leaves
        /// the event unhandled when no template file exists.
        /// </summary>
        private void ScrollPresenter_MouseDownHandler(object sender, MouseButtonEventArgs e)
        {
            if (sender is FrameworkElement)
            {
                ((FrameworkElement)sender).Focus();
                if (ContainerGridControl.DoesTemplateFileExist == false)
                {
                    return;
                }
                HandleMouseDown(e);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Unlike down and up, moves are forwarded whether or not a template file exists.
        /// </summary>
        private void ScrollPresenter_MouseMoveHandler(object sender, MouseEventArgs e)
        {
            if (sender is FrameworkElement)
            {
                HandleMouseMove(e);
                e.Handled = true;
            }
        }

        private void ScrollPresenter_MouseUpHandler(object sender, MouseButtonEventArgs e)
        {
            if (sender is FrameworkElement)
            {
                if (ContainerGridControl.DoesTemplateFileExist == false)
                {
                    return;
                }
                HandleMouseUp(e);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Clears any override cursor so it does not persist once the pointer leaves the grid
        /// content.
        /// </summary>
        private void ScrollPresenter_MouseLeave(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = null;
        }

        private void ContainerGridControl_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            // Events raised by the adorner itself are excluded because its own handlers already
            // process them.
            if ((sender is EntityTransferGridControl) && !(e.OriginalSource is EntityTransferGridHeaderAdorner))
            {
                HandleMouseUp(e);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Moves over the scroll bars and moves originating on the adorner are left to other
        /// handlers.
        /// </summary>
        private void ContainerGridControl_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if ((sender is EntityTransferGridControl) && PointInRange(e.GetPosition(ScrollableView))
                && !(e.OriginalSource is EntityTransferGridHeaderAdorner))
            {
                HandleMouseMove(e);
                e.Handled = true;
            }
        }

        private void ContainerGridControl_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if ((sender is EntityTransferGridControl) && !(e.OriginalSource is EntityTransferGridHeaderAdorner)
                && PointInRange(e.GetPosition(ScrollableView)))
            {
                HandleMouseDown(e);
                e.Handled = true;
            }
        }
        #endregion Private Event Methods

        #region Abstract Methods

        /// <summary>
        /// Subclass drag logic, reached from both the adorner and the scroll presenter.
        /// </summary>
        protected abstract void HandleMouseMove(MouseEventArgs e);

        protected abstract void HandleMouseDown(MouseButtonEventArgs e);

        protected abstract void HandleMouseUp(MouseButtonEventArgs e);

        /// <summary>
        /// Called right after a new CurrentHighlighter is created and before its bindings are set.
        /// </summary>
        protected abstract void AssignHighlighterProperties();
        #endregion Abstract Methods
    }
}
