/*
 * Code-behind for a user control that serves as IConfidentialColumnHeaderRenderer; its constructor
 * only loads the XAML markup.
 */
using System.Windows;
 using System.Windows.Controls;
 using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
 
 namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
 {
     /// <summary>
     /// Confidential column header renderer component
     /// </summary>
     public partial class ConfidentialColumnHeaderRenderer : UserControl, IConfidentialColumnHeaderRenderer
     {   
         /// <summary>
         /// CTOR
         /// </summary>
         public ConfidentialColumnHeaderRenderer()
         {
             InitializeComponent();
         }
     }
 }
