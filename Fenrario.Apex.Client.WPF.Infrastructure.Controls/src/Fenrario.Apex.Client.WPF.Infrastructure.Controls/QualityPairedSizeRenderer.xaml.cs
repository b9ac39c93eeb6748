/*
 * Shows the Size of a cell's value in a TextBlock, taking the format string from whichever kind of
 * data context it receives. For a DevExpress grid cell, the format comes from the column's
 * TextEditSettings DisplayFormat. For RendererData, it comes from FormatString. Both paths format
 * with the current culture.
 */
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using System.Globalization;
using System.Windows.Data;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    public partial class QualityPairedSizeRenderer : UserControl, IQualityPairedSizeRenderer
    {
        public QualityPairedSizeRenderer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebinds the text only for the two handled context types. Any other context, or a grid
        /// cell whose column is null or uses other edit settings, leaves the previous binding in
        /// place.
        /// </summary>
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {

            if (e.NewValue is DevExpress.Xpf.Grid.EditGridCellData)
            {
                var cellData = this.DataContext as DevExpress.Xpf.Grid.EditGridCellData;
                if (cellData.Column != null)
                {
                    if (cellData.Column.EditSettings is DevExpress.Xpf.Editors.Settings.TextEditSettings)
                    {
                        // The path resolves Value.Size against the cell data object, and the
                        // column's DisplayFormat becomes the binding's StringFormat.
                        Binding binding = new Binding
                        {
                            Source = this.DataContext,
                            Path = new PropertyPath("Value.Size"),
                            ConverterCulture = CultureInfo.CurrentCulture,
                            StringFormat =
                                (cellData.Column.EditSettings as DevExpress.Xpf.Editors.Settings.TextEditSettings)
                                    .DisplayFormat
                        };
                        textBlock.SetBinding(TextBlock.TextProperty, binding);
                    }
                }
            }
            else if(e.NewValue is RendererData)
            {
                var data = this.DataContext as RendererData;
                // Same binding as the grid path, but the format comes from the RendererData
                // itself.
                Binding binding = new Binding
                {
                    Source = this.DataContext,
                    Path = new PropertyPath("Value.Size"),
                    ConverterCulture = CultureInfo.CurrentCulture,
                    StringFormat = data.FormatString
                };
                textBlock.SetBinding(TextBlock.TextProperty, binding);
            }
        }
    }
}
