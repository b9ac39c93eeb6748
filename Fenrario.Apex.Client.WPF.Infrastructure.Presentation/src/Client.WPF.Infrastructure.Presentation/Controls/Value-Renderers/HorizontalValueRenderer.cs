/*
 * Base class for controls that show a list of values in one horizontal row. When the data context
 * changes, Values is bound to the context's Value path. Every new Values object then rebuilds the
 * content: a horizontal stack panel that holds one element per item, created by the subclass's
 * CreateRenderer and separated by comma delimiters.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    public abstract class HorizontalValuesRenderer<T> : UserControl, IHorizontalValuesRenderer<T>
    {
        #region Depedency Properties -------------------------------------------------------------

        /// <summary>
        /// Its change callback rebuilds the whole content on every new value.
        /// </summary>
        public static readonly DependencyProperty ValuesProperty =
            DependencyProperty.Register("ValuesProperty", typeof(object), typeof(HorizontalValuesRenderer<T>),
            new PropertyMetadata(ValuesPropertyChanged));

        #endregion


        #region Constructors ---------------------------------------------------------------------

        public HorizontalValuesRenderer()
        {
            DataContextChanged += ValuesRenderer_DataContextChanged;
        } //End ctor.

        #endregion


        #region Properties -----------------------------------------------------------------------

        public object Values
        {
            get { return GetValue(ValuesProperty); }
            set { SetValue(ValuesProperty, value); }
        }

        #endregion

        #region Methods --------------------------------------------------------------------------

        void ValuesRenderer_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A null data context leaves the previous binding and content unchanged.
            if (DataContext == null)
                return;
            var binding = new System.Windows.Data.Binding
            {
                Source = DataContext,
                Path = new PropertyPath("Value"),
            };
            SetBinding(ValuesProperty, binding);

        } //End method ValuesRenderer_DataContextChanged.

        private static void ValuesPropertyChanged(DependencyObject hostControl, DependencyPropertyChangedEventArgs e)
        {
            var values = new List<T>();

            // A value that is not an IEnumerable of T, such as null or a list of another element
            // type, leaves the list empty and gives an empty panel.
            if (e.NewValue is IEnumerable<T>)
            {
                values.AddRange(e.NewValue as IEnumerable<T>);
            }


            var renderer = hostControl as HorizontalValuesRenderer<T>;
            if (renderer != null)
            {
                var stackPanel = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(0) }; //Configure the StackPanel to show our values horizontally.
                for (int i = 0; i < values.Count; i++ )
                {
                    // Every item except the last gets a ", " delimiter. For example, [1, 2, 3]
                    // renders "1, ", "2, " and "3".
                    var entityView = renderer.CreateRenderer(values[i], (i < (values.Count - 1)) ? ", " : string.Empty);
                    // In a list with two or more items, the last item is wrapped in a stretching
                    // panel. A single item is added directly.
                    if(i > 0 && i == (values.Count - 1))
                    {
                        var stackPanel2 = new StackPanel{HorizontalAlignment = HorizontalAlignment.Stretch};
                        stackPanel2.Children.Add(entityView);
                        stackPanel.Children.Add(stackPanel2);
                    }
                    else
                    {
                        stackPanel.Children.Add(entityView);
                    }
                }

                renderer.Content = stackPanel; //Place all renderers within the content of our "ValuesRenderer".
                renderer.Margin = new Thickness(2, 0, 2, 0); //Since our parent render has no margin we'll add a standard horizontal offset.
            } //End if hostControl is ValuesRenderer<T>
        } //End method ValuesPropertyChanged.

        /// <summary>
        /// Subclasses create the element for one value, already joined with its delimiter.
        /// </summary>
        protected abstract FrameworkElement CreateRenderer(T value, string delimiter);

        #endregion Methods


    } //End class.
} //End namespace.
