/*
 * Carries the grid, the column and the kind of manipulation for a column event.
 */
using System;
 using DevExpress.Xpf.Grid;
 
 namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
 {
     public class ColumnManipulationEventArgs : EventArgs
     {
         public BaseGridControl GridControl { get; set; }
         public GridColumn Column { get; set; }
         public ColumnManipulationType Type { get; set; }
     }
 }
