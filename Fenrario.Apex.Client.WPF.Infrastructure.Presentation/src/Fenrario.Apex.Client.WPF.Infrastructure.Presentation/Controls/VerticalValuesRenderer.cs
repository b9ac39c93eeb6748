/*
 * Base control for cells that stack a list of values vertically. On a DataContext change it binds
 * Values to the context's Value, and subclasses may override that binding. Each change of Values
 * rebuilds the content in a static callback, which asks the subclass's CreateRenderer for one
 * element per item and stacks the elements. Subclasses decide only how a single item looks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    public abstract class VerticalValuesRenderer<T> : UserControl, IVerticalValuesRenderer<T>
    {
        /// <summary>
        /// Being static in a generic class, there is one registration per closed T.
        /// </summary>
        public static readonly DependencyProperty ValuesProperty = DependencyProperty.Register("ValuesProperty",
            typeof(object), typeof(VerticalValuesRenderer<T>), new PropertyMetadata(ValuesPropertyChanged));

        protected VerticalValuesRenderer()
        {
            DataContextChanged += ValuesRenderer_DataContextChanged;
        }

        private void ValuesRenderer_DataContextChanged(Object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DataContext != null)
            {
                SetDataContextBindings();
            }
        }

        public object Values
        {
            get { return GetValue(ValuesProperty); }
            set { SetValue(ValuesProperty, value); }
        }

        /// <summary>
        /// Virtual so that a subclass can bind Values to a path other than Value.
        /// </summary>
        protected virtual void SetDataContextBindings()
        {
            var binding = new Binding
                          {
                              Source = DataContext,
                              Path = new PropertyPath("Value")            
                          };
            SetBinding(ValuesProperty, binding);
        }

        protected abstract FrameworkElement CreateRenderer(T value, out Boolean hasValue);

        private static void ValuesPropertyChanged(DependencyObject hostControl, DependencyPropertyChangedEventArgs e)
        {
            List<T> values = new List<T>();
            // Only an IEnumerable<T> is accepted. A single value or null gives an empty list,
            // which still replaces the old content with an empty panel.
            if (e.NewValue is IEnumerable<T>)
                values.AddRange(e.NewValue as IEnumerable<T>);

            VerticalValuesRenderer<T> renderer = hostControl as VerticalValuesRenderer<T>;
            if (renderer != null)
            {
                StackPanel rendererContent = new StackPanel
                                             {
                                                 Orientation = Orientation.Vertical,
                                                 Margin = new Thickness(0),
                                                 VerticalAlignment = VerticalAlignment.Center
                                             };
                foreach (T value in values)
                {
                    Boolean hasValue;
                    FrameworkElement valueRenderer = renderer.CreateRenderer(value, out hasValue);
                    StackPanel itemStackPanel = new StackPanel
                    {
                        Orientation = Orientation.Horizontal
                    };
                    // When there are two or more values, the last one gets a 3-pixel top gap.
                    // IndexOf finds the first equal item, so for ["a","b","a"] the final "a"
                    // matches index 0 and no item gets the gap.
                    if (values.Count > 1 && values.IndexOf(value) == values.Count - 1)
                    {
                        itemStackPanel.Margin = new Thickness(0, 3, 0, 0);
                    }
                    itemStackPanel.Children.Add(valueRenderer);
                    rendererContent.Children.Add(itemStackPanel);                   
                }

                renderer.Content = rendererContent;
                renderer.Margin = new Thickness(2, 0, 2, 0);
            }
        }
    }
}
