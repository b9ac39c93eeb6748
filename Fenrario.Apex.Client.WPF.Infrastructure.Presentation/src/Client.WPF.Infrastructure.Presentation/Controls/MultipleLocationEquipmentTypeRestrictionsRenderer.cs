/*
 * Shows lists of equipment type restrictions inside a DevExpress grid cell, with one horizontal
 * row per wrapper and the rows stacked vertically. The control binds its Restrictions property to
 * the Value property of whatever DataContext it receives. Each change to Restrictions rebuilds the
 * whole visual tree in the static change callback. That callback turns every restriction into a
 * small scroll viewer through CreateRenderedRestriction, which resolves a renderer view model per
 * equipment type from the Unity container obtained via the service locator.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
  public class MultipleLocationEquipmentTypeRestrictionsRenderer : UserControl, IMultipleLocationEquipmentTypeRestrictionsRenderer
  {
    public static readonly DependencyProperty RestrictionsProperty = DependencyProperty.Register(
        "Restrictions",
        typeof(List<EquipmentTypeRestrictionWrapper>),
        typeof(MultipleLocationEquipmentTypeRestrictionsRenderer),
        new PropertyMetadata(new PropertyChangedCallback(RestrictionsPropertyChanged)));

    public MultipleLocationEquipmentTypeRestrictionsRenderer()
    {
      this.DataContextChanged += UnassignedOrderGroupEquipmentTypeRestrictionsRenderer_DataContextChanged;
    }

    public List<EquipmentTypeRestrictionWrapper> Restrictions
    {
      get { return (List<EquipmentTypeRestrictionWrapper>)GetValue(RestrictionsProperty); }
      set { SetValue(RestrictionsProperty, value); }
    }

    private void UnassignedOrderGroupEquipmentTypeRestrictionsRenderer_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      // A null DataContext leaves any earlier binding in place, so Restrictions keeps its last
      // value.
      if (this.DataContext != null)
      {
        this.SetBinding(RestrictionsProperty, new Binding
        {
          Source = this.DataContext,
          Path = new PropertyPath("Value")
        });
      }
    }

    /// <summary>
    /// Runs on every assignment, including those made through the binding, and replaces the content
    /// rather than updating it.
    /// </summary>
    private static void RestrictionsPropertyChanged(DependencyObject hostControl, DependencyPropertyChangedEventArgs e)
    {
      var restrictions = e.NewValue as List<EquipmentTypeRestrictionWrapper>;
      var renderer = hostControl as MultipleLocationEquipmentTypeRestrictionsRenderer;
      var container = ServiceLocator.Current.GetInstance<IUnityContainer>();
      var wrapper = new StackPanel { Orientation = Orientation.Vertical, Margin = new Thickness(0) };
      
      if (restrictions != null && renderer != null)
      {
        foreach (var equipmentTypeRestrictionWrapper in restrictions)
        {
          var scrollViewer = new GridCellScrollViewer();
          var panel = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(0) };

          // A row whose array is empty or starts with null still gets an empty scroll viewer, so
          // there is one row per wrapper.
          if (equipmentTypeRestrictionWrapper.EquipmentTypeRestrictions.Length > 0 && equipmentTypeRestrictionWrapper.EquipmentTypeRestrictions[0] != null)
          {
            for (int i = 0; i < equipmentTypeRestrictionWrapper.EquipmentTypeRestrictions.Length; i++ )
            {
              var restriction = equipmentTypeRestrictionWrapper.EquipmentTypeRestrictions[i];
              // The same index reads EquipmentTypeRestrictionIsOverride, so that array must be at
              // least as long as EquipmentTypeRestrictions. A null OrderClass passes a null name,
              // which skips the order-class prefix.
              panel.Children.Add(CreateRenderedRestriction(
                restriction.Restriction,
                container,
                renderer,
                restriction.OrderClass != null ? restriction.OrderClass.Identifier : null,
                equipmentTypeRestrictionWrapper.EquipmentTypeRestrictionIsOverride[i]));
            }
          }

          scrollViewer.ScrollContent = panel;
          wrapper.Children.Add(scrollViewer);
        }

        renderer.Content = wrapper;
        renderer.Margin = new Thickness(2, 0, 2, 0);
      }
      else if (renderer != null)
      {
        // When Restrictions becomes null, the rows built for the previous value are removed.
        renderer.Content = null;
      }
    }

    private static GridCellScrollViewer CreateRenderedRestriction(EquipmentTypeRestriction equipmentTypeRestriction, IUnityContainer container, FrameworkElement restrictionsRenderer, string orderClassName = null, bool isOverride = false)
    {
      var scrollViewer = new GridCellScrollViewer();
      var panel = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(0) };

      // Add display rule operator as text block
      var displayOperator = new TextBlock
      {
        Text = equipmentTypeRestriction.DisplayRule + " ",
        VerticalAlignment = System.Windows.VerticalAlignment.Center,
        Margin = new Thickness(2, 0, 2, 0)
      };

      if (orderClassName != null)
      {
        // For an order class identifier of "Bulk" and a display rule that prints as "Any", the
        // text becomes " Bulk - Any ".
        displayOperator.Text = " " + orderClassName + " - " + displayOperator.Text;
      }

      // add equipment restriction control
      foreach (var equipmentType in equipmentTypeRestriction.EquipmentTypes)
      {
        // A view model is resolved for each equipment type and given that type as its Entity.
        var rendererViewModel = container.Resolve<IDomainEntityRendererViewModel<EquipmentType>>();
        rendererViewModel.Entity = equipmentType;

        var renderer = new DomainEntityRenderer { DataContext = rendererViewModel };

        // Editing rights come from the grid column only when this control is the templated child
        // of a CellEditor; otherwise AllowEdit keeps the renderer's default.
        var cell = restrictionsRenderer.TemplatedParent as CellEditor;

        if (cell != null)
        {
          // Pick list columns allow editing. Other columns follow the list view model's
          // AllowEditOfRelatedItems, and a column with neither view model leaves AllowEdit
          // untouched.
          if (cell.Column.DataContext is IPickListViewModel)
          {
            renderer.AllowEdit = true;
          }
          else
          {
            var context = cell.Column.DataContext as IBaseListViewModel;

            if (context != null)
            {
              renderer.AllowEdit = context.AllowEditOfRelatedItems;
            }
          }
        }
        
        // Override restrictions are drawn in black and all others in red, on both the text and the
        // view model's border.
        renderer.Foreground = isOverride ? System.Windows.Media.Brushes.Black : System.Windows.Media.Brushes.Red;
        rendererViewModel.BorderColor = isOverride ? System.Windows.Media.Brushes.Black : System.Windows.Media.Brushes.Red;
        panel.Children.Add(renderer);
      }


      displayOperator.Foreground = isOverride ? System.Windows.Media.Brushes.Black : System.Windows.Media.Brushes.Red;

      // With several types, the operator stays fixed as leading content while the types scroll.
      // With one or none, it is placed first in the same panel, which becomes plain Content.
      if (equipmentTypeRestriction.EquipmentTypes.Count > 1)
      {
        scrollViewer.LeadingContent = displayOperator;
        scrollViewer.ScrollContent = panel;
      }
      else
      {
        panel.Children.Insert(0, displayOperator);
        scrollViewer.Content = panel;
      }

      return scrollViewer;
    }
  }
}
