/*
 * Code-behind for a week colour picker. It holds a settable collection of week colours and an
 * AdvancedColor, which is set to a default System.Drawing.Color after the XAML loads.
 */
using System.Collections.ObjectModel;
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    /// <summary>
    /// Interaction logic for WeekColorPicker.xaml
    /// </summary>
    public partial class WeekColorPicker
    {
        public ObservableCollection<Color> WeekColors { get; set; }

        public WeekColorPicker()
        {
            InitializeComponent();         
            AdvancedColor = new System.Drawing.Color();
        }

        public System.Drawing.Color AdvancedColor { get; set; }

        private static void OnAdditionalColorsChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {            
           
        }
    } 
}
