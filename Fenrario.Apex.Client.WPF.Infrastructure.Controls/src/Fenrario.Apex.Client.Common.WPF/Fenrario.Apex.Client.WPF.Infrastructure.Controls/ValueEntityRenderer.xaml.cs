using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    /// <summary>
    /// Interaction logic for ValueEntityRenderer.xaml
    /// 
    /// Just a simple string renderer for a grid cell. There are many cases where a complex
    /// value entity requires some key pieces of the UserPreferences so we pass the EditGridcellData
    /// around to some TemplateSelectors that determine what display template/DataTemplate to use.
    /// For those UserPreference dependant properties we need access to the UserPreferences to pass
    /// to the renderers. This handles that if the cell data provided is containing a ValueEntity.
    /// </summary>
    public partial class ValueEntityRenderer : UserControl, IValueEntityRenderer
    {
        #region Properties

        public ValueEntityRenderer()
        {
            InitializeComponent();
        }

        private void ValueEntityRenderer_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only EditGridCellData and RendererData get a binding. For any other context the text
            // keeps whatever it had.
            if (e.NewValue is EditGridCellData)
            {
                EditGridCellData cellData = DataContext as EditGridCellData;

                // Cells whose column has no TextEditSettings are left unbound, because the display
                // format is taken from those settings.
                if (cellData.Column != null && cellData.Column.EditSettings is TextEditSettings)
                {
                    // Binds through the cell's Value to that value's own Value, formatted with the
                    // current culture.
                    Binding textBinding = new Binding
                    {
                        Source = DataContext,
                        Path = new PropertyPath("Value.Value"),
                        ConverterCulture = CultureInfo.CurrentCulture,
                        StringFormat = (cellData.Column.EditSettings as TextEditSettings).DisplayFormat
                    };

                    textBlock.SetBinding(TextBlock.TextProperty, textBinding);
                }
            }
            else if (e.NewValue is RendererData)
            {
                RendererData rendererData = DataContext as RendererData;

                // This is the same binding as for grid cells, but the format string comes from the
                // RendererData itself.
                Binding textBinding = new Binding
                {
                    Source = DataContext,
                    Path = new PropertyPath("Value.Value"),
                    ConverterCulture = CultureInfo.CurrentCulture,

                    StringFormat = rendererData.FormatString,
                };

                textBlock.SetBinding(TextBlock.TextProperty, textBinding);
            }
        }

        #endregion
    }
}
