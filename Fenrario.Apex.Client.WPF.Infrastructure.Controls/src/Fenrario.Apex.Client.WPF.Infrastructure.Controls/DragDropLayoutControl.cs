using System.Collections.Generic;
 using System.Linq;
 using System.Windows;
 using System.Windows.Controls;
 using System.Windows.Media;
 using DevExpress.Xpf.LayoutControl;
 using Microsoft.Practices.Prism.Events;
 using Microsoft.Practices.ServiceLocation;
 using Microsoft.Practices.Unity;
 using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
 using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
 using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
 
 namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
 {
     /// <summary>
     /// A layout control that accepts drops but never starts a drag. Valid targets are Buttons
     /// returned by whatever handles RequestLayoutControlDroppableElementsEvent for ParentView.
     /// </summary>
     public class DragDropLayoutControl : LayoutControl, IDragDropView
     {
         public static DependencyProperty ParentViewProperty = DependencyProperty.Register("ParentView", typeof(UserControl), typeof(DragDropLayoutControl));
 
         private IEventAggregator _eventAggregator;
 
         private List<FrameworkElement> _droppableElements;
 
         /// <summary>
         /// CTOR
         /// </summary>
         public DragDropLayoutControl()
         {
             // XAML creates the control through the parameterless constructor, so the aggregator
             // is fetched from the service locator. The container must be set up before the first
             // instance is built.
             _eventAggregator = ServiceLocator.Current.GetInstance<IUnityContainer>().Resolve<IEventAggregator>();
         }
 
         /// <summary>
         /// Determine if a drag can occur
         /// Drags are not allowed on this control
         /// </summary>
         /// <param name="dragPoint"></param>
         /// <returns></returns>
         public bool CanDrag(Point dragPoint)
         {
             return false;
         }
 
         /// <summary>
         /// Parent user control containing this control and its drag functionality
         /// Required to find valid possible drop points
         /// </summary>
         public UserControl ParentView
         {
             get { return (UserControl)GetValue(ParentViewProperty); }
             set { SetValue(ParentViewProperty, value); }
         }
 
         /// <summary>
         /// Determine if drop drop is being made on valid point
         /// </summary>
         /// <param name="dropPoint"></param>
         /// <param name="dropObject"></param>
         /// <returns></returns>
         public bool CanDrop(Point dropPoint, DropObject dropObject)
         {
             // The droppable elements are requested once per drag and cached until HandleDrop or
             // DragExit clears them. The handler may replace the drag data, so DragObject is
             // written back. If no handler fills the list, the cache stays null and the request
             // repeats on the next call.
             if (_droppableElements == null && dropObject != null)
             {
                 // collect droppable points from control's parent
                 var request = new RequestLayoutControlDroppableElementsEventPayload(dropObject.DropData, ParentView);
                 _eventAggregator.GetEvent<RequestLayoutControlDroppableElementsEvent>().Publish(request);
 
                 _droppableElements = request.DroppableElements;
                 dropObject.DropData = request.DragObject;
             }
             
             // With no drop object nothing can be dropped, so any indicators still shown are
             // hidden.
             if (dropObject == null)
             {
                 DropIndicatorTool.ClearDragDropIndicator();
                 return false;
             }
 
             if (_droppableElements != null && _droppableElements.Any())
             {
                 DropIndicatorTool.ShowBoxDropIndicators(_droppableElements);
 
                 // The hit test returns the innermost element under the point, which is usually
                 // part of a Button's template.
                 IInputElement test = InputHitTest(dropPoint);
 
                 if (test != null && test is FrameworkElement)
                 {
                     // Walks up at most three levels looking for a Button. A Button nested deeper
                     // in the template is not recognised as a target.
                     DependencyObject test2 = VisualTreeHelper.GetParent((test as FrameworkElement));
                     if (!(test2 is Button))
                     {
                         test2 = VisualTreeHelper.GetParent(test2);
                     }
                     if (!(test2 is Button))
                     {
                         test2 = VisualTreeHelper.GetParent(test2);
                     }
                     // Only a Button from the cached list counts. It becomes the destination that
                     // HandleDrop passes on.
                     if (test2 is Button && _droppableElements.Contains(test2))
                     {
                         dropObject.DestinationFrameworkElement = test2 as FrameworkElement;
                         return true;
                     }
                 }
             }
 
             return false;
         }
 
         /// <summary>
         /// Drag not available
         /// </summary>
         /// <param name="dragPoint"></param>
         /// <returns></returns>
         public DropObject GetDragItem(Point dragPoint)
         {
             return null;
         }
 
         /// <summary>
         /// Handle drop event - publish event to relevant control to perform move
         /// </summary>
         /// <param name="dropPoint"></param>
         /// <param name="dropObject"></param>
         public void HandleDrop(Point dropPoint, DropObject dropObject)
         {
             // Expects a prior CanDrop that returned true, so dropObject and its destination are
             // set. Clearing the cache afterwards makes the next drag request fresh targets.
             DropIndicatorTool.ClearDragDropIndicator();
             var dropPayload = new LayoutControlDropEventPayload(dropObject.DropData, dropObject.DestinationFrameworkElement, ParentView);
             _eventAggregator.GetEvent<LayoutControlDropEvent>().Publish(dropPayload);
             _droppableElements = null;
         }
 
         /// <summary>
         /// Ensure drop indicators are hidden
         /// </summary>
         public void DragExit()
         {
             // Resetting the cache makes the next drag query the parent again instead of reusing
             // stale targets.
             _droppableElements = null;
             DropIndicatorTool.ClearDragDropIndicator();
         }
 
         /// <summary>
         /// Do nothing here currently
         /// </summary>
         /// <param name="dropPoint"></param>
         /// <param name="dropObject"></param>
         public void DragHover(Point dropPoint, DropObject dropObject)
         {
         }
     }
 }
