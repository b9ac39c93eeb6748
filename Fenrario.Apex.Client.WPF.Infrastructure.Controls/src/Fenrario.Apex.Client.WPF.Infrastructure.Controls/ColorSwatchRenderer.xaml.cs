/*
 * Code-behind for a user control that acts as IColorSwatchRenderer; it only loads its XAML.
 */
using System.Windows;
 using System.Windows.Controls;
 using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
 
 namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
 {
     /// <summary>
     /// Color swatch renderer component
     /// </summary>
     public partial class ColorSwatchRenderer : UserControl, IColorSwatchRenderer
     {
         /// <summary>
         /// CTOR
         /// </summary>
         public ColorSwatchRenderer()
         {
             InitializeComponent();
         }
     }
 }
