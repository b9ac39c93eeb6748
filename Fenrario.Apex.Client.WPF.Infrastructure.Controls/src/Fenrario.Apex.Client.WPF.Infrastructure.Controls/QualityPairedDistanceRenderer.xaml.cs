/*
 * Shows a nested value in a TextBlock, formatted with the current culture and a format string
 * taken from whichever context it is placed in. When the DataContext changes, it rebinds the text
 * to Value.Value.Value on either a grid cell or a RendererData, picking the format from the grid
 * column's text edit settings or from the renderer's FormatString.
 */
using System.Globalization;
using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Models;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Editors.Settings;
using System.Windows.Data;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    /// <summary>
    /// A renderer that allows for partial formatting of the edititem.value.value tuple in a dataform/grid
    /// </summary>
    public partial class QualityPairedDistanceRenderer : UserControl, Core.Interfaces.Controls.IQualityPairedDistanceRenderer
    {

        public QualityPairedDistanceRenderer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Other DataContext types leave the existing text binding in place; a grid cell whose
        /// column is missing or not using TextEditSettings is skipped too.
        /// </summary>
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is EditGridCellData)
            {
                var vm = DataContext as EditGridCellData;
                if (vm.Column != null && vm.Column.EditSettings is TextEditSettings)
                {
                    // ConverterCulture makes StringFormat follow the user's culture, so a format
                    // such as N2 renders 1234.5 as 1,234.50 under en-US.
                    var binding = new Binding
                    {
                        Source = DataContext,
                        Path = new PropertyPath("Value.Value.Value"),
                        ConverterCulture = CultureInfo.CurrentCulture,
                        StringFormat = (vm.Column.EditSettings as TextEditSettings).DisplayFormat
                    };
                    textBlock.SetBinding(TextBlock.TextProperty, binding);
                }
            }
            else if (e.NewValue is RendererData)
            {
                var vm = DataContext as RendererData;
                var binding = new Binding
                {
                    Source = DataContext,
                    Path = new PropertyPath("Value.Value.Value"),
                    ConverterCulture = CultureInfo.CurrentCulture,
                    StringFormat = vm.FormatString
                };
                textBlock.SetBinding(TextBlock.TextProperty, binding);
            }
        }

    }
}
