using System.Windows;
 using System.Windows.Controls;
 using System.Windows.Data;
 using Fenrario.Apex.Client.WPF.Infrastructure.Controls.ViewModels;
 
 namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
 {
     /// <summary>
     /// This control is used to wrap the existing Content (which is UIElement) that
     /// are used on AdvancedActionView.
     /// This control provides a Undo button in addition to the Content
     /// </summary>
     public partial class ContentControlOverridable
     {
         /// <summary>
         /// View Model property
         /// </summary>
         public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register("ViewModel", typeof(OverrideViewModel), typeof(ContentControlOverridable), new UIPropertyMetadata(OverrideViewModel.NotOverridableViewModel));
         /// <summary>
         /// Undo Enabled property
         /// </summary>
         public static readonly DependencyProperty IsUndoEnabledProperty = DependencyProperty.Register("IsUndoEnabled", typeof(bool), typeof(ContentControlOverridable), new UIPropertyMetadata(true));
 
         /// <summary>
         /// CTOR - default constructor
         /// </summary>
         public ContentControlOverridable()
         {
             // This first binding attempt only works if Content is already a UIElement once the
             // XAML is loaded. The Loaded handler tries again for content assigned later.
             InitializeComponent();
             BindUndoWithIsEnabled();
         }
 
         /// <summary>
         /// ViewModel property
         /// </summary>
         public OverrideViewModel ViewModel
         {
             get { return (OverrideViewModel)GetValue(ViewModelProperty); }
             set { SetValue(ViewModelProperty, value); }
         }
 
         /// <summary>
         /// IsUndoEnabled property - indicate whether Undo is enabled
         /// </summary>
         public bool IsUndoEnabled
         {
             get { return (bool)GetValue(IsUndoEnabledProperty); }
             set { SetValue(IsUndoEnabledProperty, value); }
         }
 
         /// <summary>
         /// Binds IsUndoEnabled one-way to the wrapped Content's IsEnabled, so Undo is off whenever
         /// the content is disabled. It is skipped when Content is not a UIElement or IsUndoEnabled
         /// already has a binding. That keeps any external binding and prevents binding twice. A
         /// value set locally beforehand is replaced by this binding.
         /// </summary>
         private void BindUndoWithIsEnabled()
         {
             if (Content is UIElement && GetBindingExpression(IsUndoEnabledProperty) == null)
             {
                 Binding b = new Binding()
                 {
                     Source = Content,
                     Path = new PropertyPath("IsEnabled"),
                     UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                     Mode = BindingMode.OneWay
                 };
                 SetBinding(IsUndoEnabledProperty, b);
             }
         }
 
         /// <summary>
         /// Content assigned after construction is present by the time the control loads, so the
         /// binding is tried again here. It does nothing if a binding already exists.
         /// </summary>
         private void ContentControlOverridable_Loaded(object sender, RoutedEventArgs e)
         {
             BindUndoWithIsEnabled();
         }
     }
 }
