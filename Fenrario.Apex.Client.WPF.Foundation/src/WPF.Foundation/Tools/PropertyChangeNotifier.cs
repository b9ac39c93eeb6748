using System;
using System.Windows;
using System.Windows.Data;

namespace Fenrario.Apex.Client.WPF.Foundation.Tools
{
    /// <summary>
    /// Raises ValueChanged whenever a dependency property of an object takes a new value.
    /// </summary>
    public class PropertyChangeNotifier : DependencyObject
    {
        /// <summary>
        /// The callback runs only when the new value differs from the old one, so setting the same
        /// value again raises nothing.
        /// </summary>
        private static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(object), typeof(PropertyChangeNotifier), new PropertyMetadata(null, OnValueChanged));

        /// <summary>
        /// Watches a dependency property of an object.
        /// </summary>
        public PropertyChangeNotifier(DependencyObject propertySource, DependencyProperty property)
        {
            PropertySource = propertySource;
            Property = property;
            // The one-way binding mirrors the watched property into Value. Setting it can run the
            // callback at once for the current value, before any handler can be attached, so
            // subscribers hear only later changes.
            BindingOperations.SetBinding(this, ValueProperty, new Binding
            {
                Source = propertySource,
                Path = new PropertyPath(property),
                Mode = BindingMode.OneWay
            });
        }

        /// <summary>
        /// The object whose property is watched.
        /// </summary>
        public DependencyObject PropertySource { get; private set; }

        /// <summary>
        /// The watched property.
        /// </summary>
        public DependencyProperty Property { get; private set; }

        /// <summary>
        /// Raised when the watched property changes.
        /// </summary>
        public event EventHandler ValueChanged;

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var notifier = (PropertyChangeNotifier)d;
            if (notifier.ValueChanged != null)
            {
                notifier.ValueChanged(notifier, EventArgs.Empty);
            }
        }
    }
}
