using System.Windows;
 using DevExpress.Xpf.Editors;
 using Fenrario.Apex.Client.WPF.Infrastructure.Controls.ViewModels;
 
 namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
 {
     /// <summary>
     /// This control is used to wrap the edit controls (i.e. text, dropdown,...) that
     /// are used on AdvancedActionView.
     /// This control provides a Undo button in addition to the edit control
     /// </summary>
     public partial class CheckEditOverridable
     {
         /// <summary>
         /// View Model property
         /// </summary>
         public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register("ViewModel", typeof(OverrideViewModel), typeof(CheckEditOverridable), new UIPropertyMetadata(OverrideViewModel.NotOverridableViewModel));
 
         /// <summary>
         /// CTOR - required by designer
         /// </summary>
         public CheckEditOverridable()
         {
             // InitializeComponent loads the XAML markup. Until a binding or setter supplies a
             // view model, ViewModel holds the registered default
             // OverrideViewModel.NotOverridableViewModel.
             InitializeComponent();
         }
 
         /// <summary>
         /// ViewModel property
         /// </summary>
         public OverrideViewModel ViewModel
         {
             // Keep these accessors as plain GetValue/SetValue, because XAML bindings write the
             // dependency property directly and never call this setter.
             get { return (OverrideViewModel)GetValue(ViewModelProperty); }
             set { SetValue(ViewModelProperty, value); }
         }
     }
 }
