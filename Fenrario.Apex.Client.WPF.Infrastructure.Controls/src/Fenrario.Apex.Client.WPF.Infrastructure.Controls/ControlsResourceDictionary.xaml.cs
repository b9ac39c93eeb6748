using System.Windows;
 
 namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
 {
     /// <summary>
     /// Code behind for ControlsResourceDictionary.xaml
     /// </summary>
     public partial class ControlsResourceDictionary : ResourceDictionary
     {
       /// <summary>
       /// CTOR
       /// </summary>
       public ControlsResourceDictionary()
       {
          // Loads the resources declared in ControlsResourceDictionary.xaml into this dictionary.
          InitializeComponent();
       }
     }
 }
