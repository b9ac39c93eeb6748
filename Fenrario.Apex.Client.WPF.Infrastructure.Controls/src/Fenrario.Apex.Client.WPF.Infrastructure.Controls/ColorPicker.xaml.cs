/*
 * Works as a popup color editor whose value is EditValue. Its candidate colors sit in
 * AvailableColors, which starts with the standard colors and then only grows, through
 * AdditionalColors and through picks from the advanced chooser. Clicking a list entry or pressing
 * Return writes the selected item into EditValue and closes the popup. SelectedColor mirrors
 * EditValue in both directions so it can be bound two-way, and each side checks for a real change
 * first, which keeps the two callbacks from looping.
 */
using System.Collections.ObjectModel;
 using System.Windows;
 using System.Windows.Controls;
 using System.Windows.Input;
 using DevExpress.Xpf.Editors;
 using Fenrario.Apex.Client.Common.Core.Models;
 
 namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
 {
     public partial class ColorPicker
     {
         /// <summary>
         /// Only assigning a new collection triggers the merge; items added later to that same
         /// collection are not picked up, since no CollectionChanged handler is attached.
         /// </summary>
         public static readonly DependencyProperty AdditionalColorsProperty = DependencyProperty.Register("AdditionalColors", typeof(ObservableCollection<Color>), typeof(ColorPicker), new UIPropertyMetadata(OnAdditionalColorsChanged));
         /// <summary>
         /// Defaults to null and binds two-way by default, so bindings receive changes made through
         /// EditValue.
         /// </summary>
         public static readonly DependencyProperty SelectedColorProperty = DependencyProperty.Register("SelectedColor", typeof(Color), typeof(ColorPicker), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedColorChanged));
 
         public ColorPicker()
         {
             InitializeComponent();
             // Each instance gets its own list, so colors added to one picker do not appear in
             // another.
             AvailableColors = new ObservableCollection<Color>(Color.GetStandardColors());
             AdvancedColor = default(System.Drawing.Color);
         }
 
         public ObservableCollection<Color> AvailableColors { get; set; }
 
         public System.Drawing.Color AdvancedColor { get; set; }
 
         private void AdvancedColorChooserSelectButton_Click(object sender, RoutedEventArgs e)
         {
             // Converts the chooser's System.Drawing color to the model Color and adds it only if
             // it is not already listed, so picking the same color twice leaves one entry.
             var value = Color.ConvertColor(AdvancedColor);
             if (!AvailableColors.Contains(value))
             {
                 AvailableColors.Add(value);
             }
             EditValue = value;
             ClosePopup();
         }
 
         private void PopupBaseEdit_PopupClosed(object sender, ClosePopupEventArgs e)
         {
             // Returns keyboard focus to the editor once the popup has closed.
             Focus();
         }
 
         private void PossibleColorsListBox_Loaded(object sender, RoutedEventArgs e)
         {
             (sender as ListBox).SelectedItem = EditValue;
             (sender as ListBox).Focus();
         }
 
         private void PossibleColorsListBox_MouseUp(object sender, MouseButtonEventArgs e)
         {
             ListBox listBox = sender as ListBox;
             // This compares object references, so it assigns only when the selected item is a
             // different instance.
             if (EditValue != listBox.SelectedItem)
             {
                 EditValue = listBox.SelectedItem;
             }
             ClosePopup();
         }
 
         private void PossibleColorsListBox_KeyDown(object sender, KeyEventArgs e)
         {
             if (e.Key == Key.Return)
             {
                 ListBox listBox = sender as ListBox;
                 if (EditValue != listBox.SelectedItem)
                 {
                     EditValue = listBox.SelectedItem;
                 }
                 ClosePopup();
                 // Marks Return as handled so it goes no further after the popup closes.
                 e.Handled = true;
             }
         }
 
         public ObservableCollection<Color> AdditionalColors
         {
             get
             {
                 return (ObservableCollection<Color>)GetValue(AdditionalColorsProperty);
             }
             set
             {
                 SetValue(AdditionalColorsProperty, value);
             }
         }
 
         /// <summary>
         /// The picked color, kept equal to EditValue
         /// </summary>
         public Color SelectedColor
         {
             get { return (Color)GetValue(SelectedColorProperty); }
             set { SetValue(SelectedColorProperty, value); }
         }
 
         protected override void OnEditValueChanged(object oldValue, object newValue)
         {
             base.OnEditValueChanged(oldValue, newValue);
             // Any value that is not a Color sets SelectedColor to null.
             SelectedColor = newValue as Color;
         }
 
         private static void OnSelectedColorChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
         {
             var o = obj as ColorPicker;
             // This Equals guard, together with the change callbacks firing only on a real change,
             // ends the EditValue and SelectedColor round trip after one pass.
             if (!Equals(o.EditValue, args.NewValue))
             {
                 o.EditValue = args.NewValue;
             }
         }
 
         private static void OnAdditionalColorsChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
         {
             var o = obj as ColorPicker;
             var newValue = args.NewValue as ObservableCollection<Color>;
             // A null collection adds nothing, and colors merged earlier stay in AvailableColors.
             if (newValue != null)
             {
                 foreach (var color in newValue)
                 {
                     if (!o.AvailableColors.Contains(color))
                     {
                         o.AvailableColors.Add(color);
                     }
                 }
             }
         }
     }
 }
