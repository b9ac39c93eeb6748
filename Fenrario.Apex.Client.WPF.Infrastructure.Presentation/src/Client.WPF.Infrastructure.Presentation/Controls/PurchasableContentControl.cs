using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls.Resources;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using PurchasableContentControlResources = Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls.Resources.PurchasableContentControl;
using Color = System.Windows.Media.Color;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
  /// <summary>
  /// Represents a content control that can add an upgrade button.
  /// </summary>
  public class PurchasableContentControl : ContentControl, IPurchasableColumnHeaderRenderer
  {
    /// <summary>
    /// Each instance creates its own resource dictionary. The constructor's template and the border
    /// color both come from it.
    /// </summary>
    private PurchasableContentControlResourceDictionary _purchasableResources = new PurchasableContentControlResourceDictionary();

    /// <summary>
    /// The ShowLargeIcon attached property
    /// </summary>
    public static readonly DependencyProperty ShowLargeIconProperty = DependencyProperty.RegisterAttached(
    "ShowLargeIcon",
    typeof(bool),
    typeof(PurchasableContentControl),
    new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));

    /// <summary>
    /// The ShowBorder attached property
    /// </summary>
    public static readonly DependencyProperty ShowBorderProperty = DependencyProperty.RegisterAttached(
    "ShowBorder",
    typeof(bool),
    typeof(PurchasableContentControl),
    new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));

    /// <summary>
    /// The PurchasableFeature attached property
    /// </summary>
    public static readonly DependencyProperty PurchasableFeatureProperty = DependencyProperty.RegisterAttached(
    "PurchasableFeature",
    typeof(PurchasableFeaturesEx?),
    typeof(PurchasableContentControl),
    new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, PurchasableFeature_Changed));

    /// <summary>
    /// The PurchasableModule attached property
    /// </summary>
    public static readonly DependencyProperty PurchasableModuleProperty = DependencyProperty.RegisterAttached(
    "PurchasableModule",
    typeof(PurchasableModules?),
    typeof(PurchasableContentControl),
    new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, PurchasableModule_Changed));

    /// <summary>
    /// The ContentMargin attached property
    /// </summary>
    public static readonly DependencyProperty ContentMarginProperty = DependencyProperty.RegisterAttached(
    "ContentMargin",
    typeof(Thickness?),
    typeof(PurchasableContentControl),
    new FrameworkPropertyMetadata(new Thickness(0), FrameworkPropertyMetadataOptions.Inherits));

    /// <summary>
    /// The UpgradeButtonVerticalAlignment dependency property
    /// </summary>
    public static readonly DependencyProperty UpgradeButtonVerticalAlignmentProperty = DependencyProperty.Register(
    "UpgradeButtonVerticalAlignment",
    typeof(VerticalAlignment),
    typeof(PurchasableContentControl),
    new PropertyMetadata(VerticalAlignment.Top));

    /// <summary>
    /// The OverlayVisibility dependency property
    /// </summary>
    public static readonly DependencyProperty OverlayVisibilityProperty = DependencyProperty.Register(
    "OverlayVisibility",
    typeof(Visibility),
    typeof(PurchasableContentControl),
    new PropertyMetadata(Visibility.Collapsed));

    /// <summary>
    /// The ContentEnabled dependency property
    /// </summary>
    public static readonly DependencyProperty ContentEnabledProperty = DependencyProperty.Register(
    "ContentEnabled",
    typeof(bool),
    typeof(PurchasableContentControl),
    new PropertyMetadata(true));

    /// <summary>
    /// Initializes a new instance of the <see cref="PurchasableContentControl"/> class.
    /// </summary>
    public PurchasableContentControl()
    {
      // Uses "as", so Template becomes null if the key is missing or does not hold a
      // ControlTemplate.
      this.Template = this._purchasableResources["PurchasableContentControlTemplate"] as ControlTemplate;
      this.HorizontalContentAlignment = HorizontalAlignment.Stretch;
      this.VerticalContentAlignment = VerticalAlignment.Stretch;
      this.HorizontalAlignment = HorizontalAlignment.Stretch;
      this.VerticalAlignment = VerticalAlignment.Stretch;
      // Kept out of the tab order so focus moves straight to the wrapped content.
      this.IsTabStop = false;
      // The upgrade button alignment is decided once, when the control is loaded.
      this.Loaded += ContentControl_Loaded;
    }
  
    /// <summary>
    /// Gets the upgrade icon.
    /// </summary>
    /// <value>
    /// The upgrade icon.
    /// </value>
    public BitmapSource UpgradeIcon
    {
      get
      {
        // Computed on every read and not change-notified, so a binding sees the ShowLargeIcon
        // value at the moment it reads. Each read converts a new BitmapSource.
        if (this.ShowLargeIcon)
        {
          return ImageTool.BitmapToBitmapSource(PurchasableContentControlResources.UpgradeIconLarge);
        }
        else
        {
          return ImageTool.BitmapToBitmapSource(PurchasableContentControlResources.UpgradeIconSmall);
        }
      }
    }

    /// <summary>
    /// Gets the upgrade mouse over icon.
    /// </summary>
    /// <value>
    /// The upgrade mouse over icon.
    /// </value>
    public BitmapSource UpgradeMouseOverIcon
    {
      get
      {
        if (this.ShowLargeIcon)
        {
          return ImageTool.BitmapToBitmapSource(PurchasableContentControlResources.UpgradeIconMouseOverLarge);
        }
        else
        {
          return ImageTool.BitmapToBitmapSource(PurchasableContentControlResources.UpgradeIconMouseOverSmall);
        }
      }
    }

    /// <summary>
    /// Gets the border color.
    /// </summary>
    /// <value>
    /// The border color.
    /// </value>
    public SolidColorBrush BorderColor
    {
      get
      {
        if (this.ShowBorder)
        {
          // The "borderColor" resource must hold a Color for this unboxing cast to succeed.
          return new SolidColorBrush((Color)this._purchasableResources["borderColor"]);
        }
        else
        {
          return new SolidColorBrush(Colors.Transparent);
        }
      }
    }

    /// <summary>
    /// Gets the purchase required tool tip.
    /// </summary>
    /// <value>
    /// The purchase required tool tip.
    /// </value>
    public string PurchaseRequiredToolTip
    {
      get
      {
        // A feature takes precedence over a module when both are set. With neither set the tooltip
        // is null.
        if (this.PurchasableFeature.HasValue)
        {
          return string.Format(PurchasableContentControlResources.PurchaseRequiredTooltipFormat, this.PurchasableFeature.Value.ToLocalizedString());
        }
        else if (this.PurchasableModule.HasValue)
        {
          return string.Format(PurchasableContentControlResources.PurchaseRequiredTooltipFormat, this.PurchasableModule.Value.ToLocalizedString());
        }
        else
        {
          return null;
        }
      }
    }

    /// <summary>
    /// Gets the upgrade button tool tip.
    /// </summary>
    /// <value>
    /// The upgrade button tool tip.
    /// </value>
    public string UpgradeButtonTooltip
    {
      get
      {
        // Same precedence as PurchaseRequiredToolTip, but uses the upgrade button format.
        if (this.PurchasableFeature.HasValue)
        {
          return string.Format(PurchasableContentControlResources.UpdateButtonTooltipFormat, this.PurchasableFeature.Value.ToLocalizedString());
        }
        else if (this.PurchasableModule.HasValue)
        {
          return string.Format(PurchasableContentControlResources.UpdateButtonTooltipFormat, this.PurchasableModule.Value.ToLocalizedString());
        }
        else
        {
          return null;
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [show large icon].
    /// </summary>
    /// <value>
    /// <c>true</c> if [show large icon]; otherwise, <c>false</c>.
    /// </value>
    public bool ShowLargeIcon
    {
      // ShowLargeIcon, ShowBorder, PurchasableFeature, PurchasableModule and ContentMargin are
      // registered with Inherits. A value set on an ancestor flows to nested elements, including
      // nested instances of this control.
      get { return (bool)this.GetValue(PurchasableContentControl.ShowLargeIconProperty); }
      set { this.SetValue(PurchasableContentControl.ShowLargeIconProperty, value); }
    }

    /// <summary>
    /// Sets the attached ShowLargeIcon property
    /// </summary>
    /// <param name="element">The element to attach this attached property to.</param>
    /// <param name="value">Whether or not the attached property should be set or unset.</param>
    public static void SetShowLargeIcon(UIElement element, bool value)
    {
      element.SetValue(PurchasableContentControl.ShowLargeIconProperty, value);
    }

    /// <summary>
    /// Gets the attached ShowLargeIcon property
    /// </summary>
    /// <param name="element">The element that the attached property is attached to.</param>
    /// <returns>Whether or not the attached property is set or unset.</returns>
    public static bool GetShowLargeIcon(UIElement element)
    {
      return (bool)element.GetValue(PurchasableContentControl.ShowLargeIconProperty);
    }

    /// <summary>
    /// Gets or sets a value indicating whether [show border].
    /// </summary>
    /// <value>
    /// <c>true</c> if [show border]; otherwise, <c>false</c>.
    /// </value>
    public bool ShowBorder
    {
      get { return (bool)this.GetValue(PurchasableContentControl.ShowBorderProperty); }
      set { this.SetValue(PurchasableContentControl.ShowBorderProperty, value); }
    }

    /// <summary>
    /// Sets the attached ShowBorder property
    /// </summary>
    /// <param name="element">The element to attach this attached property to.</param>
    /// <param name="value">Whether or not the attached property should be set or unset.</param>
    public static void SetShowBorder(UIElement element, bool value)
    {
      element.SetValue(PurchasableContentControl.ShowBorderProperty, value);
    }

    /// <summary>
    /// Gets the attached ShowBorder property
    /// </summary>
    /// <param name="element">The element that the attached property is attached to.</param>
    /// <returns>Whether or not the attached property is set or unset.</returns>
    public static bool GetShowBorder(UIElement element)
    {
      return (bool)element.GetValue(PurchasableContentControl.ShowBorderProperty);
    }

    /// <summary>
    /// Gets or sets a value indicating the purchasable feature.
    /// </summary>
    /// <value>
    /// The purchasable feature.
    /// </value>
    public virtual PurchasableFeaturesEx? PurchasableFeature
    {
      // A change here, set directly or inherited, runs PurchasableFeature_Changed, which does
      // nothing while a module is set.
      get { return (PurchasableFeaturesEx?)this.GetValue(PurchasableContentControl.PurchasableFeatureProperty); }
      set { this.SetValue(PurchasableContentControl.PurchasableFeatureProperty, value); }
    }

    /// <summary>
    /// Sets the attached PurchasableFeature property
    /// </summary>
    /// <param name="element">The element to attach this attached property to.</param>
    /// <param name="value">The purchasable feature.</param>
    public static void SetPurchasableFeature(UIElement element, PurchasableFeaturesEx? value)
    {
      element.SetValue(PurchasableContentControl.PurchasableFeatureProperty, value);
    }

    /// <summary>
    /// Gets the attached PurchasableFeature property
    /// </summary>
    /// <param name="element">The element that the attached property is attached to.</param>
    /// <returns>The purchasable feature.</returns>
    public static PurchasableFeaturesEx? GetPurchasableFeature(UIElement element)
    {
      return (PurchasableFeaturesEx?)element.GetValue(PurchasableContentControl.PurchasableFeatureProperty);
    }

    /// <summary>
    /// Gets or sets a value indicating the purchasable module.
    /// </summary>
    /// <value>
    /// The purchasable module.
    /// </value>
    public PurchasableModules? PurchasableModule
    {
      get { return (PurchasableModules?)this.GetValue(PurchasableContentControl.PurchasableModuleProperty); }
      set { this.SetValue(PurchasableContentControl.PurchasableModuleProperty, value); }
    }

    /// <summary>
    /// Sets the attached PurchasableModule property
    /// </summary>
    /// <param name="element">The element to attach this attached property to.</param>
    /// <param name="value">The purchasable module.</param>
    public static void SetPurchasableModule(UIElement element, PurchasableModules? value)
    {
      element.SetValue(PurchasableContentControl.PurchasableModuleProperty, value);
    }

    /// <summary>
    /// Gets the attached PurchasableModule property
    /// </summary>
    /// <param name="element">The element that the attached property is attached to.</param>
    /// <returns>The purchasable module.</returns>
    public static PurchasableModules? GetPurchasableModule(UIElement element)
    {
      return (PurchasableModules?)element.GetValue(PurchasableContentControl.PurchasableModuleProperty);
    }

    /// <summary>
    /// Gets or sets the content margin.
    /// </summary>
    /// <value>
    /// The content margin.
    /// </value>
    public Thickness ContentMargin
    {
      // The property is registered as Thickness?, so the attached setter accepts null. This getter
      // unboxes to Thickness and needs a non-null value.
      get { return (Thickness)this.GetValue(PurchasableContentControl.ContentMarginProperty); }
      set { this.SetValue(PurchasableContentControl.ContentMarginProperty, value); }
    }

    /// <summary>
    /// Sets the attached ContentMargin property
    /// </summary>
    /// <param name="element">The element to attach this attached property to.</param>
    /// <param name="value">The content margin.</param>
    public static void SetContentMargin(UIElement element, Thickness? value)
    {
      element.SetValue(PurchasableContentControl.ContentMarginProperty, value);
    }

    /// <summary>
    /// Gets the attached ContentMargin property
    /// </summary>
    /// <param name="element">The element that the attached property is attached to.</param>
    /// <returns>The content margin.</returns>
    public static Thickness? GetContentMargin(UIElement element)
    {
      return (Thickness?)element.GetValue(PurchasableContentControl.ContentMarginProperty);
    }

    /// <summary>
    /// Gets or sets the upgrade button vertical alignment.
    /// </summary>
    /// <value>
    /// The upgrade button vertical alignment.
    /// </value>
    public VerticalAlignment UpgradeButtonVerticalAlignment
    {
      get { return (VerticalAlignment)this.GetValue(PurchasableContentControl.UpgradeButtonVerticalAlignmentProperty); }
      set { this.SetValue(PurchasableContentControl.UpgradeButtonVerticalAlignmentProperty, value); }
    }

    /// <summary>
    /// Gets or sets the overlay visibility.
    /// </summary>
    /// <value>
    /// The overlay visibility.
    /// </value>
    public Visibility OverlayVisibility
    {
      get { return (Visibility)this.GetValue(PurchasableContentControl.OverlayVisibilityProperty); }
      set { this.SetValue(PurchasableContentControl.OverlayVisibilityProperty, value); }
    }

    /// <summary>
    /// Gets or sets whether the content of this control is enabled.
    /// </summary>
    /// <value>
    /// The content enabled.
    /// </value>
    public bool ContentEnabled
    {
      get { return (bool)this.GetValue(PurchasableContentControl.ContentEnabledProperty); }
      set { this.SetValue(PurchasableContentControl.ContentEnabledProperty, value); }
    }

    /// <summary>
    /// Creates the purchasable content data template.
    /// </summary>
    /// <param name="content">The content.</param>
    /// <param name="showLargeIcon">if set to <c>true</c> [show large icon].</param>
    /// <param name="showBorder">if set to <c>true</c> [show border].</param>
    /// <returns></returns>
    public static DataTemplate CreatePurchasableContentDataTemplate(UIElement content, bool showLargeIcon, bool showBorder)
    {
      // Each control created from this template binds its Content to the given element's Content
      // property rather than hosting the element itself.
      var factory = new FrameworkElementFactory(typeof(PurchasableContentControl));
      factory.SetBinding(ContentProperty, new Binding("Content") { Source = content });
      factory.SetValue(PurchasableContentControl.ShowLargeIconProperty, showLargeIcon);
      factory.SetValue(PurchasableContentControl.ShowBorderProperty, showBorder);
      return new DataTemplate { VisualTree = factory, };
    }

    /// <summary>
    /// Forces the visibility.
    /// </summary>
    public void ForceVisibility()
    {
      // Clearing both values first leaves the overlay untouched, because the change callbacks do
      // nothing for a null value. The explicit state set afterwards is what remains. This is the
      // only path here that sets Visibility back to Visible after a collapse.
      this.PurchasableFeature = null;
      this.PurchasableModule = null;
      this.OverlayVisibility = Visibility.Hidden;
      this.Visibility = Visibility.Visible;
      this.ContentEnabled = true;
    }

    /// <summary>
    /// Called when purchasable feature changes
    /// </summary>
    /// <param name="d">The d.</param>
    /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs" /> instance containing the event data.</param>
    private static void PurchasableFeature_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      var content = d as PurchasableContentControl;

      // Whichever of feature or module is set first governs the overlay. While a module is set,
      // feature changes are ignored.
      if (content == null || content.PurchasableModule.HasValue)
      {
        return;
      }

      var value = e.NewValue as PurchasableFeaturesEx?;

      // A null value changes nothing, so clearing the feature does not undo an earlier overlay or
      // collapse.
      if (value != null)
      {
        // HasFlag needs every bit of the value to be present in the purchased flags. A zero-valued
        // member always counts as purchased.
        if (UserPermissions.Current.PurchasedFeaturesEx.HasFlag(value.Value))
        {
          content.OverlayVisibility = Visibility.Hidden; 
          content.ContentEnabled = true;
        }
        else if (PurchasableFeatureSettings.ShowPurchasableFeatures)
        {
          // Not purchased, but purchasable features are shown: the upgrade overlay appears over
          // disabled content.
          content.OverlayVisibility = Visibility.Visible;
          content.ContentEnabled = false;
        }
        else
        {
          // Not purchased and hidden by the setting: the whole control collapses. The purchased
          // branch never sets Visibility, so the control stays collapsed until ForceVisibility
          // runs.
          content.OverlayVisibility = Visibility.Collapsed;
          content.Visibility = Visibility.Collapsed;
          content.ContentEnabled = false;
        }
      }
    }

    /// <summary>
    /// Called when [purchasable module changed].
    /// </summary>
    /// <param name="d">The d.</param>
    /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs" /> instance containing the event data.</param>
    private static void PurchasableModule_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      var content = d as PurchasableContentControl;

      // Mirrors PurchasableFeature_Changed. It is ignored while a feature is set, and a null
      // module changes nothing.
      if (content == null || content.PurchasableFeature.HasValue)
      {
        return;
      }

      var value = e.NewValue as PurchasableModules?;

      if (value != null)
      {
        // Gives the same three outcomes as for features, checked against the purchased module
        // flags.
        if (UserPermissions.Current.PurchasedModules.HasFlag(value.Value))
        {
          content.OverlayVisibility = Visibility.Hidden;
          content.ContentEnabled = true;
        }
        else if (PurchasableFeatureSettings.ShowPurchasableFeatures)
        {
          content.OverlayVisibility = Visibility.Visible;
          content.ContentEnabled = false;
        }
        else
        {
          content.OverlayVisibility = Visibility.Collapsed;
          content.Visibility = Visibility.Collapsed;
          content.ContentEnabled = false;
        }
      }
    }

    /// <summary>
    /// Handles the Loaded event of the ContentControl control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
    private void ContentControl_Loaded(object sender, RoutedEventArgs e)
    {
      // Under 40 px the button is centred vertically; from 40 up it sits at the top. For example,
      // 32 gives Center and 40 gives Top. Later size changes do not re-evaluate this.
      this.UpgradeButtonVerticalAlignment = this.ActualHeight < 40 ? VerticalAlignment.Center : VerticalAlignment.Top;
    }
  }
}
