using System.Windows;
 using System.Windows.Controls;
 using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
 
 namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
 {
     /// <summary>
     /// Component view for sunday based days of the week renderer
     /// </summary>
     public partial class DaysOfTheWeekRendererSundayBased : UserControl, IDaysOfTheWeekRenderer
     {
         /// <summary>
         /// CTOR
         /// </summary>
         public DaysOfTheWeekRendererSundayBased()
         {
             // Builds the visual tree declared in the matching XAML file. No other setup is done
             // in code here.
             InitializeComponent();
         }
     }
 }
